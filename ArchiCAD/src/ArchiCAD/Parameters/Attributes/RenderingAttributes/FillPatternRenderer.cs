/*
 * Canvas attributes for a fill pattern parameter. They supply the fill pattern icon, a capsule
 * visualizer for the chosen fill pattern, and a picker descriptor. GeneralAttributeRenderer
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
	public sealed class FillPatternRenderer : GeneralAttributeRenderer<Model.Attributes.FillPattern>
	{
		/// <summary>
		/// Builds a new visualizer on each read. In the shown base, it is read only after
		/// AttributeData and its Get have been checked for null.
		/// </summary>
		protected override IParameterCapsuleVisualizer CapsuleVisualizer => new FillPatternParameterCapsuleVisualizer(Owner.AttributeData.Get);

		/// <summary>
		/// Static, so every instance of this renderer shares one bitmap.
		/// </summary>
		public static System.Drawing.Bitmap Icon { get; } = Resources.ImageResources.Input_Param_FillPattern_Icon;

		public FillPatternRenderer(FillPattern owner, IAttributeProvider attributeProvider)
			: base(owner, Icon, attributeProvider)
		{
		}

		/// <summary>
		/// Returns a completed task because building this descriptor needs no waiting. Passing
		/// PickerStatus gives the picker the state that Read and Write save.
		/// </summary>
		protected override Task<IPickerDescriptor<Model.Attributes.FillPattern>> CreatePickerDescriptor() =>
			Task.FromResult<IPickerDescriptor<Model.Attributes.FillPattern>>(new FillPatternPickerDescriptor(PickerStatus));
	}
}
