/*
 * Wrapper for the underside-landing kind of stair structure settings. CastFrom accepts the
 * concrete settings type directly and otherwise defers to the base, which takes any
 * IAC_Stair_Structure_Settings. Write stores a version chunk named after the class and the
 * serialized value. Read replaces Value from that array only when the stored major version is 1,
 * and then the base class reads.
 */
using ArchiCAD.Base;

using GH_IO.Serialization;

using Grasshopper.Kernel.Types;

namespace ArchiCAD.Types
{
    public sealed class AC_Stair_Structure_UnderSide_Landing_Settings : AC_Stair_Structure_Settings
    {
        public override string TypeDescription => Resources.Resources.AC_Stair_Structure_UnderSide_Landing_Type_Description;
        public override string TypeName => Resources.Resources.AC_Stair_Structure_UnderSide_Landing_Type_Name;

        public AC_Stair_Structure_UnderSide_Landing_Settings() { }

        public AC_Stair_Structure_UnderSide_Landing_Settings(Base.AC_Stair_Structure_UnderSide_Landing_Settings settings) : base(settings)
        {
        }

        public AC_Stair_Structure_UnderSide_Landing_Settings(Base.AC_Favorite favorite)
        {
            // Creates new underside-landing settings that hold only the favorite.
            Value = new Base.AC_Stair_Structure_UnderSide_Landing_Settings { Favorite = favorite };
        }

        public override bool CastFrom(object source)
        {
            if (source is Base.AC_Stair_Structure_UnderSide_Landing_Settings)
            {
                Value = (Base.AC_Stair_Structure_UnderSide_Landing_Settings) source;
                return true;
            }

            // Falls back to the base cast, which accepts any IAC_Stair_Structure_Settings,
            // including other structure kinds.
            return base.CastFrom(source);
        }

        public override IGH_Goo Duplicate()
        {
            // The interface-typed clone is narrowed to the landing settings type; a clone of
            // another kind throws InvalidCastException.
            return new AC_Stair_Structure_UnderSide_Landing_Settings((Base.AC_Stair_Structure_UnderSide_Landing_Settings) CloneValue());
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // A stored major other than 1 skips deserialization and keeps the current Value;
                // for example, version 3.0 leaves it untouched.
                if (reader.GetVersion("AC_Stair_Structure_UnderSide_Landing_Settings").major == 1)
                {
                    byte[] data = reader.GetByteArray("AC_SettingsData");
                    Value = (Base.AC_Stair_Structure_UnderSide_Landing_Settings) AC_Utility.Object.Deserialize_File(data);
                }
            }
            catch (System.Exception ex)
            {
                // An exact NullReferenceException yields false; all other exceptions propagate.
                if (ex.GetType() != typeof(System.NullReferenceException)) throw;
                return false;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            if (Value != null)
            {
                // The major number written here is what Read requires to be 1 before it loads the
                // data.
                writer.SetVersion("AC_Stair_Structure_UnderSide_Landing_Settings",
                                  new GH_IO.Types.GH_Version(
                                                             ((Base.AC_Stair_Structure_UnderSide_Landing_Settings) Value).Version.Major,
                                                             ((Base.AC_Stair_Structure_UnderSide_Landing_Settings) Value).Version.Minor,
                                                             ((Base.AC_Stair_Structure_UnderSide_Landing_Settings) Value).Version.Revision));

                writer.SetByteArray("AC_SettingsData", AC_Utility.Object.Serialize_File(Value));
            }

            return base.Write(writer);
        }
    }
}
