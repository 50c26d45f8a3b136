using System;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;

// ReSharper disable once CheckNamespace
namespace PelbeRen.ArchiCADAttributes
{
    /// <summary>
    /// AC_Material attribute wrapper class.
    /// </summary>
    public sealed class AC_Material : AC_Attribute<MaterialAttributeManaged>
    {
        #region Constructor and Destructor

        /// <summary>
        /// A default instance has no value and so reports IsValid false; Read needs one.
        /// </summary>
        public AC_Material()
        {
            Value = null;
        }

        public AC_Material(MaterialAttributeManaged attribute)
        {
            Value = attribute;
        }
        #endregion
        #region IGH_Goo implementation

        /// <summary>
        /// Creates a copy of the attribute wrapper.
        /// </summary>
        /// <returns></returns>
        public override IGH_Goo Duplicate()
        {
            // The new wrapper shares the same Value reference as this one.
            return new AC_Material(Value);
        }

        /// <summary>
        ///  True if the data is valid, false otherwise.
        /// </summary>
        public override bool IsValid => !(Value == null);

        /// <summary>
        /// Gets a brief string representation of the data. This method is identical to ToString().
        /// </summary>
        public override string ToString()
        {
            // An empty name keeps ToString from returning null when no material is set.
            return Value != null ? Value.Name : "";
        }

        /// <summary>
        /// Gets a descriptive type name for the data instance.
        /// </summary>
        public override string TypeDescription => Resources.Resources.AC_Material_TypeDescription_Surface;

        /// <summary>
        /// Gets a short name for the data instance.
        /// </summary>
        public override string TypeName => Resources.Resources.AC_Material_TypeDescription_Surface;
        #endregion

        #region I/O
        /// <summary>
        /// Only the base data is written when Value is null, so Read later finds no "AC_Material"
        /// version.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            if (!base.Write(writer))
            {
                return false;
            }

            if (Value != null)
            {
                // The version comes from the material itself, and Read accepts only major version
                // 1.
                writer.SetVersion("AC_Material", new GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));
                writer.SetDrawingColor("AC_Material_SurfaceColor", Value.SurfaceColor);
                writer.SetDrawingColor("AC_Material_SpecularColor", Value.SpecularColor);
                writer.SetDrawingColor("AC_Material_EmissionColor", Value.EmissionColor);
                // Transparency and Shine are written as Int32 and narrowed back to short on Read.
                writer.SetInt32("AC_Material_Transparency", Value.Transparency);
                writer.SetInt32("AC_Material_Shine", Value.Shine);
                writer.SetBoolean("AC_Material_HasTexture", Value.HasTexture);
                writer.SetString("AC_Material_TextureName", Value.TextureName);

                // The fill pattern is nested through its own wrapper so it uses that wrapper's
                // chunk format.
                var pattern = new AC_FillPattern(Value.FillPattern);
                pattern.Write(writer.CreateChunk("AC_Material_FillPattern"));
            }

            return true;
        }

        // ReSharper disable once RedundantNameQualifier
        public override bool Read(GH_IReader reader)
        {
            if (!base.Read(reader))
            {
                return false;
            }

            // A missing version, missing chunk or null Value throws NullReferenceException, which
            // is swallowed; fields set before that point keep their values.
            try
            {
                var version = reader.GetVersion("AC_Material");

                // Only the major version is checked, so minor or revision changes must stay
                // field-compatible.
                switch (version.major)
                {
                    case 1:
                        {
                            Value.SurfaceColor = reader.GetDrawingColor("AC_Material_SurfaceColor");
                            Value.SpecularColor = reader.GetDrawingColor("AC_Material_SpecularColor");
                            Value.EmissionColor = reader.GetDrawingColor("AC_Material_EmissionColor");
                            Value.Transparency = (short)reader.GetInt32("AC_Material_Transparency");
                            Value.Shine = (short)reader.GetInt32("AC_Material_Shine");
                            Value.HasTexture = reader.GetBoolean("AC_Material_HasTexture");
                            Value.TextureName = reader.GetString("AC_Material_TextureName");
                            // ReSharper disable once RedundantNameQualifier
                            var fillPattern = new PelbeRen.ArchiCADAttributes.AC_FillPattern();
                            fillPattern.Read(reader.FindChunk("AC_Material_FillPattern"));
                            Value.FillPattern = fillPattern.Value;
                        }

                        break;
                    default:
                        // This escapes the catch, so an unknown major version fails the whole
                        // read.
                        throw new ArgumentException("Unsupported version.");
                }
            }
            catch (NullReferenceException)
            {
                // Missing data in the file is not fatal - we can continue reading.
            }

            return true;
        } 
        #endregion
    }
}
