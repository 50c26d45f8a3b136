/*
 * Canvas attributes for a layer parameter. They give the layer icon, a layer capsule visualizer,
 * and a layer picker descriptor that shares the base's PickerStatus. GeneralAttributeRenderer
 * decides when each is used.
 */
using System.Drawing;
using System.Threading.Tasks;
using ArchiCAD.Environment;
using ArchiCAD.Model.Attributes;
using ArchiCAD.ModelVisualization;
using ArchiCAD.ModelVisualization.Attributes;

namespace ArchiCAD.Parameters.Attributes.RenderingAttributes
{
	public sealed class LayerRenderer : GeneralAttributeRenderer<Model.Attributes.Layer>
	{
		/// <summary>
		/// Builds a new visualizer on each read; the base reads it only after checking that
		/// AttributeData and its Get are not null.
		/// </summary>
		protected override IParameterCapsuleVisualizer CapsuleVisualizer => new LayerParameterCapsuleVisualizer(Owner.AttributeData.Get);

		public static Bitmap Icon { get; } = Resources.ImageResources.Input_Param_Layer_Icon;

		public LayerRenderer(Layer owner, IAttributeProvider attributeProvider)
			: base(owner, Icon, attributeProvider)
		{
		}

		/// <summary>
		/// Returns a completed task because the layer descriptor needs nothing loaded first.
		/// </summary>
		protected override Task<IPickerDescriptor<Model.Attributes.Layer>> CreatePickerDescriptor() =>
			Task.FromResult<IPickerDescriptor<Model.Attributes.Layer>>(new LayerPickerDescriptor(PickerStatus));
	}
}
