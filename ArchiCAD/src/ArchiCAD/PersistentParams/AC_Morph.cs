/*
 * Declares a sealed Grasshopper persistent parameter that carries ArchiCAD.Types.AC_Morph values.
 * Its properties give the icon, a fixed id and the AC_Elem_Type tag. The constructor passes
 * resource strings to the AC_Elem base. The remaining overrides build the help page and the two
 * context-menu entries, whose clicks are routed to handlers inherited from the base.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.GUI.HTML;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_Morph : AC_Elem<ArchiCAD.Types.AC_Morph>
    {
        protected override Bitmap Icon
        {
            get { return ImageResources.AC_Morph_PersistentParam_Icon; }
        }

        /// <summary>
        /// Grasshopper matches saved documents to parameter types by this id, so it must stay
        /// unchanged and must differ from every other parameter's id.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{AB0AB654-D192-4E60-98B2-24C0465E5127}"); }
        }

        public override AC_Elem_Type ParamType
        {
            get { return AC_Elem_Type.Morph; }
        }

        /// <summary>
        /// All five strings come from resources. The last two are the same ones most parameters in
        /// this folder pass.
        /// </summary>
        public AC_Morph() : base(Resources.Resources.AC_Morph_PersistentParam_Name, Resources.Resources.AC_Morph_PersistentParam_NickName,
                                 Resources.Resources.AC_Morph_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters) { }

        /// <summary>
        /// Lays out the page as title, then description, then the remarks in call order. Every
        /// remark uses the same black and red palette pair.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter html = new GH_HtmlFormatter(this);

            html.Title = Resources.Resources.AC_Morph_PersistentParam_Html_Title;
            html.Description = Resources.Resources.AC_Morph_PersistentParam_Html_Description;

            html.AddRemark(Resources.Resources.AC_Morph_PersistentParam_Html_Remark1, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
            html.AddRemark(Resources.Resources.AC_Morph_PersistentParam_Html_Remark2, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);

            return html.HtmlFormat();
        }

        /// <summary>
        /// The entry has resource text and no image, and clicking it runs the inherited plural
        /// prompt handler.
        /// </summary>
        protected override ToolStripMenuItem Menu_CustomMultiValueItem()
        {
            return new ToolStripMenuItem(Resources.Resources.AC_Morph_PersistentParam_Set_Multiple, null, PromptPluralHandler);
        }

        protected override ToolStripMenuItem Menu_CustomSingleValueItem()
        {
            return new ToolStripMenuItem(Resources.Resources.AC_Morph_PersistentParam_Set_One, null, PromptSingularHandler);
        }
    }
}
