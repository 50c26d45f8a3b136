/*
 * Wraps an ArchiCAD font as Grasshopper data that is built from a font object or from a name given
 * as text. It displays as that name and casts back out as that name. It is stored as one
 * serialized blob under the AC_FontData key.
 */
using System;
using Rhino.Geometry;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    public sealed class AC_Font : AC_Goo<Base.AC_Font>
    {
        public override string TypeDescription => Resources.Resources.AC_Font_Type_Name;
        public override string TypeName => Resources.Resources.AC_Font_Type_Description;

        public AC_Font() : base()
        {
        }

        public AC_Font(Base.AC_Font elem) : base(elem)
        {
        }

        public override bool CastFrom(object source)
        {
            // A font object is stored as given; plain and wrapped strings each build a new font
            // from the text.
            if (source is Base.AC_Font)
            {
                Value = (Base.AC_Font)source;
                return true;
            }
            if (source is string)
            {
                Value = new Base.AC_Font((string)source);
                return true;
            }
            if (source is GH_String)
            {
                Value = new Base.AC_Font((source as GH_String).Value);
                return true;
            }
            return base.CastFrom(source);
        }

        public override bool CastTo<T>(ref T target)
        {
            // Only text targets are served, and only when a font is set.
            if (typeof(T).IsAssignableFrom(typeof(GH_String)) && Value != null)
            {
                target = (T)(object)new GH_String(Value.Name);
                return true;
            }
            target = default;
            return false;
        }

        public override IGH_Goo Duplicate()
        {
            return new AC_Font(CloneValue());
        }

        public override string ToString()
        {
            // An empty wrapper prints as empty text rather than the type name.
            if (Value == null)
                return string.Empty;
            return Value.Name;
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // A NullReferenceException while reading makes Read return false without calling
                // the base reader.
                var data = reader.GetByteArray("AC_FontData");
                Value = IO.FileSerializer.Deserialize<Base.AC_Font>(data);
            }
            catch (NullReferenceException)
            {
                return false;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // Nothing is written for an empty font, so no AC_FontData entry is stored for it.
            if (Value != null)
                writer.SetByteArray("AC_FontData", IO.FileSerializer.Serialize<Base.AC_Font>(Value));
            return base.Write(writer);
        }
    }
}
