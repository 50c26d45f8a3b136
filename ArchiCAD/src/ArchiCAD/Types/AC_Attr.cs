/*
 * Grasshopper wrapper types for ArchiCAD attributes. Each sealed class holds one attribute object
 * from ArchiCAD.Base in the Value of AC_Goo and gives it a display name, a description, a cast
 * rule and a text form. AC_Attr<T> supplies the shared parts: validity means a non-null Value, and
 * EmitAcAttribute hands that value back as the base IAC_Attr interface. Each CastFrom stores an
 * instance of its own base type directly and passes any other source to the base implementation.
 * Names and descriptions come from the Resources strings rather than literals.
 */
using ArchiCAD.Base;
using Grasshopper.Kernel.Types;

namespace ArchiCAD.Types
{
    /// <summary>
    /// T is constrained to reference types implementing ArchiCAD.Base.IAC_Attr, so Value can be
    /// null and can be returned as that interface without conversion.
    /// </summary>
    public abstract class AC_Attr<T> : AC_Goo<T>, IAC_Attr
        where T : class, ArchiCAD.Base.IAC_Attr
    {
        protected AC_Attr()
        {
        }

        protected AC_Attr(T elem) : base(elem)
        {
        }

        /// <summary>
        /// An empty wrapper, for example one built with the parameterless constructor, stays
        /// invalid until CastFrom or a setter supplies Value.
        /// </summary>
        public override bool IsValid => Value != null;
        /// <summary>
        /// Returns the same reference the wrapper holds, or null when the wrapper is empty.
        /// </summary>
        public ArchiCAD.Base.IAC_Attr EmitAcAttribute()
        {
            return Value;
        }
    }

    public sealed class AC_BuildingMaterial : AC_Attr<ArchiCAD.Base.AC_BuildingMaterial>
    {
        public AC_BuildingMaterial()
        {
        }

        /// <summary>
        /// Only this class and AC_Layer offer a constructor taking the attribute; the others are
        /// filled through CastFrom.
        /// </summary>
        public AC_BuildingMaterial(ArchiCAD.Base.AC_BuildingMaterial attribute) : base(attribute)
        {
        }


        public override string TypeDescription => Resources.Resources.AC_BuildingMat_Type_Description;

        public override string TypeName => Resources.Resources.AC_BuildingMat_Type_Name;

        /// <summary>
        /// A matching ArchiCAD.Base.AC_BuildingMaterial is stored by reference and accepted.
        /// Anything else, including null, goes to the base CastFrom.
        /// </summary>
        public override bool CastFrom(object source)
        {
            if (source is ArchiCAD.Base.AC_BuildingMaterial material)
            {
                Value = material;
                return true;
            }

            return base.CastFrom(source);
        }

        public override string ToString()
        {
            // Shows the Id, two spaces, then the Name: Id 12 and Name Concrete give "12
            // Concrete". An empty wrapper prints as an empty string.
            return Value == null ? string.Empty : $"{Value.Id}  {Value.Name}";
        }
    }

    public sealed class AC_Composite : AC_Attr<ArchiCAD.Base.AC_Composite>
    {
        public AC_Composite()
        {
        }

        public override string TypeDescription => Resources.Resources.AC_Composite_Type_Description;

        public override string TypeName => Resources.Resources.AC_Composite_Type_Name;

        /// <summary>
        /// Composites use the same pattern: an exact base-type match is stored, and other sources
        /// defer to the base.
        /// </summary>
        public override bool CastFrom(object source)
        {
            if (source is ArchiCAD.Base.AC_Composite composite)
            {
                Value = composite;
                return true;
            }

            return base.CastFrom(source);
        }

        public override string ToString()
        {
            // Composites, like every class below, display only the Name, so two attributes with
            // equal names print identically.
            return Value == null ? string.Empty : Value.Name;
        }
    }

    public sealed class AC_FillPattern : AC_Attr<ArchiCAD.Base.AC_FillPattern>
    {
        public AC_FillPattern()
        {
        }

        public override string TypeDescription => Resources.Resources.AC_FillPattern_Type_Description;

        public override string TypeName => Resources.Resources.AC_FillPattern_Type_Name;

        public override bool CastFrom(object source)
        {
            if (source is ArchiCAD.Base.AC_FillPattern pattern)
            {
                Value = pattern;
                return true;
            }

            return base.CastFrom(source);
        }

        public override string ToString()
        {
            return Value == null ? string.Empty : Value.Name;
        }
    }

