// Stand-in for the Grasshopper host: point, vector, plane, line, curve, brep, surface, mesh and interval goo, their casts,
// and the archive form of points, vectors, lines and curves.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GH_IO.Serialization;
using GH_IO.Types;
using Rhino.Geometry;

namespace Grasshopper.Kernel.Types
{
	public class GH_Point : GH_GeometricGoo<Point3d>
	{
		public GH_Point()
		{
		}

		public GH_Point(Point3d point) : base(point)
		{
		}

		public override bool IsValid => m_value.IsValid;
		public override string TypeName => "Point";
		public override string TypeDescription => "A 3D point";
		public override string ToString() => "{" + m_value + "}";
		public override BoundingBox Boundingbox => new BoundingBox(new[] { m_value });
		public override IGH_GeometricGoo DuplicateGeometry() => new GH_Point(m_value);

		public override bool Write(GH_IWriter writer)
		{
			writer.SetPoint3D("Point", GH_GeometryArchive.ToArchive(m_value));
			return true;
		}

		public override bool Read(GH_IReader reader)
		{
			m_value = GH_GeometryArchive.FromArchive(reader.GetPoint3D("Point"));
			return true;
		}

		public override BoundingBox GetBoundingBox(Transform xform)
		{
			return new BoundingBox(new[] { xform * m_value });
		}

		public override IGH_GeometricGoo Transform(Transform xform)
		{
			return new GH_Point(xform * m_value);
		}

		/// <summary>
		/// Text is not parsed into a point here, and a model object referenced by its id is not
		/// looked up; Grasshopper's point goo does both.
		/// </summary>
		public override bool CastFrom(object source)
		{
			if (source is IGH_Goo goo) source = goo.ScriptVariable();
			switch (source)
			{
				case Point3d p: m_value = p; return true;
				case Point3f f: m_value = f; return true;
				case Vector3d v: m_value = new Point3d(v); return true;
				case Plane plane: m_value = plane.Origin; return true;
			}
			return false;
		}

		public override bool CastTo<Q>(ref Q target)
		{
			object result = null;
			if (typeof(Q).IsAssignableFrom(typeof(Point3d))) result = m_value;
			else if (typeof(Q).IsAssignableFrom(typeof(Vector3d))) result = new Vector3d(m_value.X, m_value.Y, m_value.Z);
			else if (typeof(Q).IsAssignableFrom(typeof(GH_Point))) result = new GH_Point(m_value);
			if (result == null) return false;
			target = (Q)result;
			return true;
		}
	}

	public class GH_Vector : GH_GeometricGoo<Vector3d>
	{
		public GH_Vector()
		{
		}

		public GH_Vector(Vector3d vector) : base(vector)
		{
		}

		public override bool IsValid => m_value.IsValid;
		public override string TypeName => "Vector";
		public override string TypeDescription => "A 3D vector";
		public override string ToString() => "{" + m_value + "}";
		public override BoundingBox Boundingbox => new BoundingBox(new[] { Point3d.Origin, new Point3d(m_value) });
		public override IGH_GeometricGoo DuplicateGeometry() => new GH_Vector(m_value);

		public override bool Write(GH_IWriter writer)
		{
			writer.SetPoint3D("Vector", GH_GeometryArchive.ToArchive(new Point3d(m_value)));
			return true;
		}

		public override bool Read(GH_IReader reader)
		{
			m_value = new Vector3d(GH_GeometryArchive.FromArchive(reader.GetPoint3D("Vector")));
			return true;
		}

		public override BoundingBox GetBoundingBox(Transform xform)
		{
			return new BoundingBox(new[] { Point3d.Origin, new Point3d(xform * m_value) });
		}

		public override IGH_GeometricGoo Transform(Transform xform)
		{
			return new GH_Vector(xform * m_value);
		}

		public override bool CastFrom(object source)
		{
			if (source is IGH_Goo goo) source = goo.ScriptVariable();
			switch (source)
			{
				case Vector3d v: m_value = v; return true;
				case Point3d p: m_value = new Vector3d(p.X, p.Y, p.Z); return true;
			}
			return false;
		}

		public override bool CastTo<Q>(ref Q target)
		{
			object result = null;
			if (typeof(Q).IsAssignableFrom(typeof(Vector3d))) result = m_value;
			else if (typeof(Q).IsAssignableFrom(typeof(Point3d))) result = new Point3d(m_value);
			else if (typeof(Q).IsAssignableFrom(typeof(GH_Vector))) result = new GH_Vector(m_value);
			if (result == null) return false;
			target = (Q)result;
			return true;
		}
	}

