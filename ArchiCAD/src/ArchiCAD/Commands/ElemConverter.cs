/*
 * Maps a JSON element object to an empty instance of the matching element class, so that
 * JsonCreationConverter.ReadJson can populate it from the same JSON. Create reads the integer
 * "Type" field through GetElemType and switches on it. Shells need a second integer, "SubType",
 * and stair structures need two more, "StructureType" and "Role", each read by its own helper. All
 * four helpers cast the field when it exists and is a JSON integer, and otherwise return a neutral
 * enum member, which Create turns into null or, for a missing role, an exception. Unmapped values
 * throw ArgumentOutOfRangeException, which ReadJson also reduces to null.
 */
using System;
using ArchiCAD.Base;
using Newtonsoft.Json.Linq;

namespace ArchiCAD.Commands
{
    public class ElemConverter : JsonCreationConverter<IAC_Elem>
    {
        /// <summary>
        /// Reads the shell "SubType". An absent or non-integer value gives AC_None, which Create
        /// answers with null, so a shell with no usable subtype is never populated.
        /// </summary>
        private AC_Shell_Type GetElemShellType(string fieldName, JObject jObject)
        {
            if (FieldExists(fieldName, jObject) &&
                jObject[fieldName].Type == JTokenType.Integer)
            {
                var value = jObject[fieldName].Value<int>();
                return (AC_Shell_Type) value;
            }
            return AC_Shell_Type.AC_None;
        }
        /// <summary>
        /// Reads "StructureType". The fallback AC_Stair_No_Structure makes Create return null, the
        /// same result as an explicit no-structure value.
        /// </summary>
        private AC_Stair_Structure_Type GetElemStairStructureType(string fieldName, JObject jObject)
        {
            if (FieldExists(fieldName, jObject) &&
                jObject[fieldName].Type == JTokenType.Integer)
            {
                var value = jObject[fieldName].Value<int>();
                return (AC_Stair_Structure_Type)value;
            }
            return AC_Stair_Structure_Type.AC_Stair_No_Structure;
        }
        /// <summary>
        /// Reads "Role". The fallback NoRole matches neither Flight nor Landing, so a stair
        /// structure without a usable role throws inside Create.
        /// </summary>
        private AC_StairPartRole GetElemStairStructureRoleType(string fieldName, JObject jObject)
        {
            if (FieldExists(fieldName, jObject) &&
                jObject[fieldName].Type == JTokenType.Integer)
            {
                var value = jObject[fieldName].Value<int>();
                return (AC_StairPartRole)value;
            }
            return AC_StairPartRole.NoRole;
        }
        /// <summary>
        /// Reads the main "Type". Falling back to AC_None rather than throwing means a missing,
        /// null, string or float type yields a null element instead of an exception.
        /// </summary>
        private AC_Elem_Type GetElemType(string fieldName, JObject jObject)
        {
            if (FieldExists(fieldName, jObject) &&
                jObject[fieldName].Type == JTokenType.Integer)
            {
                var value = jObject[fieldName].Value<int>();
                return (AC_Elem_Type) value;
            }
            return AC_Elem_Type.AC_None;
        }

