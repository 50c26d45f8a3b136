/*
 * Declares a sealed Grasshopper persistent parameter that carries ArchiCAD.Types.AC_Zone values.
 * It gives the icon, a fixed id and the Zone type tag, and it passes resource strings to the
 * AC_Elem constructor. The help-page and menu overrides add two context-menu entries that call
 * handlers inherited from the base.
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
    public sealed class AC_Zone : AC_Elem<ArchiCAD.Types.AC_Zone>
    {
        protected override Bitmap Icon
        {
            get { return ImageResources.ZoneParam; }
        }

        /// <summary>
        /// Saved documents locate this parameter type by this id, so it must keep this value and
        /// not appear on any other parameter.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{8C28438D-C379-4B5B-9440-2FA639E1E145}"); }
        }

        public override AC_Elem_Type ParamType
        {
            get { return AC_Elem_Type.Zone; }
        }

        public AC_Zone() : base(Resources.Resources.AC_Zone_PersistentParam_Name, Resources.Resources.AC_Zone_PersistentParam_NickName,
                                    Resources.Resources.AC_Zone_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters) { }

        /// <summary>
        /// Two remarks follow the title and description in call order, each drawn with the same
        /// black and red palette pair.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter html = new GH_HtmlFormatter(this);

            html.Title = Resources.Resources.AC_Zone_PersistentParam_Html_Title;
            html.Description = Resources.Resources.AC_Zone_PersistentParam_Html_Description;

            html.AddRemark(Resources.Resources.AC_Zone_PersistentParam_Html_Remark1, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
            html.AddRemark(Resources.Resources.AC_Zone_PersistentParam_Html_Remark2, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);

            return html.HtmlFormat();
        }

        /// <summary>
        /// Resource text, no image, and the plural prompt handler from the base handles the click.
        /// </summary>
        protected override ToolStripMenuItem Menu_CustomMultiValueItem()
        {
            return new ToolStripMenuItem(Resources.Resources.AC_Zone_PersistentParam_Set_Multiple, null, PromptPluralHandler);
        }

        protected override ToolStripMenuItem Menu_CustomSingleValueItem()
        {
            return new ToolStripMenuItem(Resources.Resources.AC_Zone_PersistentParam_Set_One, null, PromptSingularHandler);
        }
    }
}
