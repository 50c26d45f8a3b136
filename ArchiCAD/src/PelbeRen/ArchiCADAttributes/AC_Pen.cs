/*
 * Wraps an ARCHICAD pen attribute as Grasshopper goo. An instance counts as valid only while it
 * holds a pen, and its text form is the pen's description, or empty without one. Write adds a
 * versioned pen chunk with width, color and description after the base data. Read accepts only
 * major version 1 and writes those three fields back into the pen object that Value already holds.
 */
using GH_IO.Serialization;
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PelbeRen.ArchiCADAttributes;
using PelbeRen.Resources;
using GrassHopperConnection;


namespace PelbeRen.ArchiCADAttributes
{
    public sealed class AC_Pen : AC_Attribute<PenAttributeManaged>
    {
        public AC_Pen()
        {
            Value = null;
        }

        public AC_Pen(PenAttributeManaged attribute)
        {
            Value = attribute;
        }

        public override IGH_Goo Duplicate()
        {
            // The copy is a new wrapper built around the same Value.
            return new AC_Pen(Value);
        }

        public override bool IsValid
        {
            get { return Value != null; }
        }

        public override string ToString()
        {
            if (Value != null)
            {
                return Value.Description;
            }

            return "";
        }

        public override string TypeDescription => Resources.Resources.AC_Pen_TypeDescription_Pen;

        public override string TypeName => Resources.Resources.AC_Pen_TypeDescription_Pen;

        public override bool Write(GH_IWriter writer)
        {
            // Base data is written first; if that fails, nothing pen-specific is added.
            if (!base.Write(writer))
                return false;

            // Without a pen, no "AC_Pen" chunk is written at all.
            if (Value != null)
            {
                // The chunk version comes from the pen's own Version, and Read only understands
                // major 1.
                writer.SetVersion("AC_Pen", new GH_IO.Types.GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));
                writer.SetDouble("AC_Pen_Width", Value.Width);
                writer.SetDrawingColor("AC_Pen_Color", Value.Color);
                writer.SetString("AC_Pen_Description", Value.Description);
            }
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            if (!base.Read(reader))
                return false;

            try
            {
                var chunk = reader.GetVersion("AC_Pen");

                switch (chunk.major)
                {
                    case 1:
                        // The fields are assigned onto the existing Value, so Read fills in a pen
                        // object that is already there rather than creating a new one.
                        Value.Width = reader.GetDouble("AC_Pen_Width");
                        Value.Color = reader.GetDrawingColor("AC_Pen_Color");
                        Value.Description = reader.GetString("AC_Pen_Description");
                        break;
                    default:
                        // Any major version other than 1 is rejected.
                        throw new ArgumentException("Unsupported version.");
                }
            }
            catch (Exception e)
            {
                // A NullReferenceException, for example when Value is null at this point, is
                // swallowed and Read still returns true; any other exception, including the
                // unsupported-version one, propagates to the caller.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            return true;
        }
    }
}
