/*
 * Cells for SystemPOCO rows: a check box bound to SystemCheck, and an arrow button shown only on
 * the selected, checked row. The button opens ACClassificationSelector modally and stores the
 * result in Classification, which raises ClassificationChanged.
 */
using ArchiCAD.Base;
using ArchiCAD.Resources;
using Eto.Forms;
using Eto.Drawing;


namespace ArchiCAD.Dialogs
{
	class SystemCustomCheckCell : CustomCell
	{
		protected override Control OnCreateCell(CellEventArgs args)
		{
			var control = new CheckBox();
			control.CheckedBinding.BindDataContext((SystemPOCO m) => m.SystemCheck);
			return control;
		}
	}

	class SystemCustomButtonCell : CustomCell
	{
		protected override Control OnCreateCell(CellEventArgs args)
		{
			var control = new Button();
			control.Visible = false;
			control.Size = new Eto.Drawing.Size(19, 19);
			control.Image = AC_Utility.Image.ToEto(ArchiCAD.Resources.ImageResources.RightArrowIcon);
			control.ImagePosition = ButtonImagePosition.Overlay;
			control.Click += (sender, eventArgs) =>
			{
				// Uses the row item from the args given when the cell was created.
				var system = args.Item as SystemPOCO;
				var classificationSelector = new ACClassificationSelector(system.System.Classifications, system.Classification);
				// A false result, from Escape, leaves the row's classification unchanged.
				if (classificationSelector.ShowModal(system.Parent))
				{
					system.Classification = classificationSelector.SelectedClassification;
				}
			};
			return control;
		}

		protected override void OnConfigureCell(CellEventArgs args, Control control)
		{
			var button = (Eto.Forms.Button)control;
			var item = args.Item as SystemPOCO;
			// Recomputed each time the cell is configured, so the button hides when the row is
			// deselected or unchecked.
			button.Visible = args.CellState.HasFlag(CellStates.Selected) && item.SystemCheck;
		}
	}
}
