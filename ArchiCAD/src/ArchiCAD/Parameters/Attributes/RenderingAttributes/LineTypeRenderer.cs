/*
 * Canvas attributes for a line type parameter. They give the line type icon, a capsule visualizer
 * for the current line type, and a picker descriptor that shares the base's PickerStatus.
 * GeneralAttributeRenderer decides when each is used.
 */
using System.Threading.Tasks;
using ArchiCAD.Environment;
using ArchiCAD.Model.Attributes;
using ArchiCAD.ModelVisualization;
using ArchiCAD.ModelVisualization.Attributes;

namespace ArchiCAD.Parameters.Attributes.RenderingAttributes
{
	public sealed class LineTypeRenderer : GeneralAttributeRenderer<Model.Attributes.LineType>
	{
		/// <summary>
		/// Builds a new visualizer on each read; the base reads it only after its null checks pass.
		/// </summary>
		protected override IParameterCapsuleVisualizer CapsuleVisualizer => new LineTypeParameterCapsuleVisualizer(Owner.AttributeData.Get);

		public static System.Drawing.Bitmap Icon { get; } = Resources.ImageResources.Input_Param_LineType_Icon;

		public LineTypeRenderer(LineType owner, IAttributeProvider attributeProvider)
			: base(owner, Icon, attributeProvider)
		{
		}

		/// <summary>
		/// Returns a completed task because this descriptor needs no waiting.
		/// </summary>
		protected override Task<IPickerDescriptor<Model.Attributes.LineType>> CreatePickerDescriptor() =>
			Task.FromResult<IPickerDescriptor<Model.Attributes.LineType>>(new LineTypePickerDescriptor(PickerStatus));
	}
}
