/*
 * Layer-specific attribute wrapper that adds an AC_Layer version entry on top of the base fields
 * and names the type for Grasshopper. It reports itself valid only when it holds a layer.
 */
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;

namespace PelbeRen.ArchiCADAttributes
{
    public sealed class AC_Layer : AC_Attribute<LayerAttributeManaged>
    {
        public AC_Layer()
        {
            Value = null;
        }

        public AC_Layer(LayerAttributeManaged attribute)
        {
            Value = attribute;
        }

        /// <summary>
        /// The duplicate is a new wrapper around the current Value object.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new AC_Layer(Value);
        }

        public override bool IsValid
        {
            get { return Value != null; }
        }

        /// <summary>
        /// Shows the layer name, or an empty string when no layer is held.
        /// </summary>
        public override string ToString()
        {
            return Value != null ? Value.Name : "";
        }

        public override string TypeDescription
        {
            get { return Resources.Resources.AC_Layer_TypeDescription_Layer; }
        }

        public override string TypeName
        {
            // Uses the same resource string as TypeDescription.
            get { return Resources.Resources.AC_Layer_TypeDescription_Layer; }
        }

        public override bool Write(GH_IWriter writer)
        {
            if (!base.Write(writer)) return false;
            // As in the base class, the version entry is written only when a layer is held.
            if (Value != null)
                writer.SetVersion("AC_Layer", new GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            // The base fields are read first; after that, only the layer version entry is checked.
            if (!base.Read(reader)) return false;
            try
            {
                var version = reader.GetVersion("AC_Layer");
                var major = version.major;
                switch (major)
                {
                    // Major version 1 carries no extra layer fields, so nothing more is read.
                    case 1:
                        break;
                    default:
                        throw new System.ArgumentException("Unsupported version.");
                }
            }
            catch (System.Exception ex)
            {
                // As in the base class, only a NullReferenceException is swallowed.
                if (ex.GetType() != typeof(System.NullReferenceException)) throw;
            }
            return true;
        }
    }
}
