/*
 * Declares a sealed Grasshopper persistent parameter that carries ArchiCAD.Types.AC_Polyline
 * values. Properties supply its icon, a fixed id and the Polyline type tag. The constructor
 * forwards resource strings to the AC_Elem base. The overrides produce a help page with four
 * remarks and two context-menu entries that call the inherited prompt handlers.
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

    public sealed class AC_Polyline : AC_Elem<ArchiCAD.Types.AC_Polyline>
    {
        protected override Bitmap Icon
        {
            get { return ImageResources.AC_Polyline_PersistentParam_Icon; }
        }

        /// <summary>
        /// Grasshopper recreates this parameter from saved documents by this id, so it must stay
        /// fixed and unique among parameters.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{AB3FC418-5145-430A-AA6C-E9B1013789B8}"); }
        }

        public override AC_Elem_Type ParamType
        {
            get { return AC_Elem_Type.Polyline; }
        }

        /// <summary>
        /// The first argument is AC_Polyline_ToString__2D_Curve rather than a PersistentParam_Name
        /// resource, so the parameter's name is whatever that resource holds. The last two
        /// arguments are the shared ones.
        /// </summary>
        public AC_Polyline() : base(Resources.Resources.AC_Polyline_ToString__2D_Curve, Resources.Resources.AC_Polyline_PersistentParam_NickName,
                                    Resources.Resources.AC_Polyline_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters) { }

        /// <summary>
        /// This page has four remarks where most siblings have two. They are shown in call order,
        /// each with the same black and red palette pair.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter html = new GH_HtmlFormatter(this);

            html.Title = Resources.Resources.AC_Polyline_PersistentParam_Html_Title;
            html.Description = Resources.Resources.AC_Polyline_PersistentParam_Html_Description;

            html.AddRemark(Resources.Resources.AC_Polyline_PersistentParam_Html_Remark1, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
            html.AddRemark(Resources.Resources.AC_Polyline_PersistentParam_Html_Remark2, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
            html.AddRemark(Resources.Resources.AC_Polyline_PersistentParam_Html_Remark3, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
            html.AddRemark(Resources.Resources.AC_Polyline_PersistentParam_Html_Remark4, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);

            return html.HtmlFormat();
        }

        /// <summary>
        /// These menu texts use the Menu_GetMultiple and Menu_GetSingle resources, not the Set_
        /// resources most siblings use. The clicks still reach the inherited plural and singular
        /// handlers.
        /// </summary>
        protected override ToolStripMenuItem Menu_CustomMultiValueItem()
        {
            return new ToolStripMenuItem(Resources.Resources.AC_Polyline_PersistentParam_Menu_GetMultiple, null, PromptPluralHandler);
        }

        protected override ToolStripMenuItem Menu_CustomSingleValueItem()
        {
            return new ToolStripMenuItem(Resources.Resources.AC_Polyline_PersistentParam_Menu_GetSingle, null, PromptSingularHandler);
        }
    }
}
