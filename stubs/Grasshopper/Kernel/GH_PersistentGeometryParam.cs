// Stand-in for the Grasshopper host: a parameter of geometry, which it previews and bakes.
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino;
using Rhino.DocObjects;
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

		public virtual void DrawViewportWires(IGH_PreviewArgs args)
		{
			foreach (var preview in m_data.AllData(true).OfType<IGH_PreviewData>())
				preview.DrawViewportWires(new GH_PreviewWireArgs(args.Viewport, args.Display, args.WireColour, args.DefaultCurveThickness));
		}

		public virtual void DrawViewportMeshes(IGH_PreviewArgs args)
		{
			foreach (var preview in m_data.AllData(true).OfType<IGH_PreviewData>())
				preview.DrawViewportMeshes(new GH_PreviewMeshArgs(args.Viewport, args.Display, args.ShadeMaterial, args.MeshingParameters));
		}

		public void BakeGeometry(RhinoDoc doc, List<Guid> obj_ids)
		{
			BakeGeometry(doc, null, obj_ids);
		}

		/// <summary>
		/// Adds every item that can bake itself to the document, collecting the ids of the objects made.
		/// </summary>
		public void BakeGeometry(RhinoDoc doc, ObjectAttributes att, List<Guid> obj_ids)
		{
			if (att == null) att = doc.CreateDefaultAttributes();
			foreach (var data in m_data.AllData(true).OfType<IGH_BakeAwareData>())
				if (data.BakeGeometry(doc, att, out Guid id)) obj_ids.Add(id);
		}
	}
}
