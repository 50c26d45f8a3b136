/*
 * Defines the Grasshopper persistent parameter for ArchiCAD line types, with the same
 * click-to-pick flow as the composite and profile parameters. It fetches line types from
 * AC_AttributeManager, shows a selector, and on any result other than Cancel stores the single
 * chosen line type and expires the solution. Unlike those two, it opens the dialog with no
 * preselection.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.Linq;

using Grasshopper.Kernel;

using ArchiCAD.Base;
using ArchiCAD.Types;
using ArchiCAD.Dialogs;

using Rhino.Display;
using Grasshopper.GUI.HTML;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_LineType : AC_Attr<ArchiCAD.Types.AC_LineType>
    {
        #region override defaults
        protected override Bitmap Icon => Resources.ImageResources.Param_LineType;
        /// <summary>
        /// Grasshopper matches saved definitions to this parameter by this fixed GUID, so it must
        /// stay unchanged.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{D78C5F8A-47CF-40EA-842B-7BB85E250409}");
        #endregion

        public AC_LineType()
            : base(Resources.Resources.AC_LineType_PersistentParam_Name,
                 Resources.Resources.AC_LineType_PersistentParam_Nickname,
                 Resources.Resources.AC_LineType_PersistentParam_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Parameters)
        {
            // Detaches any input sources from the parameter as soon as it is constructed.
            RemoveAllSources();
        }

        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter html = new GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.AC_LineType_PersistentParam_Html_Title,
                Description = Resources.Resources.AC_LineType_PersistentParam_Html_Description
            };
            html.AddRemark(Resources.Resources.AC_LineType_PersistentParam_Html_Remark1);
            html.AddRemark(Resources.Resources.AC_LineType_PersistentParam_Html_Remark2);
            html.AddRemark(Resources.Resources.AC_LineType_PersistentParam_Html_Remark3);
            return html.HtmlFormat();
        }

        protected override async void OnClick(object sender, EventArgs eventArgs)
        {
            // A null result means no dialog is shown and stored data stays as it is.
            var result = await AC_AttributeManager.Instance.GetAttributesAsync(typeof(ArchiCAD.Base.AC_LineType));
            if (result != null)
            {
                // Null is passed as the current selection, so stored data is never used to
                // preselect a line type.
                AC_LineType_Selector dialog = new AC_LineType_Selector(result.OfType<ArchiCAD.Base.AC_LineType>().ToList(), null);
                var dr = await dialog.ShowAsync();
                if (dr != AC_Selector_Result.Cancel)
                {
                    // Clearing before appending keeps exactly one line type stored, and
                    // ExpireSolution(true) triggers a recompute.
                    PersistentData.Clear();
                    PersistentData.Append(new ArchiCAD.Types.AC_LineType(dialog.Selected));

                    ExpireSolution(true);
                }
            }
        }
    }
}
