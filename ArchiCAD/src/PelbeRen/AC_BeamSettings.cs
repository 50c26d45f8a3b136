/*
 * Carries ARCHICAD beam settings through Grasshopper: BeamSettings holds optional dimensions plus
 * material and profile attributes, AC_BeamSettings wraps it as goo that can be duplicated and
 * saved, and AC_BeamSettingsParam exposes that goo as a parameter. Write and Read must stay
 * mirrored: each optional double is stored as an "Is…Defined" boolean followed, only when true, by
 * its value, and the material and profile go into their own child chunks handled by
 * AC_BuildingMaterial and AC_Profile. Both methods finish by delegating to the base class.
 */
using System;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;
using PelbeRen.ArchiCADAttributes;

namespace PelbeRen
{
    public sealed class BeamSettings : GenericSettings
    {
        /// <summary>
        /// Null means the height was not set; Write and Read keep that distinction through a
        /// separate flag.
        /// </summary>
        public Nullable<double> Height { get; set; }

        public Nullable<double> Width { get; set; }

        public Nullable<double> AxisOffset { get; set; }

        public Nullable<double> ProfileRotation { get; set; }

        public BuildingMaterialAttributeManaged BuildingMaterial { get; set; }

        public ProfileAttributeManaged Profile { get; set; }

        public override SettingsTypeManaged SettingsType { get { return SettingsTypeManaged.Beam; } }

        /// <summary>
        /// Built fresh as 1.0.0 on each access; Write stores it and Read branches on its major
        /// part, so raising the major number needs a matching case in Read.
        /// </summary>
        public GH_Version Version { get { return new GH_Version(1, 0, 0); } }
    }

    public sealed class AC_BeamSettings : AC_SettingsGoo<BeamSettings>
    {
        /// <summary>
        /// Only a null Value counts as invalid; settings whose optional fields are all null still
        /// pass.
        /// </summary>
        public override bool IsValid => (Value != null);
        public override string IsValidWhyNot => PelbeRen.Resources.Resources.AC_BeamSettings_IsValidWhyNot_Null_Element;
        public override string TypeDescription => PelbeRen.Resources.Resources.AC_BeamSettings_TypeDescription_Beam_Settings;
        public override string TypeName => PelbeRen.Resources.Resources.AC_BeamSettings_TypeDescription_Beam_Settings;

        public AC_BeamSettings() {}

        public AC_BeamSettings(BeamSettings acBaseSettings) : base(acBaseSettings) {}

        public AC_BeamSettings(AC_BeamSettings source) : base(source) {}

        public override IGH_Goo Duplicate()
        {
            return new AC_BeamSettings(this);
        }

        public override string ToString()
        {
            return PelbeRen.Resources.Resources.AC_BeamSettings_TypeDescription_Beam_Settings;
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Reads the version stored by Write; the switch handles only major 1, so any other
                // major leaves Value unchanged and falls through to base.Read.
                GH_IO.Types.GH_Version objectVersion = reader.GetVersion("AC_BeamSettings");
                switch (objectVersion.major)
                {
                    case 1:
                        AC_BuildingMaterial materialWrapper = new AC_BuildingMaterial();
                        materialWrapper.Read(reader.FindChunk("AC_BeamSettings_Materials"));
                        AC_Profile profileWrapper = new AC_Profile();
                        profileWrapper.Read(reader.FindChunk("AC_BeamSettings_Profile"));

                        // Each double is read only when its flag is true; e.g. IsWidthDefined
                        // false gives Width = null without looking for AC_BeamSettings_Width,
                        // which Write never stored in that case.
                        Value = new BeamSettings()
                        {
                            Height = reader.GetBoolean("AC_BeamSettings_IsHeightDefined") ? reader.GetDouble("AC_BeamSettings_Height") : new Nullable<double>(),
                            Width = reader.GetBoolean("AC_BeamSettings_IsWidthDefined") ? reader.GetDouble("AC_BeamSettings_Width") : new Nullable<double>(),
                            AxisOffset = reader.GetBoolean("AC_BeamSettings_IsAxisOffsetDefined") ? reader.GetDouble("AC_BeamSettings_AxisOffset") : new Nullable<double>(),
                            ProfileRotation = reader.GetBoolean("AC_BeamSettings_IsProfileRotationDefined") ? reader.GetDouble("AC_BeamSettings_ProfileRotation") : new Nullable<double>(),
                            BuildingMaterial = materialWrapper.Value,
                            Profile = profileWrapper.Value
                        };

                        break;
                }
            }
            catch (Exception ex)
            {
                // A NullReferenceException thrown anywhere in the block is swallowed, so Value is
                // not assigned by this call if it fails before the initializer completes; every
                // other exception propagates.
                if (ex.GetType() != typeof(NullReferenceException))
                    throw;
            }

