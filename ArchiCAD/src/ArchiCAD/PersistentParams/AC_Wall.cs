/*
 * Declares a sealed Grasshopper persistent parameter that carries ArchiCAD.Types.AC_Wall values.
 * It supplies the icon, a fixed id and the Wall type tag. It builds the help page and the two
 * context-menu entries that call the inherited prompt handlers. Its constructor passes a different
 * final resource string from most parameters in this folder.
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
    public sealed class AC_Wall : AC_Elem<ArchiCAD.Types.AC_Wall>
    {
        protected override Bitmap Icon
        {
            get { return ImageResources.AC_Wall_PersistentParam_Icon; }
        }

        /// <summary>
        /// Saved documents match this parameter type by this id, so it must not be changed or
        /// shared with another parameter.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{79CA1F0A-4A7D-410D-99E1-C52F8CEFFDDC}"); }
        }

        public override AC_Elem_Type ParamType
        {
            get { return AC_Elem_Type.Wall; }
        }

        /// <summary>
        /// The last argument is
        /// AC_WallPersistentGeometryParam_AC_WallPersistentGeometryParam_Parameters instead of the
        /// AC_Parameters string passed by the sibling parameters. Whatever that resource holds
        /// takes its place.
        /// </summary>
        public AC_Wall() : base(Resources.Resources.AC_Wall_PersistentParam_Name, Resources.Resources.AC_Wall_PersistentParam_NickName,
                                 Resources.Resources.AC_Wall_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_WallPersistentGeometryParam_AC_WallPersistentGeometryParam_Parameters) { }

        /// <summary>
        /// The page shows the title, the description and two remarks in call order, sharing one
        /// black and red palette pair.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter html = new GH_HtmlFormatter(this);

            html.Title = Resources.Resources.AC_Wall_PersistentParam_Html_Title;
            html.Description = Resources.Resources.AC_Wall_PersistentParam_Html_Description;

            html.AddRemark(Resources.Resources.AC_Wall_PersistentParam_Html_Remark1, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
            html.AddRemark(Resources.Resources.AC_Wall_PersistentParam_Html_Remark2, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);

            return html.HtmlFormat();
        }

        /// <summary>
        /// Resource text, no image, and the click runs the inherited plural prompt handler.
        /// </summary>
        protected override ToolStripMenuItem Menu_CustomMultiValueItem()
        {
            return new ToolStripMenuItem(Resources.Resources.AC_Wall_PersistentParam_Set_Multiple, null, PromptPluralHandler);
        }

        protected override ToolStripMenuItem Menu_CustomSingleValueItem()
        {
            return new ToolStripMenuItem(Resources.Resources.AC_Wall_PersistentParam_Set_One, null, PromptSingularHandler);
        }
    }
}
