/*
 * Wrapper for extruded shell settings on top of the shell settings base, whose value must be cast
 * to the extruded type wherever its own members are needed. Write stores a version chunk taken
 * from the value plus a serialized byte array. Read uses that chunk's major number to pick a path:
 * major 1 reads the fields through the value's own Read(reader), and any other major deserializes
 * the byte array.
 */
using ArchiCAD.Base;

using GH_IO.Serialization;

using Grasshopper.Kernel.Types;

namespace ArchiCAD.Types
{
    public sealed class AC_Shell_Extruded_Settings : AC_Shell_Settings
    {
        public override string TypeDescription => Resources.Resources.AC_Settings_Shell_Extruded_Type_Description;
        public override string TypeName => Resources.Resources.AC_Settings_Shell_Extruded_Type_Name;

        public AC_Shell_Extruded_Settings() { }
        public AC_Shell_Extruded_Settings(Base.AC_Shell_Extruded_Settings settings) : base(settings) { }

        public AC_Shell_Extruded_Settings(Base.AC_Favorite favorite)
        {
            // Builds new extruded settings that hold only the favorite.
            Value = new Base.AC_Shell_Extruded_Settings { Favorite = favorite };
        }

        public override IGH_Goo Duplicate()
        {
            // CloneValue returns the base shell settings type, so the cast narrows it; a clone of
            // another type would throw InvalidCastException.
            return new AC_Shell_Extruded_Settings((Base.AC_Shell_Extruded_Settings) CloneValue());
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Example: a stored version 1.x goes to the field-by-field reader, while 2.0 or
                // 0.x goes to the byte array.
                if (reader.GetVersion("AC_ExtShellSettings").major == 1)
                {
                    Value = new Base.AC_Shell_Extruded_Settings();
                    ((Base.AC_Shell_Extruded_Settings) Value).Read(reader);
                }
                else
                {
                    byte[] data = reader.GetByteArray("AC_SettingsData");
                    Value = (Base.AC_Shell_Extruded_Settings) AC_Utility.Object.Deserialize_File(data);
                }
            }
            catch (System.Exception ex)
            {
                // A NullReferenceException from either path gives false; all other exceptions
                // propagate unchanged.
                if (ex.GetType() != typeof(System.NullReferenceException)) throw;
                return false;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            if (Value != null)
            {
                // The chunk version is copied from the value, and Read later branches on its major
                // number.
                writer.SetVersion("AC_ExtShellSettings",
                                  new GH_IO.Types.GH_Version(((Base.AC_Shell_Extruded_Settings) Value).Version.Major,
                                                             ((Base.AC_Shell_Extruded_Settings) Value).Version.Minor,
                                                             ((Base.AC_Shell_Extruded_Settings) Value).Version.Revision));

                writer.SetByteArray("AC_SettingsData", AC_Utility.Object.Serialize_File(Value));
            }

            return base.Write(writer);
        }
    }
}