        protected override IAC_Elem Create(Type objectType, JObject jObject)
        {
            // There is no FieldExists check first, unlike the attribute and command converters. A
            // missing "Type" becomes AC_None through GetElemType and returns null, so this method
            // never throws InvalidCastException.
            var type = GetElemType("Type", jObject);
            switch (type)
            {
                // Null tells ReadJson to skip Populate and hand null back to the caller.
                case AC_Elem_Type.AC_None:
                {
                    return null;
                }
                // Each plain case returns a fresh, unpopulated instance, whose fields are filled
                // afterwards by serializer.Populate in ReadJson.
                case AC_Elem_Type.AC_Wall:
                {
                    return new AC_Wall();
                }
                case AC_Elem_Type.AC_Column:
                {
                    return new AC_Column();
                }
                case AC_Elem_Type.AC_Beam:
                {
                    return new AC_Beam();
                }
                case AC_Elem_Type.AC_Window:
                {
                    return new AC_Window();
                }
                case AC_Elem_Type.AC_Door:
                {
                    return new AC_Door();
                }
                case AC_Elem_Type.AC_Object:
                {
                    return new AC_Object();
                }
                case AC_Elem_Type.AC_Slab:
                {
                    return new AC_Slab();
                }
                case AC_Elem_Type.AC_Zone:
                {
                    return new AC_Zone();
                }
                case AC_Elem_Type.AC_Roof:
                {
                    return new AC_Roof();
                }
                case AC_Elem_Type.AC_Mesh:
                {
                    return new AC_Mesh();
                }
                case AC_Elem_Type.AC_Hatch:
                {
                    return new AC_Hatch();
                }
                // Lines, polylines, arcs and circles all become AC_Polyline, so the class of the
                // result does not record which of the four the JSON named.
                case AC_Elem_Type.AC_Line:
                case AC_Elem_Type.AC_Polyline:
                case AC_Elem_Type.AC_Arc:
                case AC_Elem_Type.AC_Circle:
                {
                    return new AC_Polyline();
                }
                case AC_Elem_Type.AC_Morph:
                {
                    return new AC_Morph();
                }
                case AC_Elem_Type.AC_Spline:
                {
                    return new AC_Spline();
                }
                case AC_Elem_Type.AC_CurtainWall:
                {
                    return new AC_CurtainWall();
                }
                case AC_Elem_Type.AC_CurtainWall_Scheme:
                {
                    return new AC_CurtainWall_Scheme();
                }
                case AC_Elem_Type.AC_CurtainWall_Frame:
                {
                    return new AC_CurtainWall_Frame();
                }
                case AC_Elem_Type.AC_CurtainWall_Panel:
                {
                    return new AC_CurtainWall_Panel();
                }
                case AC_Elem_Type.AC_Shell:
                {
                    // Shells are split by "SubType" rather than by the main type. For example,
                    // Type AC_Shell with SubType AC_Revolved gives AC_Shell_Revolved, while a
                    // missing SubType gives null.
                    var ShellType = GetElemShellType("SubType", jObject);
                    switch (ShellType)
                    {
                        case AC_Shell_Type.AC_None:
                        {
                            return null;
                        }
                        case AC_Shell_Type.AC_Extruded:
                        {
                            return new AC_Shell_Extruded();
                        }
                        case AC_Shell_Type.AC_Revolved:
                        {
                            return new AC_Shell_Revolved();
                        }
                        case AC_Shell_Type.AC_Ruled:
                        {
                            return new AC_Shell_Ruled();
                        }
                        // Integer subtypes outside the three mapped shapes end here.
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
                // Stairs, railings, risers and treads map directly, unlike the structure parts
                // below, which need extra fields.
                case AC_Elem_Type.AC_Stair:
                {
                    return new AC_Stair();
                }
                case AC_Elem_Type.AC_Railing:
                {
                    return new AC_Railing();
                }
                case AC_Elem_Type.AC_Stair_Riser:
                {
                    return new AC_Stair_Riser();
                }
                case AC_Elem_Type.AC_Stair_Tread:
                {
                    return new AC_Stair_Tread();
                }
                // Stair structures are the only case needing two extra fields, which gives a
                // two-level choice: first the structure kind, then the role.
                case AC_Elem_Type.AC_Stair_Structure:
                {
                    // Both fields are read before branching, so the role is read even when the
                    // structure type alone decides the result; no structure gives null whatever
                    // the role.
                    AC_Stair_Structure_Type structureType = GetElemStairStructureType("StructureType", jObject);
                    AC_StairPartRole roleType = GetElemStairStructureRoleType("Role", jObject);
                    switch (structureType)
                    {
                        case AC_Stair_Structure_Type.AC_Stair_No_Structure:
                        {
                            return null;
                        }
                        // Stringers pick between two classes by role, Flight or Landing. Any other
                        // role, including the NoRole fallback, throws.
                        case AC_Stair_Structure_Type.AC_Stair_Stringers:
                        {
                            switch (roleType)
                            {
                                case AC_StairPartRole.Flight:
                                {
                                    return new AC_Stair_Structure_Stringers_Flight();
                                }
                                case AC_StairPartRole.Landing:
                                {
                                    return new AC_Stair_Structure_Stringers_Landing();
                                }
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                        }
                        // Every structure type other than no-structure and stringers is treated as
                        // the underside form. Any other structure integer therefore still yields
                        // an underside object when the role is Flight or Landing.
                        default:
                        {
                            switch (roleType)
                            {
                                case AC_StairPartRole.Flight:
                                {
                                    return new AC_Stair_Structure_UnderSide_Flight();
                                }
                                case AC_StairPartRole.Landing:
                                {
                                    return new AC_Stair_Structure_UnderSide_Landing();
                                }
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                        }
                    }
                }
                // Railing sub-parts each map one-to-one to their own class, like the stair parts
                // above.
                case AC_Elem_Type.AC_Railing_Baluster:
                {
                    return new AC_Railing_Baluster();
                }
                case AC_Elem_Type.AC_Railing_BalusterSet:
                {
                    return new AC_Railing_BalusterSet();
                }
                case AC_Elem_Type.AC_Railing_Handrail:
                {
                    return new AC_Railing_Handrail();
                }
                case AC_Elem_Type.AC_Railing_HandrailConnection:
                {
                    return new AC_Railing_HandrailConnection();
                }
                case AC_Elem_Type.AC_Railing_HandrailEnd:
                {
                    return new AC_Railing_HandrailEnd();
                }
                case AC_Elem_Type.AC_Railing_InnerPost:
                {
                    return new AC_Railing_InnerPost();
                }
                case AC_Elem_Type.AC_Railing_Node:
                {
                    return new AC_Railing_Node();
                }
                case AC_Elem_Type.AC_Railing_Panel:
                {
                    return new AC_Railing_Panel();
                }
                case AC_Elem_Type.AC_Railing_Pattern:
                {
                    return new AC_Railing_Pattern();
                }
                case AC_Elem_Type.AC_Railing_Post:
                {
                    return new AC_Railing_Post();
                }
                case AC_Elem_Type.AC_Railing_Rail:
                {
                    return new AC_Railing_Rail();
                }
                case AC_Elem_Type.AC_Railing_RailConnection:
                {
                    return new AC_Railing_RailConnection();
                }
                case AC_Elem_Type.AC_Railing_RailEnd:
                {
                    return new AC_Railing_RailEnd();
                }
                case AC_Elem_Type.AC_Railing_Segment:
                {
                    return new AC_Railing_Segment();
                }
                case AC_Elem_Type.AC_Railing_Toprail:
                {
                    return new AC_Railing_Toprail();
                }
                case AC_Elem_Type.AC_Railing_ToprailConnection:
                {
                    return new AC_Railing_ToprailConnection();
                }
                case AC_Elem_Type.AC_Railing_ToprailEnd:
                {
                    return new AC_Railing_ToprailEnd();
                }

                // Any integer type with no case above ends here, and ReadJson catches the
                // exception and returns null.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