    public sealed class AC_ZoneCategory : AC_Attr<ArchiCAD.Base.AC_ZoneCategory>
    {
        public AC_ZoneCategory()
        {
        }

        public override string TypeDescription => Resources.Resources.AC_ZoneCategory_Type_Description;

        public override string TypeName => Resources.Resources.AC_ZoneCategory_Type_Name;

        /// <summary>
        /// Assigning Value here replaces whatever the wrapper held, with no check on the old value.
        /// </summary>
        public override bool CastFrom(object source)
        {
            if (source is ArchiCAD.Base.AC_ZoneCategory pattern)
            {
                Value = pattern;
                return true;
            }

            return base.CastFrom(source);
        }

        public override string ToString()
        {
            return Value == null ? string.Empty : Value.Name;
        }
    }

    public sealed class AC_Layer : AC_Attr<ArchiCAD.Base.AC_Layer>
    {
        public AC_Layer()
        {
        }

        /// <summary>
        /// Wraps an existing layer directly, the only way besides CastFrom to fill this type.
        /// </summary>
        public AC_Layer(ArchiCAD.Base.AC_Layer attribute) : base(attribute)
        {
        }

        public override string TypeDescription => Resources.Resources.AC_Layer_Type_Description;

        public override string TypeName => Resources.Resources.AC_Layer_Type_Name;
        /// <summary>
        /// A layer is accepted only as ArchiCAD.Base.AC_Layer. A layer already wrapped in this
        /// class does not match here and is left to the base CastFrom.
        /// </summary>
        public override bool CastFrom(object source)
        {
            if (source is ArchiCAD.Base.AC_Layer layer)
            {
                Value = layer;
                return true;
            }
            return base.CastFrom(source);
        }

        public override string ToString()
        {
            return Value == null? string.Empty : Value.Name;
        }
    }

    public sealed class AC_LineType : AC_Attr<ArchiCAD.Base.AC_LineType>
    {
        public AC_LineType()
        {
        }

        /// <summary>
        /// TypeName and TypeDescription are read from the resource strings on each access.
        /// </summary>
        public override string TypeDescription => Resources.Resources.AC_LineType_Type_Description;

        public override string TypeName => Resources.Resources.AC_LineType_Type_Name;

        public override bool CastFrom(object source)
        {
            if (source is ArchiCAD.Base.AC_LineType line)
            {
                Value = line;
                return true;
            }

            return base.CastFrom(source);
        }

        public override string ToString()
        {
            return Value == null ? string.Empty : Value.Name;
        }
    }

    public sealed class AC_Material : AC_Attr<ArchiCAD.Base.AC_Material>
    {
        public AC_Material()
        {
        }
        public override string TypeDescription => Resources.Resources.AC_Material_Type_Description;

        public override string TypeName => Resources.Resources.AC_Material_Type_Name;
        public override bool CastFrom(object source)
        {
            if (source is ArchiCAD.Base.AC_Material material)
            {
                Value = material;
                return true;
            }
            return base.CastFrom(source);
        }
        public override string ToString()
        {
            return Value == null ? string.Empty : Value.Name;
        }
    }

    public sealed class AC_Pen : AC_Attr<ArchiCAD.Base.AC_Pen>
    {
        public AC_Pen()
        {
        }

        public override string TypeDescription => Resources.Resources.AC_Pen_Type_Description;

        public override string TypeName => Resources.Resources.AC_Pen_Type_Name;

        /// <summary>
        /// Pens use the same rule: a base AC_Pen is stored, and anything else defers to the base.
        /// </summary>
        public override bool CastFrom(object source)
        {
            if (source is ArchiCAD.Base.AC_Pen pen)
            {
                Value = pen;
                return true;
            }

            return base.CastFrom(source);
        }

        public override string ToString()
        {
            return Value == null ? string.Empty : Value.Name;
        }
    }

    public sealed class AC_Profile : AC_Attr<ArchiCAD.Base.AC_Profile>
    {
        public AC_Profile()
        {
        }

        public override string TypeDescription => Resources.Resources.AC_Profile_Type_Description;

        public override string TypeName => Resources.Resources.AC_Profile_Type_Name;

        /// <summary>
        /// Profiles follow the same cast rule as the other attributes.
        /// </summary>
        public override bool CastFrom(object source)
        {
            if (source is ArchiCAD.Base.AC_Profile profile)
            {
                Value = profile;
                return true;
            }

            return base.CastFrom(source);
        }

        public override string ToString()
        {
            return Value == null ? string.Empty : Value.Name;
        }
    }
}