	/// <summary>
	/// Plane goo has no Write or Read of its own here, unlike Grasshopper's, which keeps its plane
	/// in the archive.
	/// </summary>
	public class GH_Plane : GH_GeometricGoo<Plane>
	{
		public GH_Plane()
		{
		}

		public GH_Plane(Plane plane) : base(plane)
		{
		}

		public override bool IsValid => m_value.IsValid;
		public override string TypeName => "Plane";
		public override string TypeDescription => "A 3D plane";
		public override string ToString() => "O(" + m_value.Origin + ") Z(" + m_value.ZAxis + ")";
		public override BoundingBox Boundingbox => new BoundingBox(new[] { m_value.Origin });
		public override IGH_GeometricGoo DuplicateGeometry() => new GH_Plane(m_value);

		public override BoundingBox GetBoundingBox(Transform xform)
		{
			return new BoundingBox(new[] { xform * m_value.Origin });
		}

		public override IGH_GeometricGoo Transform(Transform xform)
		{
			var plane = m_value;
			plane.Transform(xform);
			return new GH_Plane(plane);
		}

		public override bool CastFrom(object source)
		{
			if (source is IGH_Goo goo) source = goo.ScriptVariable();
			switch (source)
			{
				case Plane plane: m_value = plane; return true;
				case Point3d p: m_value = new Plane(p, Vector3d.ZAxis); return true;
			}
			return false;
		}

		public override bool CastTo<Q>(ref Q target)
		{
			object result = null;
			if (typeof(Q).IsAssignableFrom(typeof(Plane))) result = m_value;
			else if (typeof(Q).IsAssignableFrom(typeof(Point3d))) result = m_value.Origin;
			else if (typeof(Q).IsAssignableFrom(typeof(GH_Plane))) result = new GH_Plane(m_value);
			if (result == null) return false;
			target = (Q)result;
			return true;
		}
	}

	public class GH_Line : GH_GeometricGoo<Line>
	{
		public GH_Line()
		{
		}

		public GH_Line(Line line) : base(line)
		{
		}

		public override bool IsValid => m_value.IsValid;
		public override string TypeName => "Line";
		public override string TypeDescription => "A straight line segment";
		public override string ToString() => "Line (L:" + m_value.Length.ToString(CultureInfo.InvariantCulture) + ")";
		public override BoundingBox Boundingbox => m_value.BoundingBox;
		public override IGH_GeometricGoo DuplicateGeometry() => new GH_Line(m_value);

		public override bool Write(GH_IWriter writer)
		{
			writer.SetPoint3D("From", GH_GeometryArchive.ToArchive(m_value.From));
			writer.SetPoint3D("To", GH_GeometryArchive.ToArchive(m_value.To));
			return true;
		}

		public override bool Read(GH_IReader reader)
		{
			m_value = new Line(GH_GeometryArchive.FromArchive(reader.GetPoint3D("From")), GH_GeometryArchive.FromArchive(reader.GetPoint3D("To")));
			return true;
		}

		public override BoundingBox GetBoundingBox(Transform xform)
		{
			return new BoundingBox(new[] { xform * m_value.From, xform * m_value.To });
		}

		public override IGH_GeometricGoo Transform(Transform xform)
		{
			var line = m_value;
			line.Transform(xform);
			return new GH_Line(line);
		}

		public override bool CastFrom(object source)
		{
			if (source is IGH_Goo goo) source = goo.ScriptVariable();
			switch (source)
			{
				case Line line: m_value = line; return true;
				case Curve curve when curve.IsLinear():
					m_value = new Line(curve.PointAtStart, curve.PointAtEnd);
					return true;
			}
			return false;
		}

		public override bool CastTo<Q>(ref Q target)
		{
			object result = null;
			if (typeof(Q).IsAssignableFrom(typeof(Line))) result = m_value;
			else if (typeof(Q).IsAssignableFrom(typeof(LineCurve))) result = new LineCurve(m_value);
			else if (typeof(Q).IsAssignableFrom(typeof(GH_Curve))) result = new GH_Curve(new LineCurve(m_value));
			else if (typeof(Q).IsAssignableFrom(typeof(GH_Line))) result = new GH_Line(m_value);
			if (result == null) return false;
			target = (Q)result;
			return true;
		}
	}

	public class GH_Curve : GH_GeometricGoo<Curve>
	{
		public GH_Curve()
		{
		}

		public GH_Curve(Curve curve) : base(curve)
		{
		}

