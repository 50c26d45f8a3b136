/*
 * Binds the shared attribute parameter behaviour to the building material attribute type. It
 * supplies the icon, the type GUID, localized names and help text, the message for an invalid
 * value, and its own canvas attributes. The behaviour that syncs with ArchiCAD is inherited
 * unchanged.
 */
using System;
using System.Drawing;
using GH_IO.Serialization;
using ArchiCAD.Resources;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;

namespace ArchiCAD.Params
{
    public sealed class AC_BuildingMaterial : AC_Attr<Types.AC_BuildingMaterial>
    {
        // =====================================================================
        protected override Bitmap Icon
        {
            get { return ImageResources.Input_Param_BMaterial; }
        }

        /// <summary>
        /// Grasshopper identifies this parameter type in saved documents by this GUID, so changing
        /// it breaks loading of existing files.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{008B5669-82C0-4020-BC64-0CF6B02DC9FC}");
        // =====================================================================
        public AC_BuildingMaterial() : base(
            name: Resources.Resources.AC_BuildingMat_Param_Name,
            nickname: Resources.Resources.AC_BuildingMat_Param_NickName,
            description: Resources.Resources.AC_BuildingMat_Param_Description,
            category: Resources.Resources.AC_ARCHICAD,
            subcategory: Resources.Resources.AC_Input,
            access: GH_ParamAccess.item)
        {
            // Read by the base class when a held building material is not valid in ArchiCAD.
            InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Building_Material;
        }
        // =====================================================================
        protected override string HtmlHelp_Source()
        {
            // Builds the help page from localized title and description resources, plus an info
            // remark.
            var html = new Grasshopper.GUI.HTML.GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.AC_BuildingMat_Param_Html_Title,
                Description = Resources.Resources.AC_BuildingMat_Param_Html_Description
            };

            html.AddRemark(Resources.Resources.AC_BuildingMat_Param_Html_Remark, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Info, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Neutral);
            return html.HtmlFormat();
        }
        // =====================================================================
        public override void CreateAttributes()
        {
            // Replaces the default canvas attributes with the building material specific ones.
            m_attributes = new Attributes.AC_BuildingMaterial(this);
        }
    }
}
