/*
 * Wraps railing panel settings in a Grasshopper goo type so components can exchange, copy and save
 * them. Casting accepts a bare panel settings object directly, Duplicate goes through CloneValue,
 * and saving and loading both use the "AC_SettingsData" byte array before calling into the base
 * class.
 */
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using System;

namespace ArchiCAD.Types
{
    public sealed class AC_Railing_Panel_Settings : AC_Settings<Base.AC_Railing_Panel_Settings>
    {
        public override string TypeDescription => ArchiCAD.Resources.Resources.AC_Settings_Railing_Panel_Type_Description;

        public override string TypeName => ArchiCAD.Resources.Resources.AC_Settings_Railing_Panel_Type_Name;

        public AC_Railing_Panel_Settings() : base() { }

        public AC_Railing_Panel_Settings(Base.AC_Railing_Panel_Settings settings) : base(settings) { }

        public AC_Railing_Panel_Settings(Base.AC_Favorite favorite)
        {
            this.Value = new Base.AC_Railing_Panel_Settings() { Favorite = favorite };
        }

        /// <summary>
        /// Returns true after taking a matching settings object as Value; otherwise the base class
        /// decides whether the source converts.
        /// </summary>
        public override bool CastFrom(object source)
        {
            if (source is Base.AC_Railing_Panel_Settings)
            {
                this.Value = (Base.AC_Railing_Panel_Settings)source;
                return true;
            }

            return base.CastFrom(source);
        }

        public override IGH_Goo Duplicate()
        {
            return new AC_Railing_Panel_Settings(this.CloneValue());
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                Byte[] serializedData = reader.GetByteArray("AC_SettingsData");
                this.Value = (Base.AC_Railing_Panel_Settings)AC_Utility.Object.Deserialize_File(serializedData);
            }
            catch (Exception err)
            {
                // Exact-type test: a NullReferenceException during load ends Read with false and
                // no base.Read; anything else is rethrown.
                if (err.GetType() != typeof(NullReferenceException))
                    throw;

                return false;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // Nothing panel-specific is written when Value is null; base.Write still runs either
            // way.
            if (this.Value != null)
            {
                writer.SetVersion("AC_Railing_Panel_Settings", new GH_Version(this.Value.Version.Major, this.Value.Version.Minor, this.Value.Version.Revision));
                writer.SetByteArray("AC_SettingsData", AC_Utility.Object.Serialize_File(this.Value));
            }

            return base.Write(writer);
        }
    }
}
