/*
 * Holds the plane-roof-specific settings, edge angle and vertical flag, on top of the shared shell
 * settings, and carries them through Grasshopper as a goo item and as a parameter type. Both
 * values are nullable. Write stores a defined flag before each value, so Read can tell an unset
 * value from a stored one and rebuild it the same way. Read and Write each handle their own keys
 * and then pass the remaining work to the base class.
 */
using System;
using PelbeRen.Resources;
using GH_IO.Serialization;
using GH_IO.Types;
using GrassHopperConnection;
using Grasshopper.Kernel.Types;
using IGH_Goo = Grasshopper.Kernel.Types.IGH_Goo;

namespace PelbeRen
{
    public sealed class PlaneRoofSettings : ShellBaseSettings
    {
        /// <summary>
        /// Null means not set; when SolveInstance sets it, the value is in radians.
        /// </summary>
        public double? EdgeAngle { get; set; }
        /// <summary>
        /// Null means not set; SolveInstance only ever sets it to true, for an input angle of 0.
        /// </summary>
        public bool? IsVertical { get; set;}

        public override SettingsTypeManaged SettingsType { get { return SettingsTypeManaged.PlaneRoof; } }

        /// <summary>
        /// Version tag written by Write; Read only rebuilds the values when the major version is 1.
        /// </summary>
        public GH_Version Version { get { return new GH_Version( 1, 0, 0 ); } }

        public PlaneRoofSettings ()
        {
        }
    }

    public sealed class AC_PlaneRoofSettings : AC_ShellBaseSettingsGoo<PlaneRoofSettings>
    {
        /// <summary>
        /// Valid whenever a settings object is held; its contents are not checked.
        /// </summary>
        public override bool IsValid { get { return Value != null; } }
        public override string IsValidWhyNot { get { return Resources.Resources.AC_Null_Element; } }
        public override string TypeDescription { get { return Resources.Resources.AC_PlaneRoofSettings_TypeDescription_Roof_Settings; } }
        public override string TypeName { get { return Resources.Resources.AC_PlaneRoofSettings_TypeDescription_Roof_Settings; } }

        public AC_PlaneRoofSettings ()
        {
        }

        public AC_PlaneRoofSettings ( PlaneRoofSettings settings )
            : base( settings )
        {
        }

        public AC_PlaneRoofSettings ( AC_PlaneRoofSettings source )
            : base( source )
        {
        }

        /// <summary>
        /// Duplicates through the copy constructor above.
        /// </summary>
        public override IGH_Goo Duplicate ()
        {
            return new AC_PlaneRoofSettings( this );
        }

        public override string ToString ()
        {
            return Resources.Resources.AC_PlaneRoofSettings_ToString_PlaneRoof_Settings;
        }

        public override bool Read ( GH_IReader reader )
        {
            try {
                var version = reader.GetVersion( "AC_PlaneRoofSettings" );
                var major = version.major;
                if ( major == 1 ) {
                    // Value is replaced by a new object holding only these two fields, with each
                    // defined flag read before its value in the same order Write uses; with any
                    // major version other than 1, Value is left as it was.
                    Value = new PlaneRoofSettings {
                        EdgeAngle = reader.GetBoolean( "AC_PlaneRoofSettings_IsEdgeAngleDefined" ) ? (double?)reader.GetDouble( "AC_PlaneRoofSettings_EdgeAngle" ) : null,
                        IsVertical = reader.GetBoolean( "AC_PlaneRoofSettings_IsVerticalDefined" ) ? (bool?)reader.GetBoolean( "AC_PlaneRoofSettings_IsVertical" ) : null
                    };
                }
            } catch ( Exception e ) {
                // A NullReferenceException inside the try is swallowed and reading continues with
                // base.Read; every other exception propagates.
                if ( e.GetType () != typeof ( NullReferenceException ) ) {
                    throw;
                }
            }
            return base.Read( reader );
        }

        public override bool Write ( GH_IWriter writer )
        {
            // With no Value, nothing roof-specific is written, not even the version, and only
            // base.Write runs.
            if ( Value != null ) {
                writer.SetVersion( "AC_PlaneRoofSettings", Value.Version );
                // The value key is written only when the value is defined, so this flag is what
                // tells Read whether that key exists.
                writer.SetBoolean( "AC_PlaneRoofSettings_IsEdgeAngleDefined", Value.EdgeAngle.HasValue );
                if ( Value.EdgeAngle.HasValue ) {
                    writer.SetDouble( "AC_PlaneRoofSettings_EdgeAngle", Value.EdgeAngle.Value );
                }
                writer.SetBoolean( "AC_PlaneRoofSettings_IsVerticalDefined", Value.IsVertical.HasValue );
                if ( Value.IsVertical.HasValue ) {
                    writer.SetBoolean( "AC_PlaneRoofSettings_IsVertical", Value.IsVertical.Value );
                }
            }
            return base.Write( writer );
        }
    }

    public sealed class AC_PlaneRoofSettingsParam : AC_SettingsParam<AC_PlaneRoofSettings>
    {
        public AC_PlaneRoofSettingsParam ()
            : base(
                Resources.Resources.AC_PlaneRoofSettingsParam_AC_PlaneRoofSettingsParam_PlaneRoofSettings,
                Resources.Resources.AC_PlaneRoofSettingsParam_AC_PlaneRoofSettingsParam_PlaneRoofSettings,
                Resources.Resources.AC_PlaneRoofSettingsParam_AC_PlaneRoofSettingsParam_Contains_a_collection_of_ARCHICAD_PlaneRoof_Settings_,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Setting_Params  )
        {
        }

        public override Guid ComponentGuid { get { return new Guid( "{898BD58B-19AC-4B79-A593-8B5E05801FCB}" ); } }
        protected override System.Drawing.Bitmap Icon { get { return Resources.Resources.Param_Settings_Roof; } }

        protected override AC_PlaneRoofSettings InstantiateT ()
        {
            return new AC_PlaneRoofSettings();
        }
    }
}
