/*
 * Declares a sealed Grasshopper persistent parameter for ArchiCAD.Types.AC_Slab values. It
 * supplies the icon, a fixed id and the Slab type tag. It passes five resource strings to the
 * AC_Elem constructor. It overrides the help page and the two context-menu entries, whose clicks
 * go to the inherited prompt handlers.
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
    public sealed class AC_Slab : AC_Elem<ArchiCAD.Types.AC_Slab>
    {
        protected override Bitmap Icon
        {
            get { return ImageResources.AC_Slab_PersistentParam_Icon; }
        }

        /// <summary>
        /// Grasshopper restores this parameter from saved documents by this id, so it must remain
        /// unchanged and unique.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{49743F63-B7CD-4BDB-93C3-41F40605DA35}"); }
        }

        public override AC_Elem_Type ParamType
        {
            get { return AC_Elem_Type.Slab; }
        }

        public AC_Slab() : base(Resources.Resources.AC_Slab_PersistentParam_Name, Resources.Resources.AC_Slab_PersistentParam_NickName,
                                Resources.Resources.AC_Slab_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters) { }

        /// <summary>
        /// Builds the page in call order: title, description, then two remarks that share one black
        /// and red palette pair.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter html = new GH_HtmlFormatter(this);

            html.Title = Resources.Resources.AC_Slab_PersistentParam_Html_Title;
            html.Description = Resources.Resources.AC_Slab_PersistentParam_Html_Description;

            html.AddRemark(Resources.Resources.AC_Slab_PersistentParam_Html_Remark1, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
            html.AddRemark(Resources.Resources.AC_Slab_PersistentParam_Html_Remark2, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);

            return html.HtmlFormat();
        }

        /// <summary>
        /// No image is set, and a click on this entry runs the inherited plural prompt handler.
        /// </summary>
        protected override ToolStripMenuItem Menu_CustomMultiValueItem()
        {
            return new ToolStripMenuItem(Resources.Resources.AC_Slab_PersistentParam_Set_Multiple, null, PromptPluralHandler);
        }

        protected override ToolStripMenuItem Menu_CustomSingleValueItem()
        {
            return new ToolStripMenuItem(Resources.Resources.AC_Slab_PersistentParam_Set_One, null, PromptSingularHandler);
        }
    }
}