		public override bool IsValid => m_value != null && m_value.IsValid;
		public override string TypeName => "Curve";
		public override string TypeDescription => "A curve";
		public override string ToString() => m_value == null ? "Null Curve" : m_value.GetType().Name;
		public override BoundingBox Boundingbox => m_value == null ? BoundingBox.Empty : m_value.GetBoundingBox(true);
		public override IGH_GeometricGoo DuplicateGeometry() => new GH_Curve(m_value?.DuplicateCurve());

		/// <summary>
		/// The curve goes through the field-by-field form of GH_GeometryArchive, not Grasshopper's
		/// own archive form. Of the domains written, only those of lines and arcs are used again on
		/// reading.
		/// </summary>
		public override bool Write(GH_IWriter writer)
		{
			if (m_value != null) GH_GeometryArchive.WriteCurve(writer, m_value);
			return true;
		}

		public override bool Read(GH_IReader reader)
		{
			m_value = reader.ItemExists("Kind") ? GH_GeometryArchive.ReadCurve(reader) : null;
			return true;
		}

		public override BoundingBox GetBoundingBox(Transform xform)
		{
			return m_value == null ? BoundingBox.Empty : m_value.GetBoundingBox(xform);
		}

		public override IGH_GeometricGoo Transform(Transform xform)
		{
			var curve = m_value?.DuplicateCurve();
			curve?.Transform(xform);
			return new GH_Curve(curve);
		}

		/// <summary>
		/// A model object referenced by its id is not looked up here, as Grasshopper's curve goo
		/// does. The curve given is held as it is, with no copy made.
		/// </summary>
		public override bool CastFrom(object source)
		{
			if (source is IGH_Goo goo) source = goo.ScriptVariable();
			switch (source)
			{
				case Curve curve: m_value = curve; return true;
				case Line line: m_value = new LineCurve(line); return true;
				case Polyline polyline: m_value = new PolylineCurve(polyline); return true;
				case Arc arc: m_value = new ArcCurve(arc); return true;
				case Circle circle: m_value = new ArcCurve(circle); return true;
			}
			return false;
		}

		public override bool CastTo<Q>(ref Q target)
		{
			object result = null;
			if (m_value is Q) result = m_value;
			else if (typeof(Q).IsAssignableFrom(typeof(Line)) && m_value != null && m_value.IsLinear()) result = new Line(m_value.PointAtStart, m_value.PointAtEnd);
			else if (typeof(Q).IsAssignableFrom(typeof(GH_Curve))) result = new GH_Curve(m_value);
			if (result == null) return false;
			target = (Q)result;
			return true;
		}
	}

	/// <summary>
	/// How geometry goo keeps points and curves in an archive.
	/// </summary>
	internal static class GH_GeometryArchive
	{
		public static GH_Point3D ToArchive(Point3d point) => new GH_Point3D(point.X, point.Y, point.Z);
		public static Point3d FromArchive(GH_Point3D point) => new Point3d(point.x, point.y, point.z);
		private static Point3d Point(GH_IReader reader, int index) => FromArchive(reader.GetPoint3D("Point", index));

		/// <summary>
		/// Writes a curve as its kind: a line or an arc with its domain, a polyline by its points (it reads back with
		/// the parameters 0, 1, 2, ...), a polycurve by its segments, any other curve as a NURBS curve.
		/// </summary>
		public static void WriteCurve(GH_IWriter writer, Curve curve)
		{
			writer.SetDouble("Domain", 0, curve.Domain.T0);
			writer.SetDouble("Domain", 1, curve.Domain.T1);
			switch (curve)
			{
				case LineCurve line:
					writer.SetString("Kind", "Line");
					writer.SetPoint3D("Point", 0, ToArchive(line.Line.From));
					writer.SetPoint3D("Point", 1, ToArchive(line.Line.To));
					break;
				case ArcCurve arc:
					writer.SetString("Kind", "Arc");
					var plane = arc.Arc.Plane;
					writer.SetPoint3D("Point", 0, ToArchive(plane.Origin));
					writer.SetPoint3D("Point", 1, ToArchive(new Point3d(plane.XAxis)));
					writer.SetPoint3D("Point", 2, ToArchive(new Point3d(plane.YAxis)));
					writer.SetPoint3D("Point", 3, ToArchive(new Point3d(plane.ZAxis)));
					writer.SetDouble("Radius", arc.Arc.Radius);
					writer.SetDouble("Angle", 0, arc.Arc.AngleDomain.T0);
					writer.SetDouble("Angle", 1, arc.Arc.AngleDomain.T1);
					break;
				case PolylineCurve polyline:
					writer.SetString("Kind", "Polyline");
					writer.SetInt32("Count", polyline.PointCount);
					for (int i = 0; i < polyline.PointCount; i++)
						writer.SetPoint3D("Point", i, ToArchive(polyline.Point(i)));
					break;
				case PolyCurve polyCurve:
					writer.SetString("Kind", "PolyCurve");
					writer.SetInt32("Count", polyCurve.SegmentCount);
					for (int i = 0; i < polyCurve.SegmentCount; i++)
						WriteCurve(writer.CreateChunk("Segment", i), polyCurve.SegmentCurve(i));
					break;
				default:
					var nurbs = curve.ToNurbsCurve();
					writer.SetString("Kind", "Nurbs");
					writer.SetInt32("Order", nurbs.Order);
					writer.SetBoolean("Rational", nurbs.IsRational);
					writer.SetInt32("Count", nurbs.Points.Count);
					for (int i = 0; i < nurbs.Points.Count; i++)
					{
						writer.SetPoint3D("Point", i, ToArchive(nurbs.Points[i].Location));
						writer.SetDouble("Weight", i, nurbs.Points[i].Weight);
					}
					for (int i = 0; i < nurbs.Knots.Count; i++)
						writer.SetDouble("Knot", i, nurbs.Knots[i]);
					break;
			}
		}

