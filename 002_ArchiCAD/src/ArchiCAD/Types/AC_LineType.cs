using System;
using System.Drawing;
using ArchiCAD.Base;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;

namespace ArchiCAD.Types
{
    public sealed class AC_LineType : AC_Attr<ArchiCAD.Base.AC_LineType>
    {
        public override string TypeDescription => Resources.Resources.AC_LineType_Type_Description;
        public override string TypeName => Resources.Resources.AC_LineType_Type_Name;

        public AC_LineType() { }
        public AC_LineType(ArchiCAD.Base.AC_LineType attribute) : base(attribute) { }

        public override bool CastFrom(object source)
        {
            if (source is ArchiCAD.Base.AC_LineType)
            {
                Value = (ArchiCAD.Base.AC_LineType)source;
                return true;
            }
            return base.CastFrom(source);
        }

        public override IGH_Goo Duplicate() => new AC_LineType(CloneValue());

        public override string ToString()
        {
            return Value != null ? Value.Name : string.Empty;
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                if (reader.GetVersion("AC_LineType").major == 1)
                {
                    Value = new ArchiCAD.Base.AC_LineType();
                    Value.Read(reader);
                }
                else
                {
                    var byteArray = reader.GetByteArray("AC_AttributeData");
                    Value = (ArchiCAD.Base.AC_LineType)AC_Utility.Object.Deserialize_File(byteArray);
                }
            }
            catch (Exception ex) when (ex.GetType() == typeof(NullReferenceException))
            {
                return false;
            }
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            if (Value != null)
            {
                writer.SetVersion("AC_LineType", new GH_IO.Types.GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));
                writer.SetByteArray("AC_AttributeData", AC_Utility.Object.Serialize_File(Value));
            }
            return base.Write(writer);
        }
    }
}
