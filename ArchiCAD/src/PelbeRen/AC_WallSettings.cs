/*
 * Wraps WallSettings as Grasshopper goo and stores it in a GH_IO archive. Write records a version,
 * and for each nullable numeric field an "Is…Defined" flag plus the value only when present. It
 * then writes three named child chunks through the profile, composite and building material
 * wrappers. Read reverses this for major version 1, turning a false flag into null. Both then hand
 * over to the base class.
 */
using PelbeRen.ArchiCADAttributes;
using PelbeRen.Resources;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System;
using T = PelbeRen.WallSettings;

namespace PelbeRen
{
    /// <summary>
    /// Generated <see cref="AC_SettingsGoo{T}"/> for the <see cref="T"/> data.
    /// </summary>
    public sealed class AC_WallSettings : AC_SettingsGoo<T>
    {
        /// <inheritdoc/>
        public override bool IsValid => Value != null;

        /// <inheritdoc/>
        public override string IsValidWhyNot => Resources.Resources.AC_Null_Element;

        /// <inheritdoc/>
        public override string TypeDescription => Resources.Resources.AC_WallSettings_TypeDescription_Wall_Settings;

        /// <inheritdoc/>
        public override string TypeName => Resources.Resources.AC_WallSettings_TypeDescription_Wall_Settings;

        /// <inheritdoc/>
        public AC_WallSettings() { }

        /// <inheritdoc/>
        public AC_WallSettings(WallSettings wallSettings) : base(wallSettings) { }

        /// <inheritdoc/>
        public AC_WallSettings(AC_WallSettings source) : base(source) { }

