/*
 * Builds the concrete command object for an incoming JSON message by reading its integer "Type"
 * field and creating the matching class, which JsonCreationConverter.ReadJson then populates from
 * the same JSON. Unlike the attribute and curve converters, GetCommandType throws when the field
 * is not an integer instead of falling back to a default value. Create also throws for any value
 * it does not map. Because ReadJson catches every exception, each of these failures reaches the
 * caller as a null command rather than an error.
 */
using System;
using ArchiCAD.Commands.Get;
using Newtonsoft.Json.Linq;

namespace ArchiCAD.Commands
{
    public class CommandConverter : JsonCreationConverter<IAC_Command_Get>
    {
        /// <summary>
        /// Returns the field cast to AC_Command_Get_Type only when it exists and is a JSON integer.
        /// A string "1", a float or an explicit null reaches the NotSupportedException, so there is
        /// no neutral fallback value here.
        /// </summary>
        private AC_Command_Get_Type GetCommandType(string fieldName, JObject jObject)
        {
            if (FieldExists(fieldName, jObject))
            {
                var jType = jObject[fieldName].Type;
                if (jType == JTokenType.Integer)
                {
                    var value = jObject[fieldName].Value<int>();
                    return (AC_Command_Get_Type) value;
                }
            }
            throw new NotSupportedException();
        }

        protected override IAC_Command_Get Create(Type objectType, JObject jObject)
        {
            // A missing "Type" skips the switch and throws InvalidCastException, while a present
            // but non-integer one throws earlier, from GetCommandType.
            if (FieldExists("Type", jObject))
            {
                var commandType = GetCommandType("Type", jObject);
                switch (commandType)
                {
                    // No_Changes still produces a real object, so even a no-op message is
                    // populated and returned rather than mapped to null.
                    case AC_Command_Get_Type.No_Changes:
                    {
                        return new AC_NoChanges();
                    }
                    case AC_Command_Get_Type.Select:
                    {
                        return new AC_Select();
                    }
                    case AC_Command_Get_Type.Refresh:
                    {
                        return new AC_Refresh();
                    }
                    case AC_Command_Get_Type.LibPart_Changes:
                    {
                        return new AC_LibPart_Changes();
                    }
                    case AC_Command_Get_Type.Attribute_Created:
                    {
                        return new AC_Attribute_Created();
                    }
                    case AC_Command_Get_Type.Attribute_Changed:
                    {
                        return new AC_Attribute_Changed();
                    }
                    case AC_Command_Get_Type.Attribute_Deleted:
                    {
                        return new AC_Attribute_Deleted();
                    }
                    case AC_Command_Get_Type.Navigator_Created:
                    {
                        return new AC_NavItem_Created();
                    }
                    case AC_Command_Get_Type.Navigator_Changed:
                    {
                        return new AC_NavItem_Changed();
                    }
                    case AC_Command_Get_Type.NaviItem_Deleted:
                    {
                        return new AC_NavItem_Deleted();
                    }
                    case AC_Command_Get_Type.Connection_Started:
                    {
                        return new AC_Connection_Started();
                    }
                    case AC_Command_Get_Type.Connection_Ended:
                    {
                        return new AC_Connection_Ended();
                    }
                    case AC_Command_Get_Type.StoryEvent:
                    {
                        return new AC_StoryEvent();
                    }
                    case AC_Command_Get_Type.Property_Changed:
                    {
                        return new AC_Property_Changes();
                    }
                    case AC_Command_Get_Type.Preview_Changed:
                    {
                        return new AC_Preview_Changed();
                    }
                    case AC_Command_Get_Type.Classification_Changed:
                    {
                        return new AC_Classification_Changes();
                    }
                    // An integer that casts to no mapped member, for example one above the highest
                    // enum value, lands here.
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            throw new InvalidCastException("Invalid element");
        }
    }
}
