/*
 * Builds the check box for each grid row bound to a PropertyPOCO. It binds the box's checked,
 * enabled and visible states two-way to the row, so a tick updates the row's own flag. Group
 * heading rows hide the box.
 */
using Grasshopper.Kernel;
using Eto.Forms;

namespace ArchiCAD.Dialogs
{
    class PropertyCustomCheckCell : Eto.Forms.CustomCell
    {
        public PropertyCustomCheckCell() : base() { }

        protected override Eto.Forms.Control OnCreateCell(Eto.Forms.CellEventArgs args)
        {
            var checkBox = new Eto.Forms.CheckBox();
            checkBox.CheckedBinding.BindDataContext((PropertyPOCO m) => m.PropertyCheck, Eto.Forms.DualBindingMode.TwoWay);
            checkBox.BindDataContext(c => c.Enabled, (PropertyPOCO m) => m.Enabled, Eto.Forms.DualBindingMode.TwoWay);
            // Visible is the inverse of Group, so heading rows show no box.
            checkBox.BindDataContext(c => c.Visible, (PropertyPOCO m) => !m.Group, Eto.Forms.DualBindingMode.TwoWay);
            return checkBox;
        }
    }
}
