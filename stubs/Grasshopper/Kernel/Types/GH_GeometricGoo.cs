// Stand-in for the Grasshopper host: goo that holds geometry, which can be measured, moved and copied.
using System;
using Rhino;
using Rhino.Geometry;

namespace Grasshopper.Kernel.Types
{
	public interface IGH_GeometricGoo : IGH_Goo
	{
		BoundingBox Boundingbox { get; }
		Guid ReferenceID { get; set; }
		bool IsReferencedGeometry { get; }
		bool IsGeometryLoaded { get; }
		void ClearCaches();
		IGH_GeometricGoo DuplicateGeometry();
		BoundingBox GetBoundingBox(Transform xform);
		IGH_GeometricGoo Transform(Transform xform);
		IGH_GeometricGoo Morph(SpaceMorph xmorph);
		bool LoadGeometry();
		bool LoadGeometry(RhinoDoc doc);
	}

	public abstract class GH_GeometricGoo<T> : GH_Goo<T>, IGH_GeometricGoo
	{
		protected GH_GeometricGoo()
		{
		}

		protected GH_GeometricGoo(T internal_data) : base(internal_data)
		{
		}

		public abstract BoundingBox Boundingbox { get; }
		public Guid ReferenceID { get; set; }
		public bool IsReferencedGeometry => ReferenceID != Guid.Empty;
		public bool IsGeometryLoaded => m_value != null;

		public virtual void ClearCaches()
		{
		}

		public abstract IGH_GeometricGoo DuplicateGeometry();

		public override IGH_Goo Duplicate()
		{
			return DuplicateGeometry();
		}

		/// <summary>
		/// The box of the transformed corners of the bounding box.
		/// </summary>
		public virtual BoundingBox GetBoundingBox(Transform xform)
		{
			var box = Boundingbox;
			if (!box.IsValid) return box;
			var corners = box.GetCorners();
			for (int i = 0; i < corners.Length; i++) corners[i] = xform * corners[i];
			return new BoundingBox(corners);
		}

		/// <summary>
		/// A transformed copy, where the value is geometry; null where it is not.
		/// </summary>
		public virtual IGH_GeometricGoo Transform(Transform xform)
		{
			var copy = DuplicateGeometry() as GH_GeometricGoo<T>;
			if (copy == null || !(copy.m_value is GeometryBase geometry)) return null;
			geometry.Transform(xform);
			return copy;
		}

		/// <summary>
		/// A morphed copy, where the value is geometry; null where it is not.
		/// </summary>
		public virtual IGH_GeometricGoo Morph(SpaceMorph xmorph)
		{
			var copy = DuplicateGeometry() as GH_GeometricGoo<T>;
			if (copy == null || !(copy.m_value is GeometryBase geometry) || !xmorph.Morph(geometry)) return null;
			return copy;
		}

		/// <summary>
		/// Geometry held here is loaded already; none is referenced from a model document.
		/// </summary>
		public virtual bool LoadGeometry()
		{
			return IsGeometryLoaded;
		}

		public virtual bool LoadGeometry(RhinoDoc doc)
		{
			return LoadGeometry();
		}
	}
}
