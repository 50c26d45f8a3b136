/*
 * Wraps stair stringer flight settings as Grasshopper goo on top of the stair structure settings
 * wrapper, so Value has to be cast to the stringer flight type in Duplicate and Write. Saving
 * stores that type's version and the serialized settings; loading deserializes the bytes only when
 * the stored major version is 1, then calls base.Read.
 */
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using System;

namespace ArchiCAD.Types
{
    public sealed class AC_Stair_Structure_Stringers_Flight_Settings : AC_Stair_Structure_Settings
    {
        public override string TypeDescription => ArchiCAD.Resources.Resources.AC_Stair_Structure_Stringers_Flight_Type_Description;

        public override string TypeName => ArchiCAD.Resources.Resources.AC_Stair_Structure_Stringers_Flight_Type_Name;

        public AC_Stair_Structure_Stringers_Flight_Settings() : base() { }

        public AC_Stair_Structure_Stringers_Flight_Settings(Base.AC_Stair_Structure_Stringers_Flight_Settings settings) : base(settings) { }

        public AC_Stair_Structure_Stringers_Flight_Settings(Base.AC_Favorite favorite)
        {
            this.Value = new Base.AC_Stair_Structure_Stringers_Flight_Settings() { Favorite = favorite };
        }

        public override bool CastFrom(object source)
        {
            if (source is Base.AC_Stair_Structure_Stringers_Flight_Settings)
            {
                this.Value = (Base.AC_Stair_Structure_Stringers_Flight_Settings)source;
                return true;
            }

            return base.CastFrom(source);
        }

        public override IGH_Goo Duplicate()
        {
            // The CloneValue result is cast so the stringer flight constructor is chosen; a clone
            // of any other type would throw InvalidCastException here.
            return new AC_Stair_Structure_Stringers_Flight_Settings((Base.AC_Stair_Structure_Stringers_Flight_Settings)this.CloneValue());
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Only major version 1 is deserialized; a file stamped 2.0.0, for example, skips
                // the bytes, leaves Value unchanged and goes straight to base.Read.
                if (reader.GetVersion("AC_Stair_Structure_Stringers_Flight_Settings").major == 1)
                {
                    Byte[] serializedData = reader.GetByteArray("AC_SettingsData");
                    this.Value = (Base.AC_Stair_Structure_Stringers_Flight_Settings)AC_Utility.Object.Deserialize_File(serializedData);
                }
            }
            catch (Exception err)
            {
                // A NullReferenceException anywhere in the version check or the load returns false
                // without base.Read; other exceptions propagate.
                if (err.GetType() != typeof(NullReferenceException))
                    throw;

                return false;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            if (this.Value != null)
            {
                // Each as cast gives null if Value is some other structure settings type, and
                // reading Version from that null throws NullReferenceException.
                writer.SetVersion("AC_Stair_Structure_Stringers_Flight_Settings", new GH_Version((this.Value as Base.AC_Stair_Structure_Stringers_Flight_Settings).Version.Major, (this.Value as Base.AC_Stair_Structure_Stringers_Flight_Settings).Version.Minor, (this.Value as Base.AC_Stair_Structure_Stringers_Flight_Settings).Version.Revision));
                writer.SetByteArray("AC_SettingsData", AC_Utility.Object.Serialize_File(this.Value));
            }

            return base.Write(writer);
        }
    }
}
