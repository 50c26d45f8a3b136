/*
 * Chooses AC_Arc or AC_Line for a JSON curve object from its integer "Type" field before
 * JsonCreationConverter populates it. Every other case ends in an exception, which ReadJson turns
 * into a null result.
 */
using ArchiCAD.Base;
using Newtonsoft.Json.Linq;

namespace ArchiCAD.Commands
{
    public class CurveConverter : JsonCreationConverter<IAC_Curve>
    {
        private AC_Curve_Type GetCurveType(string fieldName, JObject jObject)
        {
            if (FieldExists(fieldName, jObject) &&
                jObject[fieldName].Type == JTokenType.Integer)
            {
                var value = jObject[fieldName].Value<int>();
                return (AC_Curve_Type) value;
            }
            return AC_Curve_Type.AC_None;
        }

        protected override IAC_Curve Create(System.Type objectType, JObject jObject)
        {
            if (FieldExists("Type", jObject))
            {
                var type = GetCurveType("Type", jObject);
                switch (type)
                {
                    // Breaking here instead of returning sends AC_None, including a missing or
                    // non-integer "Type", to the InvalidCastException below.
                    case AC_Curve_Type.AC_None:
                    {
                        break;
                    }
                    case AC_Curve_Type.AC_Arc:
                    {
                        return new AC_Arc();
                    }
                    case AC_Curve_Type.AC_Line:
                    {
                        return new AC_Line();
                    }
                    // Integers outside the two mapped curve kinds end here.
                    default:
                        throw new System.ArgumentOutOfRangeException();
                }
            }

            throw new System.InvalidCastException("Invalid element");
        }
    }
}
