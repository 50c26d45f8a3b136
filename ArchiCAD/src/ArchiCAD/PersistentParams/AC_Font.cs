/*
 * Grasshopper parameter holding a single font chosen from the font families installed on the
 * machine. The standard menu overrides are empty. The custom menu item runs
 * OnGetSingleValueMenuClick, which gathers the installed families, shows a FontPicker and stores
 * the choice. Prompt_Singular and Prompt_Plural both return cancel, so in this class the picker is
 * the way values reach PersistentData.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.Windows.Forms;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

namespace ArchiCAD.PersistentParams
{

    /**  
     * Parameter employing the Font type from ArchiCAD.
     */

    using System.Drawing;

    using ArchiCAD.Base;
    using Res = Resources.Resources;
    using ImageRes = Resources.ImageResources;

    using ArchiCAD.Types;
    using ArchiCAD.UI;

    /// <summary>
    /// Grasshopper parameter to hold Font data
    /// </summary>
    public sealed class AC_Font : AC_PersistentParam<ArchiCAD.Types.AC_Font>
    {
        #region Protected Properties

        protected override System.Drawing.Bitmap Icon => ImageRes.AC_Text_PersistentParam_Icon;

        #endregion

        #region Public Properties

        public override Guid ComponentGuid => new Guid("{F22F3190-390C-4E31-98FD-ACC660525879}");
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        public override bool IconCapableUI => false;

        #endregion

        #region Constructor

        /// <summary>
        /// The description is built from resources and uses the same category and subcategory
        /// resources as the other parameters in this namespace.
        /// </summary>
        public AC_Font() : base(new GH_InstanceDescription(Res.AC_Font_PersistentParam_Name, Res.AC_Font_PersistentParam_NickName, Res.AC_Font_PersistentParam_Description, Res.AC_ARCHICAD, Res.AC_Parameters))
        {
                    }

        ~AC_Font()
        {
            
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This is an async void click handler, and it builds the candidate list anew on every
        /// click, so fonts installed since the previous click are offered too.
        /// </summary>
        private async void OnGetSingleValueMenuClick(object sender, EventArgs args)
        {
            // load all available fonts
            var collection = new List<ArchiCAD.Base.AC_Font>();

            // InstalledFontCollection lists the font families currently installed on the system.
            InstalledFontCollection iFontCollection = new InstalledFontCollection();
            var fontFamilies = iFontCollection.Families;
            foreach (var font in fontFamilies)
            {
                // some fonts have no name, we will ignore those
                if (string.IsNullOrEmpty(font.Name))
                    continue;

                // mind the escaped qoutation marks...
                collection.Add(new ArchiCAD.Base.AC_Font(string.Format(font.Name, "\"" + font.Name + "\"")));
            }

            // When no named family is found, the picker is never shown and the stored font stays
            // as it was.
            if (collection.Count == 0)
                return;

            FontPicker selector = new FontPicker(collection, null);
            ModalResult selectedValue = await selector.ShowAsync();
            // Any result other than Cancel commits the selection, whereas ParametricProfile
            // commits only on Ok.
            if (selectedValue != ModalResult.Cancel)
            {
                // Clear followed by Append leaves exactly one font, and ExpireSolution(true) then
                // recomputes downstream components.
                PersistentData.Clear();
                PersistentData.Append(new ArchiCAD.Types.AC_Font(selector.Selected));
                ExpireSolution(true);
            }
        }

        #endregion

        #region Protected Methods

        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter htmlFormatter = new GH_HtmlFormatter(this)
            {
                Title = Res.AC_Font_PersistentParam_Html_Title,
                Description = Res.AC_Font_PersistentParam_Html_Description
            };

            htmlFormatter.AddRemark(
                Res.AC_Text_PersistentParam_Html_Remark1,
                GH_HtmlFormatterPalette.None,
                GH_HtmlFormatterPalette.InvalidFatal);

            htmlFormatter.AddRemark(
                Res.AC_Text_PersistentParam_Html_Remark2,
                GH_HtmlFormatterPalette.None,
                GH_HtmlFormatterPalette.InvalidFatal);

            return htmlFormatter.HtmlFormat();
        }

        /// <summary>
        /// These empty overrides add no standard manage-collection, set-multiple or set-one menu
        /// items.
        /// </summary>
        protected override void Menu_AppendManageCollection(ToolStripDropDown menu)
        {
        }

        
        protected override void Menu_AppendPromptMore(ToolStripDropDown menu)
        {
        }

        protected override void Menu_AppendPromptOne(ToolStripDropDown menu)
        {
        }

        /// <summary>
        /// This item carries the click handler that opens the font picker.
        /// </summary>
        protected override ToolStripMenuItem Menu_CustomSingleValueItem()
        {
            return new ToolStripMenuItem(Res.AC_Font_PersistentParam_Menu_GetSingle, null, OnGetSingleValueMenuClick);
        }

        /// <summary>
        /// Returning cancel reports that no value came from the standard prompt; fonts are set
        /// through the custom menu item.
        /// </summary>
        protected override GH_GetterResult Prompt_Singular(ref ArchiCAD.Types.AC_Font value)
        {
            return GH_GetterResult.cancel;
        }

        protected override GH_GetterResult Prompt_Plural(ref List<ArchiCAD.Types.AC_Font> values)
        {
            return GH_GetterResult.cancel;
        }

        #endregion
    }

}
