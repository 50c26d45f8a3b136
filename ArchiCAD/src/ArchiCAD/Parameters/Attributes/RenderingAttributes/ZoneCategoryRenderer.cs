/*
 * Canvas attributes for a zone category parameter. They give the zone category icon, a matching
 * capsule visualizer, and a picker descriptor that shares the base's PickerStatus.
 * GeneralAttributeRenderer decides when each is used.
 */
using System.Threading.Tasks;
using ArchiCAD.Environment;
using ArchiCAD.Model.Attributes;
using ArchiCAD.ModelVisualization;
using ArchiCAD.ModelVisualization.Attributes;

namespace ArchiCAD.Parameters.Attributes.RenderingAttributes
{
	public sealed class ZoneCategoryRenderer : GeneralAttributeRenderer<Model.Attributes.ZoneCategory>
	{
		/// <summary>
		/// Builds a new visualizer on each read; the base reads it only after its null checks pass.
		/// </summary>
		protected override IParameterCapsuleVisualizer CapsuleVisualizer => new ZoneCategoryParameterCapsuleVisualizer(Owner.AttributeData.Get);

		public static System.Drawing.Bitmap Icon { get; } = Resources.ImageResources.Input_Param_ZoneCat_Icon;

		public ZoneCategoryRenderer(ZoneCategory owner, IAttributeProvider attributeProvider)
			: base(owner, Icon, attributeProvider)
		{
		}

		/// <summary>
		/// Returns a completed task because this descriptor needs nothing loaded first.
		/// </summary>
		protected override Task<IPickerDescriptor<Model.Attributes.ZoneCategory>> CreatePickerDescriptor() =>
			Task.FromResult<IPickerDescriptor<Model.Attributes.ZoneCategory>>(new ZoneCategoryPickerDescriptor(PickerStatus));
	}
}
