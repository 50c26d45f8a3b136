/*
 * Grasshopper wrapper for Base.AC_Stair_Settings. It can wrap an existing value or start from a
 * favorite, which creates new settings holding only that favorite. Write stores a version chunk
 * and the value serialized under "AC_SettingsData". Read deserializes that array into Value before
 * the base class reads.
 */
using ArchiCAD.Base;

using GH_IO.Serialization;

using Grasshopper.Kernel.Types;

namespace ArchiCAD.Types
{
    public sealed class AC_Stair_Settings : AC_Settings<Base.AC_Stair_Settings>
    {
        public override string TypeDescription => Resources.Resources.AC_Settings_Stair_Type_Description;
        public override string TypeName => Resources.Resources.AC_Settings_Stair_Type_Name;

        public AC_Stair_Settings() { }
        public AC_Stair_Settings(Base.AC_Stair_Settings settings) : base(settings) { }

        public AC_Stair_Settings(Base.AC_Favorite favorite)
        {
            // New settings are created that hold only the favorite, and the base class is built
            // without a value.
            Value = new Base.AC_Stair_Settings { Favorite = favorite };
        }

        public override IGH_Goo Duplicate()
        {
            return new AC_Stair_Settings(CloneValue());
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                byte[] data = reader.GetByteArray("AC_SettingsData");
                // A payload of another type makes the cast throw InvalidCastException, which is
                // rethrown below.
                Value = (Base.AC_Stair_Settings) AC_Utility.Object.Deserialize_File(data);
            }
            catch (System.Exception ex)
            {
                // Only an exact NullReferenceException becomes false; every other exception
                // propagates.
                if (ex.GetType() != typeof(System.NullReferenceException)) throw;
                return false;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            if (Value != null)
            {
                // When Value is null this block is skipped and only the base part is written.
                writer.SetVersion("AC_StairSettings",
                                  new GH_IO.Types.GH_Version(Value.Version.Major, Value.Version.Minor,
                                                             Value.Version.Revision));

                writer.SetByteArray("AC_SettingsData", AC_Utility.Object.Serialize_File(Value));
            }

            return base.Write(writer);
        }
    }
}