        /// <inheritdoc/>
        public override IGH_Goo Duplicate()
        {
            return new AC_WallSettings(this);
        }
        public override string ToString()
        {
            return Resources.Resources.AC_WallSettings_TypeDescription_Wall_Settings;
        }
        /// <summary>
        /// Rebuilds Value from the archive; any of the three child wrappers may yield its own
        /// Value, which is assigned as is.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                GH_IO.Types.GH_Version chunkVersion = reader.GetVersion("AC_WallSettings");
                // Only major version 1 is handled; any other major leaves Value unchanged and
                // falls through to base.Read.
                switch (chunkVersion.major)
                {
                    case 1:
                        var profile = new AC_Profile();
                        // Child chunks are looked up by name, so the order here need not match the
                        // order Write creates them in.
                        profile.Read(reader.FindChunk("AC_WallSettings_Profile"));

                        var materials = new AC_BuildingMaterial();
                        materials.Read(reader.FindChunk("AC_WallSettings_Materials"));

                        var composite = new AC_Composite();
                        composite.Read(reader.FindChunk("AC_WallSettings_Composite"));


                        // For each field, the value key is read only when its flag is true,
                        // matching Write, which omits the key when the field is null. Example:
                        // Height null is written as IsHeightDefined=false with no Height key and
                        // reads back as null.
                        this.Value = new T()
                        {
                            WallType = reader.GetBoolean("AC_WallSettings_IsTypeDefined") == false ? null : new Nullable<int>(reader.GetInt32("AC_WallSettings_Type")),
                            ProfileType = reader.GetBoolean("AC_WallSettings_IsProfileTypeDefined") == false ? null : new Nullable<int>(reader.GetInt32("AC_WallSettings_ProfileType")),
                            Height = reader.GetBoolean("AC_WallSettings_IsHeightDefined") == false ? null : new Nullable<double>(reader.GetDouble("AC_WallSettings_Height")),
                            Thickness = reader.GetBoolean("AC_WallSettings_IsThicknessDefined") == false ? null : new Nullable<double>(reader.GetDouble("AC_WallSettings_Thickness")),
                            ThicknessTrapezoid = reader.GetBoolean("AC_WallSettings_IsThicknessTrapezoidDefined") == false ? null : new Nullable<double>(reader.GetDouble("AC_WallSettings_ThicknessTrapezoid")),
                            InsideSlantAngle = reader.GetBoolean("AC_WallSettings_IsInsideSlantAngleDefined") == false ? null : new Nullable<double>(reader.GetDouble("AC_WallSettings_InsideSlantAngle")),
                            OutsideSlantAngle = reader.GetBoolean("AC_WallSettings_IsOutsideSlantAngleDefined") == false ? null : new Nullable<double>(reader.GetDouble("AC_WallSettings_OutsideSlantAngle")),
                            Profile = profile.Value,
                            Composite = composite.Value,
                            BuildingMaterial = materials.Value,
                        };
                        break;
                }
            }
            catch (Exception ex)
            {
                // A NullReferenceException is swallowed, leaving Value as it was; every other
                // exception propagates to the caller.
                if (ex.GetType() != typeof(NullReferenceException))
                {
                    throw;
                }
            }
            // Reached after a swallowed NullReferenceException too, so the base class always reads
            // its own part.
            return base.Read(reader);

        }
        public override bool Write(GH_IWriter writer)
        {
            // With no value, none of the wall keys or chunks are written, only the base class
            // data.
            if (Value != null)
            {
                // WallSettings.Version is fixed at 1.0.0, so archives written here take Read's
                // version-1 branch.
                writer.SetVersion("AC_WallSettings", Value.Version);

                // The flag is always written, even when false, because Read checks it before
                // looking for the value key.
                writer.SetBoolean("AC_WallSettings_IsTypeDefined", Value.WallType.HasValue);
                if (Value.WallType != null)
                {
                    writer.SetInt32("AC_WallSettings_Type", Value.WallType.Value);
                }

                writer.SetBoolean("AC_WallSettings_IsProfileTypeDefined", Value.ProfileType.HasValue);
                if (Value.ProfileType != null)
                {
                    writer.SetInt32("AC_WallSettings_ProfileType", Value.ProfileType.Value);
                }

                writer.SetBoolean("AC_WallSettings_IsHeightDefined", Value.Height.HasValue);
                if (Value.Height != null)
                {
                    writer.SetDouble("AC_WallSettings_Height", Value.Height.Value);
                }

                writer.SetBoolean("AC_WallSettings_IsThicknessDefined", Value.Thickness.HasValue);
                if (Value.Thickness != null)
                {
                    writer.SetDouble("AC_WallSettings_Thickness", Value.Thickness.Value);
                }

                writer.SetBoolean("AC_WallSettings_IsThicknessTrapezoidDefined", Value.ThicknessTrapezoid.HasValue);
                if (Value.ThicknessTrapezoid != null)
                {
                    writer.SetDouble("AC_WallSettings_ThicknessTrapezoid", Value.ThicknessTrapezoid.Value);
                }

                // The outside and inside angles are written in the opposite order to Read; keys
                // are named, so order does not matter.
                writer.SetBoolean("AC_WallSettings_IsOutsideSlantAngleDefined", Value.OutsideSlantAngle.HasValue);
                if (Value.OutsideSlantAngle != null)
                {
                    writer.SetDouble("AC_WallSettings_OutsideSlantAngle", Value.OutsideSlantAngle.Value);
                }

                writer.SetBoolean("AC_WallSettings_IsInsideSlantAngleDefined", Value.InsideSlantAngle.HasValue);
                if (Value.InsideSlantAngle != null)
                {
                    writer.SetDouble("AC_WallSettings_InsideSlantAngle", Value.InsideSlantAngle.Value);
                }

                // Each attribute is wrapped and written into its own named chunk, which Read
                // locates with FindChunk.
                var profile = new AC_Profile(Value.Profile);
                profile.Write(writer.CreateChunk("AC_WallSettings_Profile"));

                var composite = new AC_Composite(Value.Composite);
                composite.Write(writer.CreateChunk("AC_WallSettings_Composite"));

                var materials = new AC_BuildingMaterial(Value.BuildingMaterial);
                materials.Write(writer.CreateChunk("AC_WallSettings_Materials"));
            }
            return base.Write(writer);
        }
    }
}
