/*
 * Wraps a preview object as Grasshopper data. It supports copying and stores the object in a
 * document as a byte array under a version entry. Write records the preview's own version and its
 * serialized bytes only when a value exists. Read restores the value from those bytes and returns
 * false if an entry is missing.
 */
using System;
using Grasshopper.Kernel.Types;
using Base = ArchiCAD.Base;
using Utility = ArchiCAD.AC_Utility;

namespace ArchiCAD.Types
{
    /// <summary>
    /// A wrapper that describes an ArchiCAD preview
    /// </summary>
    public sealed class AC_Preview : AC_Goo<Base.AC_Preview>
    {
        public override string TypeDescription => Resources.Resources.AC_Preview_Type_Description;

        public override string TypeName => Resources.Resources.AC_Preview_Type_Name;

        public AC_Preview()
        {
        }

        public AC_Preview(Base.AC_Preview elem)
            : base(elem)
        {
        }

        public override IGH_Goo Duplicate()
        {
            return new AC_Preview(CloneValue());
        }

        public override string ToString()
        {
            return TypeName;
        }


        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                reader.GetVersion("AC_Preview");
                var data = reader.GetByteArray("AC_PreviewData");
                // The byte array is turned back into an object and cast to the preview type before
                // it becomes the value.
                Value = (Base.AC_Preview)Utility.Object.Deserialize_File(data);
            }
            catch (NullReferenceException)
            {
                // A missing entry raises NullReferenceException, which becomes a failed read.
                return false;
            }
            
            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            if (Value != null)
            {
                // Only the major, minor and revision parts of the preview's version are written.
                // The build part is dropped.
                writer.SetVersion("AC_Preview", new GH_IO.Types.GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));
                writer.SetByteArray("AC_PreviewData", Utility.Object.Serialize_File(Value));
            }

            return base.Write(writer);
        }
    }
}
