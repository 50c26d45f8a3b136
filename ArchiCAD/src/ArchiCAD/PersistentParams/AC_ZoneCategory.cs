/*
 * Supplies a Grasshopper parameter that holds an ARCHICAD zone category, set through a selector
 * dialog. On click it loads every zone category attribute from the shared attribute manager, keeps
 * only objects of the base zone category type and shows them in the selector. Unless the user
 * cancels, the chosen category becomes the parameter's only persistent item and the solution is
 * expired with recompute. The name, nickname, description and help text all come from resource
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ArchiCAD.Base;
using ArchiCAD.Dialogs;

using ArchiCAD.Communication;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Newtonsoft.Json;
using Rhino.Geometry;
using System.Net.Http;
using System.Linq;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_ZoneCategory : AC_Attr<Types.AC_ZoneCategory>
    {
        protected override Bitmap Icon => ImageResources.ZoneParam;

        public override Guid ComponentGuid => new Guid("{AA59CF26-4779-4400-B3E5-C496742DDF54}");

        public AC_ZoneCategory() : base(Resources.Resources.AC_ZoneCategory_PersistentParam_Name,
            Resources.Resources.AC_ZoneCategory_PersistentParam_Nickname,
            Resources.Resources.AC_ZoneCategory_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
        }

        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter gh = new GH_HtmlFormatter(this)
                { Title = Resources.Resources.AC_ZoneCategory_PersistentParam_Html_Title, Description = Resources.Resources.AC_ZoneCategory_PersistentParam_Html_Description };
            gh.AddRemark(Resources.Resources.AC_ZoneCategory_PersistentParam_Html_Remark1, GH_HtmlFormatterPalette.Neutral);
            gh.AddRemark(Resources.Resources.AC_ZoneCategory_PersistentParam_Html_Remark2, GH_HtmlFormatterPalette.Neutral);
            gh.AddRemark(Resources.Resources.AC_ZoneCategory_PersistentParam_Html_Remark3, GH_HtmlFormatterPalette.Neutral);
            return gh.HtmlFormat();
        }

        protected override async void OnClick(Object sender, EventArgs eventArgs)
        {
            List<IAC_Attr> allZoneCategories = await AC_AttributeManager.Instance.GetAttributesAsync(typeof(Base.AC_ZoneCategory));
            // A null answer from the manager passes through ?. and ends the handler without
            // opening a dialog.
            List<Base.AC_ZoneCategory> allAC_ZoneCategories = allZoneCategories?.OfType<Base.AC_ZoneCategory>().ToList();
            if (allAC_ZoneCategories == null)
                return;

            var form = new AC_ZoneCategory_Selector(allAC_ZoneCategories);
            AC_Selector_Result result = await form.ShowAsync();
            // Every result except Cancel counts as a confirmed pick, and only then is the
            // previously stored category discarded.
            if (result != AC_Selector_Result.Cancel)
            {
                PersistentData.Clear();
                PersistentData.Append(new Types.AC_ZoneCategory(form.Selected));
                // Expiring with true reruns the solution so components fed by this parameter
                // receive the new category.
                ExpireSolution(true);
            }
        }

  
    }
}
