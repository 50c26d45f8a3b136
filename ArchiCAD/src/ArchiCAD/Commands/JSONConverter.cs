/*
 * Json.NET converters that turn a JSON object into the right concrete class by reading its integer
 * "Type" field. Each Create reads that field, casts it to an enum and maps each listed value to a
 * fresh instance built with its parameterless constructor. The two converters differ in how they
 * fail: an unknown or non-integer attribute type yields null, while an unknown or non-integer
 * command type throws.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ArchiCAD.Base;
using ArchiCAD.Commands.Get;


namespace ArchiCAD.Commands
{
    public class AttributeConverter : JsonCreationConverter<IAC_Attr>
    {
        /// <summary>
        /// Returns AC_None both when the field is missing and when it is not a JSON integer, for
        /// example "Type": "3" given as a string, so callers cannot tell these cases from an
        /// explicit AC_None.
        /// </summary>
        private AC_Attr_Type GetAttributeType(string fieldName, JObject jObject)
        {
            if (FieldExists(fieldName, jObject))
            {
                if (jObject[fieldName].Type == JTokenType.Integer)
                {
                    int typeInt = jObject[fieldName].Value<int>();

                    // The cast is unchecked: an integer with no matching AC_Attr_Type member
                    // passes through and later falls into the switch default.
                    return (AC_Attr_Type)typeInt;
                }
            }

            return AC_Attr_Type.AC_None;
        }

        protected override IAC_Attr Create(Type objectType, JObject jObject)
        {
            if (FieldExists("Type", jObject))
            {
                AC_Attr_Type type = GetAttributeType("Type", jObject);

                switch (type)
                {
                    case AC_Attr_Type.AC_Pen:
                        return new AC_Pen();
                    case AC_Attr_Type.AC_Layer:
                        return new AC_Layer();
                    case AC_Attr_Type.AC_LineType:
                        return new AC_LineType();
                    case AC_Attr_Type.AC_FillPattern:
                        return new AC_FillPattern();
                    case AC_Attr_Type.AC_Composite:
                        return new AC_Composite();
                    case AC_Attr_Type.AC_Material:
                        return new AC_Material();
                    case AC_Attr_Type.AC_Profile:
                        return new AC_Profile();
                    case AC_Attr_Type.AC_BuildingMat:
                        return new AC_BuildingMaterial();
                    case AC_Attr_Type.AC_ZoneCategory:
                        return new AC_ZoneCategory();
                    // AC_None and any unlisted value both give null, so a bad attribute type
                    // produces a null attribute rather than an error.
                    case AC_Attr_Type.AC_None:
                        return null;
                    default:
                        return null;
                }
            }

            // Reached only when the object has no Type field at all; a Type that is present but
            // unusable returns null instead of throwing.
            throw new InvalidCastException("Invalid Attribute");
        }
    }

    public class CommandConverter : JsonCreationConverter<IAC_Command_Get>
    {
        /// <summary>
        /// Unlike GetAttributeType, a missing or non-integer field throws NotSupportedException.
        /// Create calls this only after FieldExists, so in practice only the non-integer case
        /// throws here.
        /// </summary>
        private AC_Command_Get_Type GetCommandType(string fieldName, JObject jObject)
        {
            if (FieldExists(fieldName, jObject))
            {
                if (jObject[fieldName].Type == JTokenType.Integer)
                {
                    int typeInt = jObject[fieldName].Value<int>();

                    // This cast is unchecked as well; values outside the listed cases are caught
                    // by the switch default.
                    return (AC_Command_Get_Type)typeInt;
                }
            }

            throw new NotSupportedException();
        }

        protected override IAC_Command_Get Create(Type objectType, JObject jObject)
        {
            if (FieldExists("Type", jObject))
            {
                AC_Command_Get_Type type = GetCommandType("Type", jObject);

                // Every concrete IAC_Command_Get needs a case here; without one, data of that kind
                // fails with ArgumentOutOfRangeException.
                switch (type)
                {
                    case AC_Command_Get_Type.No_Changes:
                        return new AC_NoChanges();
                    case AC_Command_Get_Type.Select:
                        return new AC_Select();
                    case AC_Command_Get_Type.Refresh:
                        return new AC_Refresh();
                    case AC_Command_Get_Type.LibPart_Changes:
                        return new AC_LibPart_Changes();
                    case AC_Command_Get_Type.Attribute_Created:
                        return new AC_Attribute_Created();
                    case AC_Command_Get_Type.Attribute_Changed:
                        return new AC_Attribute_Changed();
                    case AC_Command_Get_Type.Attribute_Deleted:
                        return new AC_Attribute_Deleted();
                    case AC_Command_Get_Type.Navigator_Created:
                        return new AC_NavItem_Created();
                    case AC_Command_Get_Type.Navigator_Changed:
                        return new AC_NavItem_Changed();
                    case AC_Command_Get_Type.NaviItem_Deleted:
                        return new AC_NavItem_Deleted();
                    case AC_Command_Get_Type.Connection_Started:
                        return new AC_Connection_Started();
                    case AC_Command_Get_Type.Connection_Ended:
                        return new AC_Connection_Ended();
                    case AC_Command_Get_Type.StoryEvent:
                        return new AC_StoryEvent();
                    case AC_Command_Get_Type.Property_Changed:
                        return new AC_Property_Changes();
                    case AC_Command_Get_Type.Preview_Changed:
                        return new AC_Preview_Changed();
                    case AC_Command_Get_Type.Classification_Changed:
                        return new AC_Classification_Changes();
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // Thrown when the Type field is absent, the same exception type the attribute
            // converter uses for that case.
            throw new InvalidCastException("Invalid element");
        }
    }
}
