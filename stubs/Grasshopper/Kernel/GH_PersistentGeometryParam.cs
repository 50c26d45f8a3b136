// Stand-in for the Grasshopper host: a parameter of geometry.
using Rhino.Geometry;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel
{
	public abstract class GH_PersistentGeometryParam<T> : GH_PersistentParam<T>, IGH_PreviewObject, IGH_BakeAwareObject
		where T : class, IGH_GeometricGoo
	{
		protected GH_PersistentGeometryParam(IGH_InstanceDescription tag) : base(tag)
		{
		}

		public bool Hidden { get; set; }
		public virtual bool IsPreviewCapable => true;
		public BoundingBox ClippingBox => Preview_ComputeClippingBox();
		public virtual bool IsBakeCapable => !m_data.IsEmpty;

		/// <summary>
		/// The union of the boxes of the geometry held.
		/// </summary>
		protected BoundingBox Preview_ComputeClippingBox()
		{
			var box = BoundingBox.Empty;
			foreach (var goo in m_data.NonNulls)
				box.Union(goo is IGH_PreviewData preview ? preview.ClippingBox : goo.Boundingbox);
			return box;
		}
	}
}
