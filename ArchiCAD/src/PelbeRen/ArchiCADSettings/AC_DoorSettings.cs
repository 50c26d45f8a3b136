/*
 * Wraps a DoorSettings value as Grasshopper goo so it can pass between components, be duplicated
 * and be saved with a document. Write stores a version tag, then each nullable field as a presence
 * flag followed, only when set, by its value. Read reverses that order and rebuilds Value for
 * major version 1, then hands the reader to the base class.
 */
using System;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

namespace PelbeRen.ArchiCADSettings
{
    public sealed class AC_DoorSettings : AC_GDLSettingsGoo<DoorSettings>
    {
        #region Votes Implementation
        /// <summary>
        /// Valid whenever a DoorSettings object is held. Field values are not checked, so a value
        /// whose SillHeight and AnchorPoint are both null still counts as valid.
        /// </summary>
        public override bool IsValid
        {
            get { return (Value != null); }
        }
        #endregion

        #region IsValidWhyNot Implementation
        /// <summary>
        /// Returns the null-element message whatever the state, which matches the only way IsValid
        /// can fail.
        /// </summary>
        public override string IsValidWhyNot
        {
            get { return Resources.Resources.AC_Null_Element; }
        }
        #endregion

        #region TypeDescription Implementation
        public override string TypeDescription
        {
            get { return Resources.Resources.AC_DoorSettings_TypeDescription_Door_Settings; }
        }
        #endregion

        #region TypeName Implementation
        /// <summary>
        /// Uses the same resource string as TypeDescription and ToString.
        /// </summary>
        public override string TypeName
        {
            get { return Resources.Resources.AC_DoorSettings_TypeDescription_Door_Settings; }
        }
        #endregion

        #region Constructors & Duplication
        public AC_DoorSettings()
        {
        }
        public AC_DoorSettings(DoorSettings doorSettings)
            : base(doorSettings)
        {
        }
        /// <summary>
        /// Copy constructor that Duplicate relies on; the base constructor decides how Value is
        /// carried over.
        /// </summary>
        public AC_DoorSettings(AC_DoorSettings source)
            : base(source)
        {
        }
        public override IGH_Goo Duplicate()
        {
            return new AC_DoorSettings(this);
        }
        #endregion

        #region Casting
        public override string ToString()
        {
            return Resources.Resources.AC_DoorSettings_TypeDescription_Door_Settings;
        }
        #endregion

        #region Serialization
        public override bool Read(GH_IReader reader)
        {
            try
            {
                var lVersion = reader.GetVersion("AC_DoorSettings");
                int majorVersion = lVersion.major;
                // Only major version 1 is read. Any other major leaves Value unchanged, and the
                // reader still goes on to base.Read.
                if (majorVersion == 1)
                {
                    // Each flag is read before its value, in the same order Write uses. A false
                    // flag yields null and its value key is never read; for example,
                    // IsSillHeightDefined false gives SillHeight null.
                    this.Value = new DoorSettings()
                    {
                        SillHeight = (reader.GetBoolean("AC_DoorSettings_IsSillHeightDefined")
                            ? (double?)reader.GetDouble("AC_DoorSettings_SillHeight")
                            : (double?)null),
                        AnchorPoint = (reader.GetBoolean("AC_DoorSettings_IsAnchorPointDefined")
                            ? (int?)reader.GetInt32("AC_DoorSettings_AnchorPoint")
                            : (int?)null)
                    };
                }
            }
            catch (Exception lEx)
            {
                // A NullReferenceException is swallowed so base.Read still runs; every other
                // exception is rethrown.
                if (lEx.GetType() != typeof(NullReferenceException)) { throw; }
            }

            return base.Read(reader);
        }
        public override bool Write(GH_IWriter writer)
        {
            // With no Value, none of this class's keys are written and only the base data is
            // saved.
            if (Value != null)
            {
                // The version comes from DoorSettings.Version, and Read checks its major number.
                writer.SetVersion("AC_DoorSettings", Value.Version);
                writer.SetBoolean("AC_DoorSettings_IsSillHeightDefined", Value.SillHeight.HasValue);
                if (Value.SillHeight.HasValue)
                {
                    writer.SetDouble("AC_DoorSettings_SillHeight", Value.SillHeight.Value);
                }
                writer.SetBoolean("AC_DoorSettings_IsAnchorPointDefined", Value.AnchorPoint.HasValue);
                if (Value.AnchorPoint.HasValue)
                {
                    writer.SetInt32("AC_DoorSettings_AnchorPoint", Value.AnchorPoint.Value);
                }
            }
            return base.Write(writer);
        }
        #endregion
    }
}
