/*
 * Declares a sealed Grasshopper persistent parameter that carries ArchiCAD.Types.AC_Spline values.
 * Its properties give the icon, a fixed id and the Spline type tag. The constructor forwards
 * resource strings to AC_Elem. The help page carries three remarks, and two context-menu entries
 * call the prompt handlers inherited from the base.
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

    public sealed class AC_Spline : AC_Elem<ArchiCAD.Types.AC_Spline>
    {
        protected override Bitmap Icon
        {
            get { return ImageResources.AC_Spline_PersistentParam_Icon; }
        }

        /// <summary>
        /// Saved files refer to this parameter type by this id, so altering it or giving another
        /// parameter the same id breaks loading.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{0866A760-6687-4801-A8D0-EE72AE86D990}"); }
        }

        public override AC_Elem_Type ParamType
        {
            get { return AC_Elem_Type.Spline; }
        }

        public AC_Spline() : base(Resources.Resources.AC_Spline_PersistentParam_Name, Resources.Resources.AC_Spline_PersistentParam_NickName,
                                    Resources.Resources.AC_Spline_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters) { }

        /// <summary>
        /// Three remarks follow the title and description in call order, all with the same black
        /// and red palette pair.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter html = new GH_HtmlFormatter(this);

            html.Title = Resources.Resources.AC_Spline_PersistentParam_Html_Title;
            html.Description = Resources.Resources.AC_Spline_PersistentParam_Html_Description;

            html.AddRemark(Resources.Resources.AC_Spline_PersistentParam_Html_Remark1, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
            html.AddRemark(Resources.Resources.AC_Spline_PersistentParam_Html_Remark2, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
            html.AddRemark(Resources.Resources.AC_Spline_PersistentParam_Html_Remark3, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);

            return html.HtmlFormat();
        }

        /// <summary>
        /// These menu entries use the Menu_GetMultiple and Menu_GetSingle resources for their text.
        /// They have no image, and their clicks go to the inherited plural and singular handlers.
        /// </summary>
        protected override ToolStripMenuItem Menu_CustomMultiValueItem()
        {
            return new ToolStripMenuItem(Resources.Resources.AC_Spline_PersistentParam_Menu_GetMultiple, null, PromptPluralHandler);
        }

        protected override ToolStripMenuItem Menu_CustomSingleValueItem()
        {
            return new ToolStripMenuItem(Resources.Resources.AC_Spline_PersistentParam_Menu_GetSingle, null, PromptSingularHandler);
        }
    }
}
