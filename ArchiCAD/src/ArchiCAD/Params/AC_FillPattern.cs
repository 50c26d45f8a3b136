/*
 * Specializes the shared attribute parameter for fill patterns. It provides the icon, a fixed type
 * GUID, localized names and help, the invalid-value message, and the canvas attributes. Event
 * handling, validation and serialization come from the base class.
 */
using System;
using System.Drawing;
using GH_IO.Serialization;
using ArchiCAD.Resources;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;

namespace ArchiCAD.Params
{
    public sealed class AC_FillPattern : AC_Attr<Types.AC_FillPattern>
    {
        // =====================================================================
        protected override Bitmap Icon
        {
            get { return ImageResources.Input_Param_FillPattern; }
        }

        /// <summary>
        /// This GUID is how saved Grasshopper documents find this parameter type, so it must stay
        /// fixed.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{A1B46305-39D0-49AD-AD74-DB898B7EF710}");
        // =====================================================================
        public AC_FillPattern() : base(
            name: Resources.Resources.AC_FillPattern_Param_Name,
            nickname: Resources.Resources.AC_FillPattern_Param_NickName,
            description: Resources.Resources.AC_FillPattern_Param_Description,
            category: Resources.Resources.AC_ARCHICAD,
            subcategory: Resources.Resources.AC_Input,
            access: GH_ParamAccess.item)
        {
            // The base class shows this message when the held fill pattern is missing or invalid
            // in ArchiCAD.
            InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Fill_Pattern;
        }
        // =====================================================================
        protected override string HtmlHelp_Source()
        {
            // The help page is assembled from localized resources, with one info-styled remark.
            var html = new Grasshopper.GUI.HTML.GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.AC_FillPattern_Param_Html_Title,
                Description = Resources.Resources.AC_FillPattern_Param_Html_Description
            };

            html.AddRemark(Resources.Resources.AC_FillPattern_Param_Html_Remark, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Info, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Neutral);
            return html.HtmlFormat();
        }
        // =====================================================================
        public override void CreateAttributes()
        {
            // Canvas drawing for this parameter is handled by the fill pattern attributes class.
            m_attributes = new Attributes.AC_FillPattern(this);
        }
    }
}
