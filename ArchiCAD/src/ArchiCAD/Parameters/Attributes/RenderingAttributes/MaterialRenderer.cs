/*
 * Canvas attributes for a material parameter. They give an icon, a material capsule visualizer,
 * and a material picker descriptor that shares the base's PickerStatus. GeneralAttributeRenderer
 * decides when the visualizer is shown and runs the picker.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using ArchiCAD.Environment;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using ArchiCAD.ModelVisualization;
using ArchiCAD.ModelVisualization.Attributes;
using GH_IO.Serialization;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;

namespace ArchiCAD.Parameters.Attributes.RenderingAttributes
{
	public sealed class MaterialRenderer : GeneralAttributeRenderer<Model.Attributes.Material>
	{
		/// <summary>
		/// Builds a new visualizer on each read; the base reads it only after AttributeData and its
		/// Get are known to be non-null.
		/// </summary>
		protected override IParameterCapsuleVisualizer CapsuleVisualizer => new MaterialParameterCapsuleVisualizer(Owner.AttributeData.Get);

		/// <summary>
		/// Uses the surface icon resource and shares it across all instances.
		/// </summary>
		public static System.Drawing.Bitmap Icon { get; } = Resources.ImageResources.Input_Param_Surface_Icon;

		public MaterialRenderer(Material owner, IAttributeProvider attributeProvider)
			: base(owner, Icon, attributeProvider)
		{
		}

		/// <summary>
		/// Returns a completed task because building this descriptor needs no waiting.
		/// </summary>
		protected override Task<IPickerDescriptor<Model.Attributes.Material>> CreatePickerDescriptor() =>
			Task.FromResult<IPickerDescriptor<Model.Attributes.Material>>(new MaterialPickerDescriptor(PickerStatus));
	}
}