		public static Curve ReadCurve(GH_IReader reader)
		{
			double t0 = reader.GetDouble("Domain", 0), t1 = reader.GetDouble("Domain", 1);
			switch (reader.GetString("Kind"))
			{
				case "Line":
					return new LineCurve(new Line(Point(reader, 0), Point(reader, 1)), t0, t1);
				case "Arc":
					var plane = new Plane { Origin = Point(reader, 0), XAxis = new Vector3d(Point(reader, 1)), YAxis = new Vector3d(Point(reader, 2)), ZAxis = new Vector3d(Point(reader, 3)) };
					var angles = new Interval(reader.GetDouble("Angle", 0), reader.GetDouble("Angle", 1));
					return new ArcCurve(new Arc(new Circle(plane, reader.GetDouble("Radius")), angles), t0, t1);
				case "Polyline":
					return new PolylineCurve(Enumerable.Range(0, reader.GetInt32("Count")).Select(i => Point(reader, i)));
				case "PolyCurve":
					var polyCurve = new PolyCurve();
					for (int i = 0; i < reader.GetInt32("Count"); i++)
						polyCurve.Append(ReadCurve(reader.FindChunk("Segment", i)));
					return polyCurve;
				default:
					int count = reader.GetInt32("Count");
					var nurbs = new NurbsCurve(3, reader.GetBoolean("Rational"), reader.GetInt32("Order"), count);
					for (int i = 0; i < count; i++)
						nurbs.Points.SetPoint(i, Point(reader, i), reader.GetDouble("Weight", i));
					for (int i = 0; i < nurbs.Knots.Count; i++)
						nurbs.Knots[i] = reader.GetDouble("Knot", i);
					return nurbs;
			}
		}
	}

	/// <summary>
	/// Brep goo, like the surface and mesh goo below, has no Write or Read of its own here;
	/// Grasshopper's keep their geometry in the archive.
	/// </summary>
	public class GH_Brep : GH_GeometricGoo<Brep>
	{
		public GH_Brep()
		{
		}

		public GH_Brep(Brep brep) : base(brep)
		{
		}

		public override bool IsValid => m_value != null && m_value.IsValid;
		public override string TypeName => "Brep";
		public override string TypeDescription => "A boundary representation";
		public override string ToString() => m_value == null ? "Null Brep" : "Brep (" + m_value.Faces.Count + " faces)";
		public override BoundingBox Boundingbox => m_value == null ? BoundingBox.Empty : m_value.GetBoundingBox(true);
		public override IGH_GeometricGoo DuplicateGeometry() => new GH_Brep(m_value?.DuplicateBrep());

		/// <summary>
		/// Only a brep or a surface is taken; a box, which Grasshopper's brep goo turns into a
		/// brep, gives false here.
		/// </summary>
		public override bool CastFrom(object source)
		{
			if (source is IGH_Goo goo) source = goo.ScriptVariable();
			switch (source)
			{
				case Brep brep: m_value = brep; return true;
				case Surface surface: m_value = surface.ToBrep(); return m_value != null;
			}
			return false;
		}

