/*
 * Supplies a Grasshopper parameter that holds an ARCHICAD layer, chosen by clicking the parameter.
 * Clicking fetches every layer attribute through the shared attribute manager singleton, filters
 * the reply to layer objects and hands them to a layer selector dialog. When the dialog returns
 * anything but Cancel, the selected layer replaces whatever the parameter stored before and the
 * solution is recomputed.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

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
using ArchiCAD.Base;
using ArchiCAD.Dialogs;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_Layer : AC_Attr<Types.AC_Layer>
    {
        protected override Bitmap Icon => ImageResources.Param_Layer;

        public override Guid ComponentGuid => new Guid("{65B2AC02-DB7B-4622-9EF6-C0FDC3D59AD8}");

        public AC_Layer() : base(Resources.Resources.AC_Layer_PersistentParam_Name,
            Resources.Resources.AC_Layer_PersistentParam_Nickname,
            Resources.Resources.AC_Layer_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
        }

        protected override string HtmlHelp_Source()
        {
            // The help page is a title, a description and three neutral remarks, all read from the
            // resource table.
            GH_HtmlFormatter gh = new GH_HtmlFormatter(this)
                { Title = Resources.Resources.AC_Layer_PersistentParam_Html_Title, Description = Resources.Resources.AC_Layer_PersistentParam_Html_Description };
            gh.AddRemark(Resources.Resources.AC_Layer_PersistentParam_Html_Remark1, GH_HtmlFormatterPalette.Neutral);
            gh.AddRemark(Resources.Resources.AC_Layer_PersistentParam_Html_Remark2, GH_HtmlFormatterPalette.Neutral);
            gh.AddRemark(Resources.Resources.AC_Layer_PersistentParam_Html_Remark3, GH_HtmlFormatterPalette.Neutral);
            return gh.HtmlFormat();
        }

        protected override async void OnClick(Object sender, EventArgs eventArgs)
        {
            List<IAC_Attr> allLayers = await AC_AttributeManager.Instance.GetAttributesAsync(typeof(Base.AC_Layer));
            // OfType drops any returned item that is not a Base.AC_Layer, and a null list from the
            // manager stops the click before a dialog is shown.
            List<Base.AC_Layer> allAC_Layers = allLayers?.OfType<Base.AC_Layer>().ToList();
            if (allAC_Layers == null)
                return;

            var form = new AC_Layer_Selector(allAC_Layers);
            AC_Selector_Result result = await form.ShowAsync();
            if (result != AC_Selector_Result.Cancel)
            {
                // Calling Clear before Append leaves exactly one stored layer, so repeated picks
                // overwrite the old one instead of piling up.
                PersistentData.Clear();
                PersistentData.Append(new Types.AC_Layer(form.Selected));
                ExpireSolution(true);
            }
        }


    }
}
