/*
 * Builds the check box shown in each grid row bound to a LibpartParamPOCO, so ticking it writes
 * straight through to the parameter's IsChecked flag.
 */
using Grasshopper.Kernel;
using Eto.Forms;

namespace ArchiCAD.Dialogs
{
    class LibpartParamCustomCheckCell : Eto.Forms.CustomCell
    {
        public LibpartParamCustomCheckCell() : base() { }

        protected override Eto.Forms.Control OnCreateCell(Eto.Forms.CellEventArgs args)
        {
            var checkBox = new Eto.Forms.CheckBox();
            checkBox.CheckedBinding.BindDataContext((LibpartParamPOCO m) => m.LibraryParamCheck, Eto.Forms.DualBindingMode.TwoWay);
            // Group-item rows are headings, not parameters, so their check box is hidden.
            checkBox.BindDataContext(c => c.Visible, (LibpartParamPOCO m) => !m.LibParam.IsGroupItem, Eto.Forms.DualBindingMode.TwoWay);
            return checkBox;
        }
    }
}