		public override bool CastTo<Q>(ref Q target)
		{
			object result = null;
			if (m_value is Q) result = m_value;
			else if (typeof(Q).IsAssignableFrom(typeof(GH_Brep))) result = new GH_Brep(m_value);
			else if (typeof(Q).IsAssignableFrom(typeof(GH_Surface)) && m_value != null && m_value.Faces.Count == 1) result = new GH_Surface(m_value);
			if (result == null) return false;
			target = (Q)result;
			return true;
		}
	}

	/// <summary>
	/// A surface, held as a brep of one face.
	/// </summary>
	public class GH_Surface : GH_GeometricGoo<Brep>
	{
		public GH_Surface()
		{
		}

		public GH_Surface(Brep brep) : base(brep)
		{
		}

		public GH_Surface(Surface surface) : base(surface?.ToBrep())
		{
		}

		public override bool IsValid => m_value != null && m_value.IsValid && m_value.Faces.Count == 1;
		public override string TypeName => "Surface";
		public override string TypeDescription => "A surface";
		public override string ToString() => m_value == null ? "Null Surface" : "Surface";
		public override BoundingBox Boundingbox => m_value == null ? BoundingBox.Empty : m_value.GetBoundingBox(true);
		public override IGH_GeometricGoo DuplicateGeometry() => new GH_Surface(m_value?.DuplicateBrep());

		public override bool CastFrom(object source)
		{
			if (source is IGH_Goo goo) source = goo.ScriptVariable();
			switch (source)
			{
				case Brep brep when brep.Faces.Count == 1: m_value = brep; return true;
				case Surface surface: m_value = surface.ToBrep(); return m_value != null;
			}
			return false;
		}

		public override bool CastTo<Q>(ref Q target)
		{
			object result = null;
			if (m_value is Q) result = m_value;
			else if (typeof(Q).IsAssignableFrom(typeof(GH_Surface))) result = new GH_Surface(m_value);
			else if (typeof(Q).IsAssignableFrom(typeof(GH_Brep))) result = new GH_Brep(m_value);
			if (result == null) return false;
			target = (Q)result;
			return true;
		}
	}

	public class GH_Mesh : GH_GeometricGoo<Mesh>
	{
		public GH_Mesh()
		{
		}

		public GH_Mesh(Mesh mesh) : base(mesh)
		{
		}

		public override bool IsValid => m_value != null && m_value.IsValid;
		public override string TypeName => "Mesh";
		public override string TypeDescription => "A polygon mesh";
		public override string ToString() => m_value == null ? "Null Mesh" : "Mesh (V:" + m_value.Vertices.Count + " F:" + m_value.Faces.Count + ")";
		public override BoundingBox Boundingbox => m_value == null ? BoundingBox.Empty : m_value.GetBoundingBox(true);
		public override IGH_GeometricGoo DuplicateGeometry() => new GH_Mesh(m_value?.DuplicateMesh());

		/// <summary>
		/// Only a mesh is taken; Grasshopper's mesh goo also meshes a brep or a surface that it is
		/// given.
		/// </summary>
		public override bool CastFrom(object source)
		{
			if (source is IGH_Goo goo) source = goo.ScriptVariable();
			if (!(source is Mesh mesh)) return false;
			m_value = mesh;
			return true;
		}

		public override bool CastTo<Q>(ref Q target)
		{
			object result = null;
			if (m_value is Q) result = m_value;
			else if (typeof(Q).IsAssignableFrom(typeof(GH_Mesh))) result = new GH_Mesh(m_value);
			if (result == null) return false;
			target = (Q)result;
			return true;
		}
	}

	/// <summary>
	/// Interval goo here has only an empty constructor and no Write or Read. Grasshopper's can also
	/// be built from an interval and keeps its value in the archive.
	/// </summary>
	public class GH_Interval : GH_Goo<Interval>
	{
		public GH_Interval()
		{
		}

		public override bool IsValid => m_value.IsValid;
		public override string TypeName => "Domain";
		public override string TypeDescription => "A numeric interval";
		public override string ToString() => m_value.T0.ToString(CultureInfo.InvariantCulture) + " To " + m_value.T1.ToString(CultureInfo.InvariantCulture);

		public override bool CastFrom(object source)
		{
			if (source is IGH_Goo goo) source = goo.ScriptVariable();
			if (source is Interval interval)
			{
				m_value = interval;
				return true;
			}
			if (GH_PrimitiveCast.ToDouble(source, out double t))
			{
				m_value = new Interval(0, t);
				return true;
			}
			return false;
		}
	}
}
