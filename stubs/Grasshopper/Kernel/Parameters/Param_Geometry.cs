// Stand-in for the Grasshopper host: the parameters of points, vectors, lines, curves, breps, meshes, any geometry, and intervals.
using System;
using Rhino.Geometry;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel.Parameters
{
	public class Param_Point : GH_PersistentGeometryParam<GH_Point>
	{
		public Param_Point() : base(new GH_InstanceDescription("Point", "Pt", "Contains a collection of three-dimensional points", "Params", "Geometry"))
		{
		}

		public override Guid ComponentGuid => new Guid("{6f3c5c6e-3d36-4b0e-8a5c-1b9d1a6a0b11}");
	}

	public class Param_Vector : GH_PersistentGeometryParam<GH_Vector>
	{
		public Param_Vector() : base(new GH_InstanceDescription("Vector", "Vec", "Contains a collection of three-dimensional vectors", "Params", "Geometry"))
		{
		}

		public override Guid ComponentGuid => new Guid("{6f3c5c6e-3d36-4b0e-8a5c-1b9d1a6a0b12}");
	}

	public class Param_Line : GH_PersistentGeometryParam<GH_Line>
	{
		public Param_Line() : base(new GH_InstanceDescription("Line", "Ln", "Contains a collection of line segments", "Params", "Geometry"))
		{
		}

		public override Guid ComponentGuid => new Guid("{6f3c5c6e-3d36-4b0e-8a5c-1b9d1a6a0b13}");
	}

	public class Param_Curve : GH_PersistentGeometryParam<GH_Curve>
	{
		public Param_Curve() : base(new GH_InstanceDescription("Curve", "Crv", "Contains a collection of generic curves", "Params", "Geometry"))
		{
		}

		public override Guid ComponentGuid => new Guid("{6f3c5c6e-3d36-4b0e-8a5c-1b9d1a6a0b14}");
	}

	public class Param_Brep : GH_PersistentGeometryParam<GH_Brep>
	{
		public Param_Brep() : base(new GH_InstanceDescription("Brep", "Brep", "Contains a collection of boundary representations", "Params", "Geometry"))
		{
		}

		public override Guid ComponentGuid => new Guid("{6f3c5c6e-3d36-4b0e-8a5c-1b9d1a6a0b15}");
	}

	public class Param_Mesh : GH_PersistentGeometryParam<GH_Mesh>
	{
		public Param_Mesh() : base(new GH_InstanceDescription("Mesh", "Mesh", "Contains a collection of polygon meshes", "Params", "Geometry"))
		{
		}

		public override Guid ComponentGuid => new Guid("{6f3c5c6e-3d36-4b0e-8a5c-1b9d1a6a0b16}");
	}

	/// <summary>
	/// A parameter of any geometry: bare geometry is put into the goo of its kind.
	/// </summary>
	public class Param_Geometry : GH_PersistentGeometryParam<IGH_GeometricGoo>
	{
		public Param_Geometry() : base(new GH_InstanceDescription("Geometry", "Geo", "Contains a collection of generic geometry", "Params", "Geometry"))
		{
		}

		public override Guid ComponentGuid => new Guid("{6f3c5c6e-3d36-4b0e-8a5c-1b9d1a6a0b17}");

		/// <summary>
		/// Only these eight kinds are wrapped, and anything else gives null; Grasshopper's own
		/// geometry parameter also wraps further kinds, such as circles, arcs and boxes, in goo of
		/// their own.
		/// </summary>
		protected override IGH_GeometricGoo PreferredCast(object data)
		{
			switch (data)
			{
				case Point3d point: return new GH_Point(point);
				case Vector3d vector: return new GH_Vector(vector);
				case Plane plane: return new GH_Plane(plane);
				case Line line: return new GH_Line(line);
				case Curve curve: return new GH_Curve(curve);
				case Brep brep: return new GH_Brep(brep);
				case Surface surface: return new GH_Surface(surface);
				case Mesh mesh: return new GH_Mesh(mesh);
			}
			return null;
		}
	}

	public class Param_Interval : GH_PersistentParam<GH_Interval>
	{
		public Param_Interval() : base(new GH_InstanceDescription("Domain", "Dom", "Contains a collection of numeric domains", "Params", "Primitive"))
		{
		}

		public override Guid ComponentGuid => new Guid("{6f3c5c6e-3d36-4b0e-8a5c-1b9d1a6a0b18}");
	}
}
