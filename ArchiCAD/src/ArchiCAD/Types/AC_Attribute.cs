/*
 * Wraps nine kinds of ArchiCAD attribute (building materials, composites, fill patterns, zone
 * categories, layers, line types, materials, pens and profiles) as Grasshopper goo values. The
 * generic base supplies preview data and validity checks, and lets callers take out or replace the
 * wrapped attribute through the IAC_Attr interface. Each sealed subclass binds the base to one
 * concrete attribute type, accepts that type directly in CastFrom before falling back to the base
 * cast, and duplicates through CloneValue. Persistence pairs Write and Read on a version entry
 * named after the class plus an "AC_AttributeData" byte array. Both methods finish by calling the
 * base implementation, so state held by the base is stored and restored after the attribute's own
 * data.
 */
using System;
using System.Drawing;
using ArchiCAD.Base;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;

namespace ArchiCAD.Types
{
    /// <summary>
    /// Generic base for every attribute wrapper in this file; T must be a reference type
    /// implementing the base IAC_Attr, so Value can be null and every member here treats null as
    /// "empty".
    /// </summary>
    public abstract class AC_Attr<T> : AC_Goo<T>, IAC_Attr where T : class, ArchiCAD.Base.IAC_Attr
    {
        public abstract override string TypeDescription { get; }
        public abstract override string TypeName { get; }

        /// <summary>
        /// Runtime type of the wrapped attribute, which can be more derived than T; null when
        /// nothing is wrapped.
        /// </summary>
        public Type AttributeType => Value?.GetType();
        /// <summary>
        /// Only checks that an attribute is present, whereas IsAcValid below asks the attribute
        /// itself.
        /// </summary>
        public override bool IsValid => Value != null;

        public Bitmap PreviewIcon => Value?.PreviewImage;
        /// <summary>
        /// Gives an empty string rather than null when empty, so callers can show it without a null
        /// check.
        /// </summary>
        public string PreviewText => Value != null ? Value.PreviewText : string.Empty;

        /// <summary>
        /// Delegates to the attribute's own IsValid and reads as false when nothing is wrapped.
        /// </summary>
        public bool IsAcValid => Value?.IsValid ?? false;

        protected AC_Attr() { }
        protected AC_Attr(T elem) : base(elem) { }

        /// <summary>
        /// Hands out the wrapped attribute as the interface type, or null when the wrapper is
        /// empty.
        /// </summary>
        public ArchiCAD.Base.IAC_Attr EmitAcAttribute()
        {
            return Value;
        }

        /// <summary>
        /// Replaces the wrapped value with the argument cast to T and reports success; a null
        /// argument leaves the wrapper empty.
        /// </summary>
        public bool LoadAcAttribute(ArchiCAD.Base.IAC_Attr attribute)
        {
            Value = (T)attribute;
            return true;
        }
    }

    /// <summary>
    /// Goo wrapper for building materials; unlike its siblings, its display text includes the
    /// attribute's Id.
    /// </summary>
    public sealed class AC_BuildingMaterial : AC_Attr<ArchiCAD.Base.AC_BuildingMaterial>
    {
        public override string TypeDescription => Resources.Resources.AC_BuildingMat_Type_Description;
        public override string TypeName => Resources.Resources.AC_BuildingMat_Type_Name;

        public AC_BuildingMaterial() { }
        public AC_BuildingMaterial(ArchiCAD.Base.AC_BuildingMaterial attribute) : base(attribute) { }

        /// <summary>
        /// A raw building material is taken as the new value; any other source is left to the base
        /// class's casting rules.
        /// </summary>
        public override bool CastFrom(object source)
        {
            if (source is ArchiCAD.Base.AC_BuildingMaterial)
            {
                Value = (ArchiCAD.Base.AC_BuildingMaterial)source;
                return true;
            }
            return base.CastFrom(source);
        }

        /// <summary>
        /// Builds a new wrapper around CloneValue() rather than the current value, so edits to the
        /// duplicate stay separate from this instance.
        /// </summary>
        public override IGH_Goo Duplicate() => new AC_BuildingMaterial(CloneValue());

        public override string ToString()
        {
            // Id and Name are joined by two spaces, so Id 5 with Name "Concrete" displays as "5
            // Concrete"; an empty wrapper shows nothing.
            return Value != null ? $"{Value.Id}  {Value.Name}" : string.Empty;
        }

