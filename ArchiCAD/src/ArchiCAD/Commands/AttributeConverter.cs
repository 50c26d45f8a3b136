/*
 * Turns a JSON object into an empty attribute instance chosen by its integer "Type" field, so that
 * the shared ReadJson in JsonCreationConverter can then populate it from the same JSON.
 * GetAttributeType reads and casts the field, and Create maps the resulting enum to a concrete
 * class. It yields null when there is no usable type or the value is unmapped.
 */
using ArchiCAD.Base;
using Newtonsoft.Json.Linq;

namespace ArchiCAD.Commands
{
    public class AttributeConverter : JsonCreationConverter<IAC_Attr>
    {
        /// <summary>
        /// Reads fieldName as an integer and casts it to AC_Attr_Type. A missing field, an explicit
        /// JSON null, a string such as "3" or a float such as 3.0 all give AC_None instead of
        /// throwing. Any integer casts, even one with no named enum member.
        /// </summary>
        private AC_Attr_Type GetAttributeType(string fieldName, JObject jObject)
        {
            if (FieldExists(fieldName, jObject) &&
                jObject[fieldName].Type == JTokenType.Integer)
            {
                var value = jObject[fieldName].Value<int>();
                return (AC_Attr_Type) value;
            }
            return AC_Attr_Type.AC_None;
        }

        protected override IAC_Attr Create(System.Type objectType, JObject jObject)
        {
            // Only a wholly absent "Type" property reaches the throw below, and ReadJson catches
            // that exception and returns null.
            if (FieldExists("Type", jObject))
            {
                var attributeType = GetAttributeType("Type", jObject);
                switch (attributeType)
                {
                    case AC_Attr_Type.AC_None:
                    {
                        return null;
                    }
                    case AC_Attr_Type.AC_Pen:
                    {
                        return new AC_Pen();
                    }
                    case AC_Attr_Type.AC_Layer:
                    {
                        return new AC_Layer();
                    }
                    case AC_Attr_Type.AC_LineType:
                    {
                        return new AC_LineType();
                    }
                    case AC_Attr_Type.AC_FillPattern:
                    {
                        return new AC_FillPattern();
                    }
                    case AC_Attr_Type.AC_Composite:
                    {
                        return new AC_Composite();
                    }
                    case AC_Attr_Type.AC_Material:
                    {
                        return new AC_Material();
                    }
                    case AC_Attr_Type.AC_Profile:
                    {
                        return new AC_Profile();
                    }
                    case AC_Attr_Type.AC_BuildingMat:
                    {
                        return new AC_BuildingMaterial();
                    }
                    case AC_Attr_Type.AC_ZoneCategory:
                    {
                        return new AC_ZoneCategory();
                    }
                    default:
                    {
                        return null;
                    }
                }
            }

            throw new System.InvalidCastException("Invalid Attribute");
        }
    }
}
