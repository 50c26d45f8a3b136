using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.Types;
using ArchiCAD.Base;
using System.Windows.Forms;
using System.Drawing;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParams
{
    #region AC_SettingsParam

    /// <summary>
    /// Base for all element settings parameters. T must be a reference type that implements
    /// IAC_Goo, because OnVolatileDataCollected reads IsValid and RunTimeMessages from each item.
    /// Subclasses only supply a Guid, an icon and resource strings.
    /// </summary>
    public abstract class AC_SettingsParam<T> : AC_PersistentParam<T> where T : class, IAC_Goo
    {
        /// <summary>
        /// Default icon for any subclass that does not override Icon. Every concrete class in this
        /// file overrides it.
        /// </summary>
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Settings_Param_General;
        /// <summary>
        /// The abstract base uses Guid.Empty. Each concrete parameter overrides this with its own
        /// fixed Guid, which Grasshopper uses to identify the parameter type when a document is
        /// saved and reopened.
        /// </summary>
        public override Guid ComponentGuid => Guid.Empty;
        /// <summary>
        /// No subclass overrides Exposure, so every settings parameter in this file is hidden from
        /// the toolbar, not only this base.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        // constructor
        protected AC_SettingsParam(
          string name,
          string nickname,
          string description,
          string category,
          string subcategory)
          : base(new GH_InstanceDescription(name, nickname, description, category, subcategory))
        {

        }

        /// <summary>
        /// The three menu overrides are empty, so the context menu does not offer the entries for
        /// setting one value, several values or managing a collection.
        /// </summary>
        protected override void Menu_AppendManageCollection(ToolStripDropDown menu) { }
        protected override void Menu_AppendPromptMore(ToolStripDropDown menu) { }
        protected override void Menu_AppendPromptOne(ToolStripDropDown menu) { }

        /// <summary>
        /// Returns success without touching values, so choosing a plural prompt never changes the
        /// list held by the parameter.
        /// </summary>
        protected override GH_GetterResult Prompt_Plural(ref List<T> values)
        {
            return GH_GetterResult.success;
        }

        /// <summary>
        /// Returns success without touching value, so a singular prompt leaves the held item as it
        /// was.
        /// </summary>
        protected override GH_GetterResult Prompt_Singular(ref T value)
        {
            return GH_GetterResult.success;
        }

        /// <summary>
        /// Sealed so that no settings parameter can replace or skip the message reporting below.
        /// Grasshopper calls this after the parameter has collected its volatile data.
        /// </summary>
        protected sealed override void OnVolatileDataCollected()
        {
            // Only output parameters report messages. Input and floating parameters collect data
            // without adding any runtime messages.
            if (Kind == GH_ParamKind.output)
            {
                // AllData(true) skips null entries, and OfType<T> drops any item that is not of
                // this parameter's goo type. Neither the loop nor the property access below ever
                // sees a null.
                IEnumerable<T> goos = VolatileData.AllData(true).OfType<T>();
                foreach (T goo in goos)
                {
                    // Items that report IsValid as false are passed over entirely, so none of
                    // their stored messages are shown.
                    if (!goo.IsValid)
                        continue;

                    // iterate through messages!
                    foreach (AC_RuntimeMessage message in goo.RunTimeMessages)
                    {
                        // Only the Error type maps to an error. Every other message type, whatever
                        // it is, is reported as a warning, so a new message type will show up as a
                        // warning until it gets its own case here.
                        var level = message.Type == AC_RuntimeMessage.MessageType.Error
                            ? GH_RuntimeMessageLevel.Error
                            : GH_RuntimeMessageLevel.Warning;

                        // Every message of every valid item is added to this one parameter. For
                        // example, three items with two messages each produce six runtime
                        // messages.
                        AddRuntimeMessage(level, message.Message);
                    }
                }

                // Runs once after all messages have been added, not once per message. It redraws
                // the canvas so the new error or warning state shows without waiting for another
                // redraw.
                OnDisplayExpired(true);
            }
        }
    }
    #endregion

    #region Specific Params

    #region AC_Stair_Settings
    /// <summary>
    /// Same pattern, specialised to stair settings goo. The stair sub-part parameters further down
    /// are separate types.
    /// </summary>
    public sealed class AC_Stair_Settings : AC_SettingsParam<Types.AC_Stair_Settings>
    {
        public override Guid ComponentGuid => new Guid("{F889850F-F856-4B87-B8FC-EB76AB820906}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_Stair;

        public AC_Stair_Settings()
          : base(Resources.Resources.AC_Settings_Stair_Param_Name,
                 Resources.Resources.AC_Settings_Stair_Param_Nickname,
                 Resources.Resources.AC_Settings_Stair_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_Railing_Settings
    /// <summary>
    /// Same pattern, specialised to railing settings goo. The baluster parameters further down are
    /// separate types.
    /// </summary>
    public sealed class AC_Railing_Settings : AC_SettingsParam<Types.AC_Railing_Settings>
    {
        public override Guid ComponentGuid => new Guid("{8278C144-D188-44FC-A985-1C23035EA9D7}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_Railing;

        public AC_Railing_Settings()
          : base(Resources.Resources.AC_Settings_Railing_Param_Name,
                 Resources.Resources.AC_Settings_Railing_Param_Nickname,
                 Resources.Resources.AC_Settings_Railing_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #endregion

    #region Test Params
    /// <summary>
    /// This and the following parameters in this region use ErrorIcon as their icon. Like the
    /// others they are hidden, because Exposure is inherited from the base, and they still report
    /// item messages when used as outputs.
    /// </summary>
    public sealed class AC_Stair_Structure_UnderSide_Landing_Settings : AC_SettingsParam<Types.AC_Stair_Structure_UnderSide_Landing_Settings>
    {
        /// <summary>
        /// Once documents exist that store this parameter, this Guid must stay fixed like the
        /// others.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{774779A8-2C66-43C6-B16D-A1B789992CE7}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.ErrorIcon;

        public AC_Stair_Structure_UnderSide_Landing_Settings()
          : base(Resources.Resources.AC_Settings_Stair_Structure_UnderSide_Landing_Param_Name,
                 Resources.Resources.AC_Settings_Stair_Structure_UnderSide_Landing_Param_Nickname,
                 Resources.Resources.AC_Settings_Stair_Structure_UnderSide_Landing_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }

    public sealed class AC_Stair_Structure_UnderSide_Flight_Settings : AC_SettingsParam<Types.AC_Stair_Structure_UnderSide_Flight_Settings>
    {
        public override Guid ComponentGuid => new Guid("{698DC3D4-3770-4E59-8EA0-EDD28FD1A48B}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.ErrorIcon;

        public AC_Stair_Structure_UnderSide_Flight_Settings()
          : base(Resources.Resources.AC_Settings_Stair_Structure_UnderSide_Flight_Param_Name,
                 Resources.Resources.AC_Settings_Stair_Structure_UnderSide_Flight_Param_Nickname,
                 Resources.Resources.AC_Settings_Stair_Structure_UnderSide_Flight_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }

    public sealed class AC_Stair_Structure_Stringers_Landing_Settings : AC_SettingsParam<Types.AC_Stair_Structure_Stringers_Landing_Settings>
    {
        public override Guid ComponentGuid => new Guid("{477886A2-8664-4F57-9973-54F1CE2547F4}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.ErrorIcon;

        public AC_Stair_Structure_Stringers_Landing_Settings()
          : base(Resources.Resources.AC_Settings_Stair_Structure_Stringers_Landing_Param_Name,
                 Resources.Resources.AC_Settings_Stair_Structure_Stringers_Landing_Param_Nickname,
                 Resources.Resources.AC_Settings_Stair_Structure_Stringers_Landing_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }

    public sealed class AC_Stair_Structure_Stringers_Flight_Settings : AC_SettingsParam<Types.AC_Stair_Structure_Stringers_Flight_Settings>
    {
        public override Guid ComponentGuid => new Guid("{183A4AF8-0840-479A-B167-863FFE15C108}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.ErrorIcon;

        public AC_Stair_Structure_Stringers_Flight_Settings()
          : base(Resources.Resources.AC_Settings_Stair_Structure_Stringers_Flight_Param_Name,
                 Resources.Resources.AC_Settings_Stair_Structure_Stringers_Flight_Param_Nickname,
                 Resources.Resources.AC_Settings_Stair_Structure_Stringers_Flight_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }

    /// <summary>
    /// Same pattern, specialised to stair riser settings goo, with its own Guid.
    /// </summary>
    public sealed class AC_Stair_Riser_Settings : AC_SettingsParam<Types.AC_Stair_Riser_Settings>
    {
        public override Guid ComponentGuid => new Guid("{42C2EC48-F260-4B59-B27E-DCEE2507F67A}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.ErrorIcon;

        public AC_Stair_Riser_Settings()
          : base(Resources.Resources.AC_Settings_Stair_Riser_Param_Name,
                 Resources.Resources.AC_Settings_Stair_Riser_Param_Nickname,
                 Resources.Resources.AC_Settings_Stair_Riser_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }

    public sealed class AC_Stair_Tread_Settings : AC_SettingsParam<Types.AC_Stair_Tread_Settings>
    {
        public override Guid ComponentGuid => new Guid("{F704FC03-69E7-4B4B-B103-5CCB883BDAC8}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.ErrorIcon;

        public AC_Stair_Tread_Settings()
          : base(Resources.Resources.AC_Settings_Stair_Tread_Param_Name,
                 Resources.Resources.AC_Settings_Stair_Tread_Param_Nickname,
                 Resources.Resources.AC_Settings_Stair_Tread_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }

    /// <summary>
    /// Baluster and baluster set are separate parameter types with separate Guids and goo types.
    /// </summary>
    public sealed class AC_Railing_Baluster_Settings : AC_SettingsParam<Types.AC_Railing_Baluster_Settings>
    {
        public override Guid ComponentGuid => new Guid("{3E7AB08A-C4EC-46BE-8416-4A4305E33EDB}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.ErrorIcon;

        public AC_Railing_Baluster_Settings()
          : base(Resources.Resources.AC_Settings_Railing_Baluster_Param_Name,
                 Resources.Resources.AC_Settings_Railing_Baluster_Param_Nickname,
                 Resources.Resources.AC_Settings_Railing_Baluster_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }

    public sealed class AC_Railing_BalusterSet_Settings : AC_SettingsParam<Types.AC_Railing_BalusterSet_Settings>
    {
        public override Guid ComponentGuid => new Guid("{F8DF44A9-586F-43BB-8417-2B87BB0B0EB7}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.ErrorIcon;

        public AC_Railing_BalusterSet_Settings()
          : base(Resources.Resources.AC_Settings_Railing_BalusterSet_Param_Name,
                 Resources.Resources.AC_Settings_Railing_BalusterSet_Param_Nickname,
                 Resources.Resources.AC_Settings_Railing_BalusterSet_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion
}