        /// <summary>
        /// Restores the attribute in one of two ways, chosen by the major number of the
        /// "AC_BuildingMaterial" version entry, then lets the base read its part.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // With major version 1 the attribute reads its own fields from the reader. Any
                // other major, such as one produced by a Write whose Value.Version.Major is 2, is
                // decoded from the serialized byte array.
                if (reader.GetVersion("AC_BuildingMaterial").major == 1)
                {
                    Value = new ArchiCAD.Base.AC_BuildingMaterial();
                    Value.Read(reader);
                }
                else
                {
                    // Every attribute type in this file stores its payload under this same key;
                    // the type is told apart by the version entry's name and by the cast below.
                    var byteArray = reader.GetByteArray("AC_AttributeData");
                    Value = (ArchiCAD.Base.AC_BuildingMaterial)AC_Utility.Object.Deserialize_File(byteArray);
                }
            }
            catch (Exception ex) when (ex.GetType() == typeof(NullReferenceException))
            {
                // The filter compares exact types, so only a plain NullReferenceException becomes
                // a false result, and the base Read is skipped. Any other exception, including a
                // failed cast of the deserialized object, propagates to the caller.
                return false;
            }
            // Runs only after the attribute was restored, so base state is read after this class's
            // entries.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // An empty wrapper writes neither the version nor the byte array; only the base data
            // is saved.
            if (Value != null)
            {
                // The version stored is the attribute's own Version, which decides the branch Read
                // takes later: major 1 selects the field-by-field path.
                writer.SetVersion("AC_BuildingMaterial", new GH_IO.Types.GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));
                writer.SetByteArray("AC_AttributeData", AC_Utility.Object.Serialize_File(Value));
            }
            // Called whether or not a value was written, so the base data is always saved.
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Wrapper for composites; it follows the same cast, duplicate and storage pattern as building
    /// materials, and its text shows only the Name.
    /// </summary>
    public sealed class AC_Composite : AC_Attr<ArchiCAD.Base.AC_Composite>
    {
        public override string TypeDescription => Resources.Resources.AC_Composite_Type_Description;
        public override string TypeName => Resources.Resources.AC_Composite_Type_Name;

        public AC_Composite() { }
        public AC_Composite(ArchiCAD.Base.AC_Composite attribute) : base(attribute) { }

        public override bool CastFrom(object source)
        {
            if (source is ArchiCAD.Base.AC_Composite)
            {
                Value = (ArchiCAD.Base.AC_Composite)source;
                return true;
            }
            return base.CastFrom(source);
        }

        public override IGH_Goo Duplicate() => new AC_Composite(CloneValue());

        public override string ToString()
        {
            return Value != null ? Value.Name : string.Empty;
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The version entry is read under "AC_Composite", so data must have been written
                // by this class's Write for the branch to pick it up.
                if (reader.GetVersion("AC_Composite").major == 1)
                {
                    Value = new ArchiCAD.Base.AC_Composite();
                    Value.Read(reader);
                }
                else
                {
                    var byteArray = reader.GetByteArray("AC_AttributeData");
                    Value = (ArchiCAD.Base.AC_Composite)AC_Utility.Object.Deserialize_File(byteArray);
                }
            }
            catch (Exception ex) when (ex.GetType() == typeof(NullReferenceException))
            {
                // Returns false without reading the base data when a NullReferenceException occurs
                // while the composite is being restored.
                return false;
            }
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            if (Value != null)
            {
                writer.SetVersion("AC_Composite", new GH_IO.Types.GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));
                writer.SetByteArray("AC_AttributeData", AC_Utility.Object.Serialize_File(Value));
            }
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Wrapper for fill patterns with the same cast, duplicate and version-switched storage as the
    /// other attribute wrappers.
    /// </summary>
    public sealed class AC_FillPattern : AC_Attr<ArchiCAD.Base.AC_FillPattern>
    {
        public override string TypeDescription => Resources.Resources.AC_FillPattern_Type_Description;
        public override string TypeName => Resources.Resources.AC_FillPattern_Type_Name;

        public AC_FillPattern() { }
        public AC_FillPattern(ArchiCAD.Base.AC_FillPattern attribute) : base(attribute) { }

        public override bool CastFrom(object source)
        {
            if (source is ArchiCAD.Base.AC_FillPattern)
            {
                Value = (ArchiCAD.Base.AC_FillPattern)source;
                return true;
            }
            return base.CastFrom(source);
        }

        public override IGH_Goo Duplicate() => new AC_FillPattern(CloneValue());

        public override string ToString()
        {
            return Value != null ? Value.Name : string.Empty;
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Major version 1 lets a new fill pattern read itself; any other major is taken
                // from the shared byte array key.
                if (reader.GetVersion("AC_FillPattern").major == 1)
                {
                    Value = new ArchiCAD.Base.AC_FillPattern();
                    Value.Read(reader);
                }
                else
                {
                    var byteArray = reader.GetByteArray("AC_AttributeData");
                    Value = (ArchiCAD.Base.AC_FillPattern)AC_Utility.Object.Deserialize_File(byteArray);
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
                // Skipped for an empty wrapper, which leaves no "AC_FillPattern" version entry
                // behind.
                writer.SetVersion("AC_FillPattern", new GH_IO.Types.GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));
                writer.SetByteArray("AC_AttributeData", AC_Utility.Object.Serialize_File(Value));
            }
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Wrapper for zone categories, following the same pattern; ToString shows the Name or nothing.
    /// </summary>
    public sealed class AC_ZoneCategory : AC_Attr<ArchiCAD.Base.AC_ZoneCategory>
    {
        public override string TypeDescription => Resources.Resources.AC_ZoneCategory_Type_Description;
        public override string TypeName => Resources.Resources.AC_ZoneCategory_Type_Name;

        public AC_ZoneCategory() { }
        public AC_ZoneCategory(ArchiCAD.Base.AC_ZoneCategory attribute) : base(attribute) { }

        public override bool CastFrom(object source)
        {
            if (source is ArchiCAD.Base.AC_ZoneCategory)
            {
                Value = (ArchiCAD.Base.AC_ZoneCategory)source;
                return true;
            }
            return base.CastFrom(source);
        }

        public override IGH_Goo Duplicate() => new AC_ZoneCategory(CloneValue());

        public override string ToString()
        {
            return Value != null ? Value.Name : string.Empty;
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                if (reader.GetVersion("AC_ZoneCategory").major == 1)
                {
                    Value = new ArchiCAD.Base.AC_ZoneCategory();
                    Value.Read(reader);
                }
                else
                {
                    var byteArray = reader.GetByteArray("AC_AttributeData");
                    // The deserialized object must really be a zone category, or the cast throws
                    // an InvalidCastException that the filter below does not catch.
                    Value = (ArchiCAD.Base.AC_ZoneCategory)AC_Utility.Object.Deserialize_File(byteArray);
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
                writer.SetVersion("AC_ZoneCategory", new GH_IO.Types.GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));
                writer.SetByteArray("AC_AttributeData", AC_Utility.Object.Serialize_File(Value));
            }
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Wrapper for layers; the version entry is stored under "AC_Layer".
    /// </summary>
    public sealed class AC_Layer : AC_Attr<ArchiCAD.Base.AC_Layer>
    {
        public override string TypeDescription => Resources.Resources.AC_Layer_Type_Description;
        public override string TypeName => Resources.Resources.AC_Layer_Type_Name;

        public AC_Layer() { }
        public AC_Layer(ArchiCAD.Base.AC_Layer attribute) : base(attribute) { }

        public override bool CastFrom(object source)
        {
            if (source is ArchiCAD.Base.AC_Layer)
            {
                Value = (ArchiCAD.Base.AC_Layer)source;
                return true;
            }
            return base.CastFrom(source);
        }

        /// <summary>
        /// The duplicate wraps a clone, so renaming a layer on one wrapper does not change the
        /// other.
        /// </summary>
        public override IGH_Goo Duplicate() => new AC_Layer(CloneValue());

        public override string ToString()
        {
            return Value != null ? Value.Name : string.Empty;
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                if (reader.GetVersion("AC_Layer").major == 1)
                {
                    Value = new ArchiCAD.Base.AC_Layer();
                    Value.Read(reader);
                }
                else
                {
                    var byteArray = reader.GetByteArray("AC_AttributeData");
                    Value = (ArchiCAD.Base.AC_Layer)AC_Utility.Object.Deserialize_File(byteArray);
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
                writer.SetVersion("AC_Layer", new GH_IO.Types.GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));
                writer.SetByteArray("AC_AttributeData", AC_Utility.Object.Serialize_File(Value));
            }
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Wrapper for line types, following the same storage layout as its siblings.
    /// </summary>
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
                // Selects between the reader path and the byte-array path by major version only;
                // minor and revision do not affect the choice.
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

    /// <summary>
    /// Wrapper for materials; CastFrom accepts a raw material before deferring to the base class.
    /// </summary>
    public sealed class AC_Material : AC_Attr<ArchiCAD.Base.AC_Material>
    {
        public override string TypeDescription => Resources.Resources.AC_Material_Type_Description;
        public override string TypeName => Resources.Resources.AC_Material_Type_Name;

        public AC_Material() { }
        public AC_Material(ArchiCAD.Base.AC_Material attribute) : base(attribute) { }

        public override bool CastFrom(object source)
        {
            if (source is ArchiCAD.Base.AC_Material)
            {
                Value = (ArchiCAD.Base.AC_Material)source;
                return true;
            }
            return base.CastFrom(source);
        }

        public override IGH_Goo Duplicate() => new AC_Material(CloneValue());

        public override string ToString()
        {
            return Value != null ? Value.Name : string.Empty;
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                if (reader.GetVersion("AC_Material").major == 1)
                {
                    Value = new ArchiCAD.Base.AC_Material();
                    Value.Read(reader);
                }
                else
                {
                    var byteArray = reader.GetByteArray("AC_AttributeData");
                    Value = (ArchiCAD.Base.AC_Material)AC_Utility.Object.Deserialize_File(byteArray);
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
                // Writes the material's own three-part version so that Read can pick the matching
                // decoding path.
                writer.SetVersion("AC_Material", new GH_IO.Types.GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));
                writer.SetByteArray("AC_AttributeData", AC_Utility.Object.Serialize_File(Value));
            }
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Wrapper for pens, with the same cast, duplicate and storage rules as the other attribute
    /// wrappers.
    /// </summary>
    public sealed class AC_Pen : AC_Attr<ArchiCAD.Base.AC_Pen>
    {
        public override string TypeDescription => Resources.Resources.AC_Pen_Type_Description;
        public override string TypeName => Resources.Resources.AC_Pen_Type_Name;

        public AC_Pen() { }
        public AC_Pen(ArchiCAD.Base.AC_Pen attribute) : base(attribute) { }

        public override bool CastFrom(object source)
        {
            if (source is ArchiCAD.Base.AC_Pen)
            {
                Value = (ArchiCAD.Base.AC_Pen)source;
                return true;
            }
            return base.CastFrom(source);
        }

        public override IGH_Goo Duplicate() => new AC_Pen(CloneValue());

        public override string ToString()
        {
            return Value != null ? Value.Name : string.Empty;
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                if (reader.GetVersion("AC_Pen").major == 1)
                {
                    Value = new ArchiCAD.Base.AC_Pen();
                    Value.Read(reader);
                }
                else
                {
                    var byteArray = reader.GetByteArray("AC_AttributeData");
                    Value = (ArchiCAD.Base.AC_Pen)AC_Utility.Object.Deserialize_File(byteArray);
                }
            }
            catch (Exception ex) when (ex.GetType() == typeof(NullReferenceException))
            {
                // A NullReferenceException while the pen is restored ends the read with false and
                // skips the base data.
                return false;
            }
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            if (Value != null)
            {
                writer.SetVersion("AC_Pen", new GH_IO.Types.GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));
                writer.SetByteArray("AC_AttributeData", AC_Utility.Object.Serialize_File(Value));
            }
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Wrapper for profiles; it follows the same pattern, and its version entry is named
    /// "AC_Profile".
    /// </summary>
    public sealed class AC_Profile : AC_Attr<ArchiCAD.Base.AC_Profile>
    {
        public override string TypeDescription => Resources.Resources.AC_Profile_Type_Description;
        public override string TypeName => Resources.Resources.AC_Profile_Type_Name;

        public AC_Profile() { }
        public AC_Profile(ArchiCAD.Base.AC_Profile attribute) : base(attribute) { }

        public override bool CastFrom(object source)
        {
            if (source is ArchiCAD.Base.AC_Profile)
            {
                Value = (ArchiCAD.Base.AC_Profile)source;
                return true;
            }
            return base.CastFrom(source);
        }

        public override IGH_Goo Duplicate() => new AC_Profile(CloneValue());

        public override string ToString()
        {
            return Value != null ? Value.Name : string.Empty;
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                if (reader.GetVersion("AC_Profile").major == 1)
                {
                    Value = new ArchiCAD.Base.AC_Profile();
                    Value.Read(reader);
                }
                else
                {
                    var byteArray = reader.GetByteArray("AC_AttributeData");
                    Value = (ArchiCAD.Base.AC_Profile)AC_Utility.Object.Deserialize_File(byteArray);
                }
            }
            catch (Exception ex) when (ex.GetType() == typeof(NullReferenceException))
            {
                return false;
            }
            // Reached only if the profile was restored without a NullReferenceException, so the
            // base data is read last.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            if (Value != null)
            {
                writer.SetVersion("AC_Profile", new GH_IO.Types.GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));
                writer.SetByteArray("AC_AttributeData", AC_Utility.Object.Serialize_File(Value));
            }
            return base.Write(writer);
        }
    }
}
