/*
 * Defines the Grasshopper persistent parameter for ArchiCAD profile attributes. A click fetches
 * profiles from AC_AttributeManager, preselects the stored profile, and shows a selector dialog.
 * Any result other than Cancel replaces the stored data with the chosen profile and expires the
 * solution. Input sources are detached at construction, and names, icon and help text come from
 * resources.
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
    public sealed class AC_Profile : AC_Attr<ArchiCAD.Types.AC_Profile>
    {
        #region override defaults
        protected override Bitmap Icon => Resources.ImageResources.Param_Profile4;
        /// <summary>
        /// Grasshopper matches saved definitions to this parameter by this fixed GUID, so it must
        /// stay unchanged.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{8A891FBF-FC7F-4A64-AB28-721A5B8B48C6}");
        #endregion

        public AC_Profile()
            : base(Resources.Resources.AC_Profile_PersistentParam_Name,
                 Resources.Resources.AC_Profile_PersistentParam_Nickname,
                 Resources.Resources.AC_Profile_PersistentParam_Description,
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
                Title = Resources.Resources.AC_Profile_PersistentParam_Html_Title,
                Description = Resources.Resources.AC_Profile_PersistentParam_Html_Description
            };
            html.AddRemark(Resources.Resources.AC_Profile_PersistentParam_Html_Remark1);
            html.AddRemark(Resources.Resources.AC_Profile_PersistentParam_Html_Remark2);
            html.AddRemark(Resources.Resources.AC_Profile_PersistentParam_Html_Remark3);
            return html.HtmlFormat();
        }

        protected override async void OnClick(object sender, EventArgs eventArgs)
        {
            var result = await AC_AttributeManager.Instance.GetAttributesAsync(typeof(ArchiCAD.Base.AC_Profile));
            // A null result skips the dialog and leaves the stored profile as it is.
            if (result != null)
            {
                ArchiCAD.Base.AC_Profile selectedData = null;

                // Each valid item overwrites selectedData, so the last valid one wins. A valid
                // item whose attribute is not a profile resets it to null through the as-cast.
                foreach (var profile in PersistentData)
                {
                    if (profile != null && profile.IsAcValid)
                        selectedData = profile.EmitAcAttribute() as ArchiCAD.Base.AC_Profile;
                }


                // Only profile attributes from the fetched set are offered, and the preselection
                // may be null.
                AC_Profile_Selector dialog = new AC_Profile_Selector(result.OfType<ArchiCAD.Base.AC_Profile>().ToList(), selectedData);
                var dr = await dialog.ShowAsync();
                if (dr != AC_Selector_Result.Cancel)
                {
                    // Clearing before appending leaves exactly one profile stored, and
                    // ExpireSolution(true) makes Grasshopper recompute downstream.
                    PersistentData.Clear();
                    PersistentData.Append(new ArchiCAD.Types.AC_Profile(dialog.Selected));

                    ExpireSolution(true);
                }
            }
        }
    }
}
