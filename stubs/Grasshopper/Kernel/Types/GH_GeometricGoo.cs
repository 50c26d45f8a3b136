// Stand-in for the Grasshopper host: goo that holds geometry, which can be measured, moved and copied.
using Rhino.Geometry;

namespace Grasshopper.Kernel.Types
{
	public interface IGH_GeometricGoo : IGH_Goo
	{
		BoundingBox Boundingbox { get; }
		void ClearCaches();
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
	}
}
