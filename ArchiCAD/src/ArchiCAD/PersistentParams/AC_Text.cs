/*
 * Declares a sealed Grasshopper persistent parameter for ArchiCAD.Types.AC_Text values. Besides
 * the icon, fixed id and Text type tag, it overrides Exposure, so its placement on the toolbar is
 * set here instead of inherited. The constructor passes resource strings to the AC_Elem base. The
 * overrides build the help page and two context-menu entries wired to the inherited prompt
 * handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_Text : AC_Elem<ArchiCAD.Types.AC_Text>
    {
        protected override Bitmap Icon
        {
            get { return ImageResources.AC_Text_PersistentParam_Icon; }
        }

        /// <summary>
        /// Grasshopper uses this id to recreate the parameter from saved documents, so it must stay
        /// fixed and unique.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{18812797-6892-40CB-AC44-D89C4369429D}"); }
        }

        /// <summary>
        /// Within this file set, only this parameter sets Exposure. GH_Exposure.primary puts it in
        /// the first section of its toolbar panel.
        /// </summary>
        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }

        public override AC_Elem_Type ParamType
        {
            get { return AC_Elem_Type.Text; }
        }

        public AC_Text() : base(Resources.Resources.AC_Text_PersistentParam_Name, Resources.Resources.AC_Text_PersistentParam_NickName,
                                    Resources.Resources.AC_Text_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters) { }

        /// <summary>
        /// Title and description are followed by two remarks in call order, each with the same
        /// black and red palette pair.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter html = new GH_HtmlFormatter(this);

            html.Title = Resources.Resources.AC_Text_PersistentParam_Html_Title;
            html.Description = Resources.Resources.AC_Text_PersistentParam_Html_Description;

            html.AddRemark(Resources.Resources.AC_Text_PersistentParam_Html_Remark1, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
            html.AddRemark(Resources.Resources.AC_Text_PersistentParam_Html_Remark2, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);

            return html.HtmlFormat();
        }

        /// <summary>
        /// Text comes from the Menu_ resources, there is no image, and the click goes to the
        /// inherited plural prompt handler.
        /// </summary>
        protected override ToolStripMenuItem Menu_CustomMultiValueItem()
        {
            return new ToolStripMenuItem(Resources.Resources.AC_Text_PersistentParam_Menu_GetMultiple, null, PromptPluralHandler);
        }

        protected override ToolStripMenuItem Menu_CustomSingleValueItem()
        {
            return new ToolStripMenuItem(Resources.Resources.AC_Text_PersistentParam_Menu_GetSingle, null, PromptSingularHandler);
        }
    }
}
