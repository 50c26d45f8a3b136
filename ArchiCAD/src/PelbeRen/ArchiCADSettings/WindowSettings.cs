/*
 * Defines window settings that carry an optional sill height and anchor point, a Grasshopper goo
 * wrapper that serializes them, and a parameter that holds such wrappers. A null property means
 * the value was not given. Write stores a boolean flag for each property before its value, and
 * Read uses those flags to decide whether to read the value, so the two key lists must stay in
 * step.
 */
#region Using Directives
using System;
using GrassHopperConnection;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using PelbeRen.Resources;
using Grasshopper.Kernel.Parameters;
using System.Drawing;
#endregion

namespace PelbeRen.ArchiCADSettings
{
    public sealed class WindowSettings : GDLSettings
    {
        /// <summary>
        /// Null means no sill height was supplied; Write then stores only a false flag for it.
        /// </summary>
        public double? SillHeight { get; set; }

        public int? AnchorPoint { get; set; }

        public override SettingsTypeManaged SettingsType
        {
            get { return SettingsTypeManaged.WindowSettings; }
        }

        /// <summary>
        /// Each get returns a new 1.0.0 instance; Write stores it, and Read accepts only major
        /// version 1.
        /// </summary>
        public GH_Version Version
        {
            get { return new GH_Version(1, 0, 0); }
        }
    }

    public sealed class AC_WindowSettings : AC_GDLSettingsGoo<WindowSettings>
    {
        public override bool IsValid
        {
            // Valid whenever a WindowSettings instance is present, whether or not its optional
            // values are set.
            get { return Value != null; }
        }

        public override string IsValidWhyNot
        {
            get { return Resources.Resources.AC_Null_Element; }
        }

        public override string TypeDescription
        {
            get { return Resources.Resources.AC_WindowSettings_TypeDescription_Window_Settings; }
        }

        public override string TypeName
        {
            get { return Resources.Resources.AC_WindowSettings_TypeDescription_Window_Settings; }
        }

        public AC_WindowSettings()
        {

        }

        public AC_WindowSettings(WindowSettings windowSettings)
            : base(windowSettings)
        {

        }

        public AC_WindowSettings(AC_WindowSettings source)
            : base(source)
        {

        }

        public override IGH_Goo Duplicate()
        {
            return new AC_WindowSettings(this);
        }

        public override string ToString()
        {
            return Resources.Resources.AC_WindowSettings_TypeDescription_Window_Settings;
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                GH_Version componentVersion = reader.GetVersion("AC_WindowSettings");
                int componentMajorVersion = componentVersion.major;
                // Only major version 1 is understood; any other major version leaves Value as it
                // was and falls through to the base read.
                if(componentMajorVersion == (int) 1)
                {
                    this.Value = new WindowSettings();
                    // The flag decides whether the value key is read. A false flag gives null
                    // without touching AC_WindowSettings_SillHeight, which Write omits in that
                    // case.
                    this.Value.SillHeight = reader.GetBoolean("AC_WindowSettings_IsSillHeightDefined") ? reader.GetDouble("AC_WindowSettings_SillHeight") : new double?();
                    this.Value.AnchorPoint = reader.GetBoolean("AC_WindowSettings_IsAnchorPointDefined") ? reader.GetInt32("AC_WindowSettings_AnchorPoint") : new int?();
                }
            }
            catch (Exception ex)
            {
                // A NullReferenceException while reading is ignored so the base read still runs;
                // other exceptions propagate.
                if (ex.GetType() != typeof(NullReferenceException))
                    throw;
            }
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // With a null Value none of this class's keys are written, not even the version, and
            // only the base data is stored.
            if (Value != null)
            {
                writer.SetVersion("AC_WindowSettings", Value.Version);
                writer.SetBoolean("AC_WindowSettings_IsSillHeightDefined", Value.SillHeight != null);
                if (Value.SillHeight != null)
                {
                    writer.SetDouble("AC_WindowSettings_SillHeight", Value.SillHeight.Value);
                }
                writer.SetBoolean("AC_WindowSettings_IsAnchorPointDefined", Value.AnchorPoint != null);
                if (Value.AnchorPoint != null)
                {
                    writer.SetInt32("AC_WindowSettings_AnchorPoint", Value.AnchorPoint.Value);
                }
            }
            return base.Write(writer);
        }
    }

    public sealed class AC_WindowSettingsParam : AC_SettingsParam<AC_WindowSettings>
    {
        #region Constructor

        public override Guid ComponentGuid
        {
            get { return new Guid("{B835DA0B-35FC-4674-B954-D51211A2B928}"); }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get { return Resources.Resources.Param_Settings_Window; }
        }

        public AC_WindowSettingsParam()
            : base(Resources.Resources.AC_WindowSettingsParam_AC_WindowSettingsParam_WindowSettings, Resources.Resources.AC_WindowSettingsParam_AC_WindowSettingsParam_WindowSettings, Resources.Resources.AC_WindowSettingsParam_AC_WindowSettingsParam_Contains_a_collection_of_ARCHICAD_Window, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params)
        {
        }

        #endregion

        #region MemberWork
        /// <summary>
        /// Supplies the parameter with a wrapper built by the parameterless constructor.
        /// </summary>
        protected override AC_WindowSettings InstantiateT()
        {
            return new AC_WindowSettings();
        }
        #endregion
    }
}
