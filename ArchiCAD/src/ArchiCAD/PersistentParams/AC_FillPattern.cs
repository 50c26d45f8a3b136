/*
 * Supplies a Grasshopper parameter that holds an ARCHICAD fill pattern, which the user sets by
 * clicking the parameter. The click asks the shared attribute manager for all fill pattern
 * attributes and lists them in a selector dialog. Unless the dialog is cancelled, the picked
 * pattern becomes the parameter's only persistent value and the solution is expired. The icon,
 * labels and help page all come from resource files.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using ArchiCAD.Base;
using ArchiCAD.Communication;
using ArchiCAD.Dialogs;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Newtonsoft.Json;
using Rhino.Geometry;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_FillPattern : AC_Attr<Types.AC_FillPattern>
    {
        protected override Bitmap Icon => ImageResources.Param_FillPattern;

        /// <summary>
        /// This GUID ties saved Grasshopper definitions to this parameter, so it must stay fixed.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{994490C7-26AE-4275-9116-7DBA1814AA79}");

        public AC_FillPattern() : base(Resources.Resources.AC_FillPattern_PersistentParam_Name,
            Resources.Resources.AC_FillPattern_PersistentParam_Nickname,
            Resources.Resources.AC_FillPattern_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
        }

        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter gh = new GH_HtmlFormatter(this)
                { Title = Resources.Resources.AC_FillPattern_PersistentParam_Html_Title, Description = Resources.Resources.AC_FillPattern_PersistentParam_Html_Description };
            gh.AddRemark(Resources.Resources.AC_FillPattern_PersistentParam_Html_Remark1, GH_HtmlFormatterPalette.Neutral);
            gh.AddRemark(Resources.Resources.AC_FillPattern_PersistentParam_Html_Remark2, GH_HtmlFormatterPalette.Neutral);
            gh.AddRemark(Resources.Resources.AC_FillPattern_PersistentParam_Html_Remark3, GH_HtmlFormatterPalette.Neutral);
            return gh.HtmlFormat();
        }

        protected override async void OnClick(Object sender, EventArgs eventArgs)
        {
            List<IAC_Attr> allPens = await AC_AttributeManager.Instance.GetAttributesAsync(typeof(Base.AC_FillPattern));
            // The ?. turns a null reply from the manager into null here, which ends the click with
            // no dialog. An empty reply is not null, so the dialog still opens with nothing to
            // pick.
            List<Base.AC_FillPattern> allFillPatterns = allPens?.OfType<Base.AC_FillPattern>().ToList();
            if (allFillPatterns == null)
                return;

            var form = new AC_FillPattern_Selector(allFillPatterns);
            AC_Selector_Result result = await form.ShowAsync();
            // Any result other than Cancel counts as a choice, and form.Selected is read only on
            // that path.
            if (result != AC_Selector_Result.Cancel)
            {
                PersistentData.Clear();
                PersistentData.Append(new Types.AC_FillPattern(form.Selected));
                ExpireSolution(true);
            }
        }
            
    }
}
