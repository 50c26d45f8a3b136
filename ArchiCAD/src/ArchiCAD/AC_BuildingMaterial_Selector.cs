/*
 * Disposes the building material selector's designer components; on load it draws the preview for
 * the current selection, then repaints the icon grid and runs the base load.
 */
using System;


using Eto;
using Eto.Forms;
using Eto.Mac.Forms.Controls;
using Eto.Mac.Forms.Printing;

using Eto.Drawing;


using ArchiCAD.Base;

namespace ArchiCAD
{
    namespace Dialogs
    {
        public partial class AC_BuildingMaterial_Selector : AC_AttributeSelector<AC_BuildingMaterial>
        {
            protected override void Dispose(bool disposing)
            {
                // Components are released only on an explicit dispose, not during finalization.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }

                base.Dispose(disposing);
            }

            protected void OnLoad(object sender, EventArgs e)
            {
                CreatePreview(Selected);

                mIconGridView.Invalidate();

                base.OnLoad(sender, e);
            }
        }
    }
}
