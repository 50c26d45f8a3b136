/*
 * Grasshopper data wrapper for an ARCHICAD attribute object of type T that stores and restores the
 * attribute's name, index and flags in a versioned chunk. Read rebuilds a new T from those fields,
 * and Write emits them together with a version taken from the attribute itself.
 */
using System;
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;

namespace PelbeRen.ArchiCADAttributes
{
    public abstract class AC_Attribute<T> : GH_Goo<T>, IAC_Attribute where T: class, IElementAttributeManaged, new()
    {
        /// <summary>
        /// Non-generic view used through IAC_Attribute; setting a value that is not a T stores
        /// null.
        /// </summary>
        public IElementAttributeManaged Attribute
        {
            get
            {
                return this.Value as IElementAttributeManaged;
            }
            set
            {
                this.Value = value as T;
            }
        }

        public override bool Read(GH_IReader reader)
        {
            if (!base.Read(reader)) return false;
            try
            {
                var version = reader.GetVersion("AC_BaseAttribute");
                var major = version.major;
                // Only major version 1 is understood; any other major throws, and that exception
                // leaves Read.
                switch (major)
                {
                    case 1:
                        // Index and flags are stored as 32-bit integers and narrowed back to short
                        // here.
                        Value = new T {
                            Name = reader.GetString("AC_BaseAttribute_Name"),
                            Index = (short)reader.GetInt32("AC_BaseAttribute_Index"),
                            Flags = (short)reader.GetInt32("AC_BaseAttribute_Flags")
                        };
                        break;
                    default:
                        throw new ArgumentException("Unsupported version.");
                }
            }
            catch (Exception ex)
            {
                // A NullReferenceException is swallowed, so Read still returns true and Value may
                // stay as it was.
                if (ex.GetType() != typeof (NullReferenceException)) throw;
            }
            return true;
        }

        public override bool Write(GH_IWriter writer)
        {
            if (!base.Write(writer)) return false;
            var v = (ElementAttributeManaged)(object) Value;
            // Nothing is written for a null value, so no version entry exists in that case.
            if (Value != null)
            {
                writer.SetVersion("AC_BaseAttribute", new GH_IO.Types.GH_Version(v.Version.Major, v.Version.Minor, v.Version.Revision));
                writer.SetString("AC_BaseAttribute_Name", Value.Name);
                writer.SetInt32("AC_BaseAttribute_Index", Value.Index);
                writer.SetInt32("AC_BaseAttribute_Flags", Value.Flags);
            }
            return true;
        }

        protected AC_Attribute() {}
    }
}
