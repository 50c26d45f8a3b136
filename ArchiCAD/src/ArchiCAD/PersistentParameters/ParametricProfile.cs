/*
 * Grasshopper parameter that stores one ArchiCAD parametric profile, which is set through a custom
 * context-menu picker. The standard set-one, set-multiple and manage-collection menu overrides are
 * empty, and both Prompt methods return cancel, so in this class OnClick is the only code that
 * writes PersistentData. OnClick reads the project's attribute provider and builds a profile
 * picker descriptor from it asynchronously. It then shows the picker and, on Ok, replaces the
 * stored data with the chosen profile and expires the solution.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;

namespace ArchiCAD.PersistentParameters
{

    /**  
     * Parameter employing Parametric Profile type from ArchiCAD.
     */

    using System.Drawing;

    using ArchiCAD.Types;
    using ArchiCAD.Model.Attributes;
    using ArchiCAD.ModelVisualization.Attributes;
    using ArchiCAD.Environment;
    using ArchiCAD.UI;

    using Res = Resources.Resources;
    using ImageRes = Resources.ImageResources;

    /// <summary>
    /// Grasshopper parameter to hold Parametric Profile
    /// </summary>
    public sealed class ParametricProfile : PersistentParams.AC_PersistentParam<Types.ParametricProfile>
    {
        #region Protected Properties

        protected override System.Drawing.Bitmap Icon => ImageRes.Param_Profile4;

        #endregion

        #region Public Properties

        /// <summary>
        /// Grasshopper uses this fixed identifier to recognise the parameter in saved documents, so
        /// changing it stops existing definitions from finding this type.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{8A891FBF-FC7F-4A64-AB28-721A5B8B48C6}");
        /// <summary>
        /// Hidden exposure keeps the parameter off the toolbar panels.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;
        
        public override bool IconCapableUI => false;

        #endregion

        public ParametricProfile()
            : base(Res.AC_Profile_PersistentParam_Name,
                Res.AC_Profile_PersistentParam_Nickname,
                Res.AC_Profile_PersistentParam_Description,
                Res.AC_ARCHICAD, Res.AC_Parameters)
        {
        }

        /// <summary>
        /// These empty overrides add no menu items for managing the collection, setting multiple
        /// values or the standard single-value prompt.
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

        protected override ToolStripMenuItem Menu_CustomSingleValueItem()
        {
            // The label is the resource prefix followed by the TypeName of a fresh
            // Types.ParametricProfile, so the wording follows the wrapped type's own name.
            return new ToolStripMenuItem(Res.AC_AttributePersistentParam_Menu_CustomSingleValueItem_Set_one_ + InstantiateT().TypeName, null, OnClick);
        }

        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter htmlFormatter = new GH_HtmlFormatter(this)
            {
                Title = Res.AC_Pen_PersistentParam_Html_Title,
                Description = Res.AC_Pen_PersistentParam_Html_Description
            };

            htmlFormatter.AddRemark(
                Res.AC_Pen_PersistentParam_Html_Remark1,
                GH_HtmlFormatterPalette.None,
                GH_HtmlFormatterPalette.InvalidFatal);

            htmlFormatter.AddRemark(
                Res.AC_Pen_PersistentParam_Html_Remark2,
                GH_HtmlFormatterPalette.None,
                GH_HtmlFormatterPalette.InvalidFatal);

            htmlFormatter.AddRemark(
                Res.AC_Pen_PersistentParam_Html_Remark3,
                GH_HtmlFormatterPalette.None,
                GH_HtmlFormatterPalette.InvalidFatal);

            return htmlFormatter.HtmlFormat();
        }

        /// <summary>
        /// Returning cancel tells Grasshopper that no value was obtained here; profiles arrive
        /// through the picker in OnClick instead.
        /// </summary>
        protected override GH_GetterResult Prompt_Plural(ref List<Types.ParametricProfile> values)
        {
            return GH_GetterResult.cancel;
        }

        protected override GH_GetterResult Prompt_Singular(ref Types.ParametricProfile value)
        {
            return GH_GetterResult.cancel;
        }

        #region Private Methods

        /// <summary>
        /// This handler is async void because it is wired directly to the menu item's click event,
        /// so nothing awaits its completion.
        /// </summary>
        private async void OnClick(Object sender, EventArgs eventArgs)
        {
            IAttributeProvider iSharedAttributeProvider = Environment.Project.AttributeProvider;
            // The descriptor needs a profile image provider, which is created asynchronously from
            // the same attribute provider that the picker receives.
            IPickerDescriptor<Profile> pickerDescriptor = await CreatePickerDescriptor(iSharedAttributeProvider);
            AttributePicker<Profile> selector = new AttributePicker<Profile>(pickerDescriptor, iSharedAttributeProvider, null);
            // Only Ok commits a value; any other result leaves the stored profile unchanged.
            ModalResult selectedValue = await selector.ShowAsync();
            if (selectedValue == ModalResult.Ok)
            {
                // Clearing first leaves exactly one profile in the parameter. The selected Profile
                // is wrapped in the model ParametricProfile and then in the Grasshopper type.
                PersistentData.Clear();
                PersistentData.Append(new Types.ParametricProfile(new Model.Attributes.ParametricProfile(selector.Selected)));
                // Expiring with recompute set lets downstream components pick up the new profile.
                ExpireSolution(true);
            }
        }

        /// <summary>
        /// The image provider is awaited first because ProfilePickerDescriptor takes it as a
        /// constructor argument.
        /// </summary>
        private async Task<IPickerDescriptor<Profile>> CreatePickerDescriptor(IAttributeProvider iSharedAttributeProvider)
        {
            return new ProfilePickerDescriptor(await ProfilePickerDescriptor.ProfileImageProvider.CreateProfileImageProvider(iSharedAttributeProvider));
        }
        #endregion
    }
}
