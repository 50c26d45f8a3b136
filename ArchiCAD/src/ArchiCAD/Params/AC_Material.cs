/*
 * Specializes the shared attribute parameter for surface materials. It sets the icon, the type
 * GUID, localized names and help, the invalid-value message, and the canvas attributes. Syncing
 * with ArchiCAD and file I/O are inherited.
 */
using System;
using System.Drawing;
using GH_IO.Serialization;
using ArchiCAD.Resources;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;

namespace ArchiCAD.Params
{
    public sealed class AC_Material : AC_Attr<Types.AC_Material>
    {
        // =====================================================================
        protected override Bitmap Icon
        {
            // The surface icon is used for this material parameter.
            get { return ImageResources.Input_Param_Surface; }
        }

        /// <summary>
        /// Saved documents reference this parameter type by this GUID, so altering it orphans
        /// existing instances.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{1348478C-DFBB-4C6B-80A3-E13F954545CB}");
        // =====================================================================
        public AC_Material() : base(
            name: Resources.Resources.AC_Material_Param_Name,
            nickname: Resources.Resources.AC_Material_Param_NickName,
            description: Resources.Resources.AC_Material_Param_Description,
            category: Resources.Resources.AC_ARCHICAD,
            subcategory: Resources.Resources.AC_Input,
            access: GH_ParamAccess.item)
        {
            // Shown by the base class when the held surface attribute is no longer valid in
            // ArchiCAD.
            InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Surface;
        }
        // =====================================================================
        protected override string HtmlHelp_Source()
        {
            // Help text comes from localized title, description and remark resources.
            var html = new Grasshopper.GUI.HTML.GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.AC_Material_Param_Html_Title,
                Description = Resources.Resources.AC_Material_Param_Html_Description
            };

            html.AddRemark(Resources.Resources.AC_Material_Param_Html_Remark, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Info, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Neutral);
            return html.HtmlFormat();
        }
        // =====================================================================
        public override void CreateAttributes()
        {
            // Uses material-specific canvas attributes in place of the default ones.
            m_attributes = new Attributes.AC_Material(this);
        }
    }
}
