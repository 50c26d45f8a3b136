/*
 * Supplies a Grasshopper parameter that holds an ARCHICAD pen, which the user picks from a dialog.
 * The click handler awaits the pen list from the attribute manager, opens a pen selector over it
 * and awaits the dialog's result. A result other than Cancel wraps the selected pen in the
 * Grasshopper-side pen type and makes it the single persistent value. It then expires the solution
 * so downstream components rerun.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ArchiCAD.Dialogs;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Newtonsoft.Json;
using System.Net.Http;
using ArchiCAD.Communication;
using System.Linq;
using ArchiCAD.Base;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_Pen : AC_Attr<Types.AC_Pen>
    {
        protected override Bitmap Icon => ImageResources.Param_Pen;

        /// <summary>
        /// Grasshopper matches saved definitions to this parameter by this GUID, so it must not
        /// change once files use it.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{6A02ADFD-B585-4C73-A0B1-0856F7904824}");

        public AC_Pen() : base(Resources.Resources.AC_Pen_PersistentParam_Name,
            Resources.Resources.AC_Pen_PersistentParam_Nickname,
            Resources.Resources.AC_Pen_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
        }

        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter gh = new GH_HtmlFormatter(this)
                { Title = Resources.Resources.AC_Pen_PersistentParam_Html_Title, Description = Resources.Resources.AC_Pen_PersistentParam_Html_Description };
            gh.AddRemark(Resources.Resources.AC_Pen_PersistentParam_Html_Remark1, GH_HtmlFormatterPalette.Neutral);
            gh.AddRemark(Resources.Resources.AC_Pen_PersistentParam_Html_Remark2, GH_HtmlFormatterPalette.Neutral);
            gh.AddRemark(Resources.Resources.AC_Pen_PersistentParam_Html_Remark3, GH_HtmlFormatterPalette.Neutral);
            return gh.HtmlFormat();
        }

        protected override async void OnClick(Object sender, EventArgs eventArgs)
        {
            List<IAC_Attr> allPens = await AC_AttributeManager.Instance.GetAttributesAsync(typeof(Base.AC_Pen));
            List<Base.AC_Pen> allAC_Pens = allPens?.OfType<Base.AC_Pen>().ToList();
            // Only a null list from the manager is caught here; an empty list still opens the
            // selector.
            if (allAC_Pens == null)
                return;

            var form = new AC_Pen_Selector(allAC_Pens);
            AC_Selector_Result result = await form.ShowAsync();
            if (result != AC_Selector_Result.Cancel)
            {
                PersistentData.Clear();
                PersistentData.Append(new Types.AC_Pen(form.Selected));
                // Passing true asks Grasshopper to run a new solution right away instead of only
                // marking the data stale.
                ExpireSolution(true);
            }
        }
    }
}
