// Stand-in for the Grasshopper host: drawing previews in the model viewports and baking into the model.
using System;
using System.Drawing;
using Rhino;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace Grasshopper.Kernel
{
	/// <summary>
	/// What a preview is drawn with.
	/// </summary>
	public interface IGH_PreviewArgs
	{
		/// <summary>
		/// The viewport drawn in; the model stand-in has no viewport type, so it is held as an object.
		/// </summary>
		object Viewport { get; }
		DisplayPipeline Display { get; }
		Color WireColour { get; }
		Color WireColour_Selected { get; }
		DisplayMaterial ShadeMaterial_Selected { get; }
		int DefaultCurveThickness { get; }
		MeshingParameters MeshingParameters { get; }
	}

	public interface IGH_PreviewObject
	{
		bool Hidden { get; set; }
		bool IsPreviewCapable { get; }
		BoundingBox ClippingBox { get; }
	}

	public interface IGH_BakeAwareObject
	{
		bool IsBakeCapable { get; }
	}

	public class GH_PreviewWireArgs
	{
		public GH_PreviewWireArgs(object viewport, DisplayPipeline pipeline, Color color, int thickness)
		{
			Viewport = viewport;
			Pipeline = pipeline;
			Color = color;
			Thickness = thickness;
		}

		public object Viewport { get; }
		public DisplayPipeline Pipeline { get; }
		public Color Color { get; }
		public int Thickness { get; }
	}

	public class GH_PreviewMeshArgs
	{
		public GH_PreviewMeshArgs(object viewport, DisplayPipeline pipeline, DisplayMaterial material, MeshingParameters meshing)
		{
			Viewport = viewport;
			Pipeline = pipeline;
			Material = material;
			MeshingParameters = meshing;
		}

		public object Viewport { get; }
		public DisplayPipeline Pipeline { get; }
		public DisplayMaterial Material { get; }
		public MeshingParameters MeshingParameters { get; }
	}

	/// <summary>
	/// Goo that draws itself.
	/// </summary>
	public interface IGH_PreviewData
	{
		BoundingBox ClippingBox { get; }
		void DrawViewportWires(GH_PreviewWireArgs args);
		void DrawViewportMeshes(GH_PreviewMeshArgs args);
	}

	/// <summary>
	/// Goo that adds itself to a model document.
	/// </summary>
	public interface IGH_BakeAwareData
	{
		bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid obj_guid);
	}
}