            // Runs after the versioned block, also when an exception in it was swallowed, matching
            // Write, which stores base data last.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // With a null Value only the base data is written; no version key or chunks for this
            // type reach the archive.
            if (Value != null)
            {
                writer.SetVersion("AC_BeamSettings", Value.Version);

                // The flag is written even when the value is absent; Read tests it first to decide
                // whether to fetch the double.
                writer.SetBoolean("AC_BeamSettings_IsHeightDefined", Value.Height.HasValue);
                if (Value.Height.HasValue)
                    writer.SetDouble("AC_BeamSettings_Height", Value.Height.Value);

                writer.SetBoolean("AC_BeamSettings_IsWidthDefined", Value.Width.HasValue);
                if (Value.Width.HasValue)
                    writer.SetDouble("AC_BeamSettings_Width", Value.Width.Value);

                writer.SetBoolean("AC_BeamSettings_IsAxisOffsetDefined", Value.AxisOffset.HasValue);
                if (Value.AxisOffset.HasValue)
                    writer.SetDouble("AC_BeamSettings_AxisOffset", Value.AxisOffset.Value);

                writer.SetBoolean("AC_BeamSettings_IsProfileRotationDefined", Value.ProfileRotation.HasValue);
                if (Value.ProfileRotation.HasValue)
                    writer.SetDouble("AC_BeamSettings_ProfileRotation", Value.ProfileRotation.Value);

                AC_BuildingMaterial materialWrapper = new AC_BuildingMaterial(Value.BuildingMaterial);
                materialWrapper.Write(writer.CreateChunk("AC_BeamSettings_Materials"));

                AC_Profile profileWrapper = new AC_Profile(Value.Profile);
                profileWrapper.Write(writer.CreateChunk("AC_BeamSettings_Profile"));
            }

            return base.Write(writer);
        }
    }

    public sealed class AC_BeamSettingsParam : AC_SettingsParam<AC_BeamSettings>
    {
        public AC_BeamSettingsParam()
            : base(PelbeRen.Resources.Resources.AC_BeamSettingsParam_AC_BeamSettingsParam_BeamSettings, PelbeRen.Resources.Resources.AC_BeamSettingsParam_AC_BeamSettingsParam_BeamSettings, PelbeRen.Resources.Resources.AC_BeamSettingsParam_AC_BeamSettingsParam_Contains_a_collection_of_ARCHICAD_Beams, PelbeRen.Resources.Resources.AC_ARCHICAD, PelbeRen.Resources.Resources.AC_Setting_Params) {}

        public override Guid ComponentGuid
        {
            get
            {
                // Grasshopper identifies the parameter by this GUID in saved files, so it must
                // stay constant.
                return new Guid("{61F38029-CAD5-46E1-A425-4EFF22FEC8D8}");
            }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return PelbeRen.Resources.Resources.Param_Settings_Beam;
            }
        }

        protected override AC_BeamSettings InstantiateT()
        {
            return new AC_BeamSettings();
        }
    }
}
