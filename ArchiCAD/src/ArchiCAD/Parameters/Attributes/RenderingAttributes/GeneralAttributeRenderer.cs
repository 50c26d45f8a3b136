/*
 * Base for the canvas attributes of attribute parameters. It picks which capsule visualizer to
 * draw, opens a picker to change the attribute, and saves the picker status with the parameter.
 * Subclasses supply only the real visualizer and the picker descriptor. Each renderer has one
 * PickerStatus, which the descriptor, Read and Write all share.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using ArchiCAD.Environment;
using ArchiCAD.ModelVisualization;
using ArchiCAD.ModelVisualization.Attributes;
using ArchiCAD.Parameters.RenderingAttributes;
using ArchiCAD.UI;
using GH_IO.Serialization;

namespace ArchiCAD.Parameters.Attributes.RenderingAttributes
{
	public abstract class GeneralAttributeRenderer<T> : GeneralParameterRenderer<GeneralAttributeParameter<T>> where T : class, Model.Attributes.IAttribute
	{
		protected ArchiCAD.Environment.IAttributeProvider AttributeProvider { get; }
		/// <summary>
		/// Created once per renderer; subclasses hand this same instance to their descriptors, so
		/// it is what Read and Write save.
		/// </summary>
		protected PickerStatusDescriptor PickerStatus { get; } = new PickerStatusDescriptor();

		public GeneralAttributeRenderer(GeneralAttributeParameter<T> owner, Bitmap icon, ArchiCAD.Environment.IAttributeProvider attributeProvider)
			: base(owner, icon)
		{
			AttributeProvider = attributeProvider;
		}

		/// <summary>
		/// Checks run in this order: no data gives the empty capsule, no connection gives the
		/// not-connected capsule, and a null Get gives the missing capsule. Only after all three
		/// passes is CapsuleVisualizer used, because it dereferences Get. The method is sealed so
		/// subclasses cannot skip these checks.
		/// </summary>
		protected sealed override IParameterCapsuleVisualizer CreateVisualizer()
		{
			if (Owner.AttributeData is null)
			{
				return new EmptyParameterCapsuleVisualizer();
			}

			// Checked before Get, so without a connection the capsule shows not-connected, never
			// missing.
			if (AC_ConnectionManager.Instance.IsConnected is false)
			{
				return new NotConnectedCapsuleVisualizer();
			}

			if (Owner.AttributeData.Get is null)
			{
				return new MissingParameterCapsuleVisualizer();
			}

			return CapsuleVisualizer;
		}

		protected abstract IParameterCapsuleVisualizer CapsuleVisualizer { get; }

		/// <summary>
		/// Builds the descriptor and opens the picker with the current value preselected, or null
		/// when there is no data. On Ok it stores the selection and expires the solution with
		/// recompute. Any other result leaves the value as it was.
		/// </summary>
		protected override async Task ShowPicker()
		{
			IPickerDescriptor<T> pickerDescriptor = await CreatePickerDescriptor();
			AttributePicker<T> picker = new AttributePicker<T>(pickerDescriptor, AttributeProvider, Owner.AttributeData?.Get);

			ModalResult result = await picker.ShowAsync();

			if (result == ModalResult.Ok)
			{
				Owner.AttributeData = picker.Selected;
				Owner.ExpireSolution(recompute: true);
			}
		}

		protected abstract Task<IPickerDescriptor<T>> CreatePickerDescriptor();

		public override bool Read(GH_IReader reader)
		{
			// Restores the picker status, then the base renderer's state; Write saves both in the
			// same order.
			PickerStatus.Read(reader);
			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			PickerStatus.Write(writer);
			return base.Write(writer);
		}
	}
}
