/*
 * Defines the Grasshopper persistent parameter for ArchiCAD composite attributes. Clicking it
 * fetches composites from AC_AttributeManager, preselects the stored composite, and opens a
 * selector dialog. Any result other than Cancel replaces the stored data with the chosen composite
 * and expires the solution. Names, icon and help text come from resources.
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
using Rhino.Geometry;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_Composite : AC_Attr<ArchiCAD.Types.AC_Composite>
    {
        #region override defaults
        protected override Bitmap Icon => Resources.ImageResources.Param_Composite;
        /// <summary>
        /// Grasshopper matches saved definitions to this parameter by this fixed GUID, so it must
        /// stay unchanged.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{88116956-A450-4A05-B22E-CEB58B02A7E3}");
        #endregion

        public AC_Composite()
            : base(Resources.Resources.AC_Composite_PersistentParam_Name,
                 Resources.Resources.AC_Composite_Param_Nickname,
                 Resources.Resources.AC_Composite_PersistentParam_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Parameters)
        {
        }

        protected override string HtmlHelp_Source()
        {
            // Builds the help page: title and description first, then the three remarks in the
            // order they are added.
            GH_HtmlFormatter html = new GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.AC_Composite_PersistentParam_Html_Title,
                Description = Resources.Resources.AC_Composite_PersistentParam_Html_Description
            };
            html.AddRemark(Resources.Resources.AC_Composite_PersistentParam_Html_Remark1);
            html.AddRemark(Resources.Resources.AC_Composite_PersistentParam_Html_Remark2);
            html.AddRemark(Resources.Resources.AC_Composite_PersistentParam_Html_Remark3);
            return html.HtmlFormat();
        }

        protected override async void OnClick(object sender, EventArgs eventArgs)
        {
            // A null result skips the dialog entirely and leaves stored data untouched.
            var result = await AC_AttributeManager.Instance.GetAttributesAsync(typeof(ArchiCAD.Base.AC_Composite));
            if (result != null)
            {
                ArchiCAD.Base.AC_Composite selectedData = null;

                // Each valid item overwrites selectedData, so with two valid composites stored the
                // second is preselected. A valid item whose emitted attribute is not a composite
                // sets it back to null through the as-cast.
                foreach (var Composite in PersistentData)
                {
                    if (Composite != null && Composite.IsAcValid)
                        selectedData = Composite.EmitAcAttribute() as ArchiCAD.Base.AC_Composite;
                }


                // Only composite attributes from the fetched set reach the dialog, and the
                // preselection may be null.
                AC_Composite_Selector dialog = new AC_Composite_Selector(result.OfType<ArchiCAD.Base.AC_Composite>().ToList(), selectedData);
                var dr = await dialog.ShowAsync();
                if (dr != AC_Selector_Result.Cancel)
                {
                    // Clearing before appending leaves exactly one composite stored, and
                    // ExpireSolution(true) makes Grasshopper recompute.
                    PersistentData.Clear();
                    PersistentData.Append(new ArchiCAD.Types.AC_Composite(dialog.Selected));

                    ExpireSolution(true);
                }
            }
        }
    }
}
