/*
 * Holds the classifications, ID, position, renovation status, structural function and property
 * list attached to an element. It also checks the three coded fields and renders everything as
 * readable text. ValueDescription prints the classifications and then the output of
 * PropertyListDescription, which groups properties by group name and formats each value according
 * to its collection type and value type. Read restores the same fields from a Grasshopper archive
 * and assigns the coded fields through their setters, so stored values are checked again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using ArchiCAD.Resources;
using GH_IO.Serialization;

namespace ArchiCAD.Base
{
    [Serializable]
    [DataContract]
    public sealed class AC_PropertySettings : AC_Item, IEquatable<AC_PropertySettings>, IComparable<AC_PropertySettings>
    {
        [DataMember(Name = "Classifications")]
        private List<AC_ElemClassification_AC21> mClassifications;
        [DataMember(Name = "ID")]
        private string mId;
        /// <summary>
        /// These nullable codes use null for "unset"; their setters accept only 0, 1 or 2.
        /// </summary>
        [DataMember(Name = "Position")]
        private int? mPosition;
        [DataMember(Name = "Properties")]
        private List<AC_Property_AC21> mProperties;
        [DataMember(Name = "Renovation")]
        private int? mRenovation;
        [DataMember(Name = "StructuralFunction")]
        private int? mStructuralFunction;
        private readonly Version mVersion;

        public List<AC_ElemClassification_AC21> Classifications
        {
            get
            {
                return mClassifications;
            }
            set
            {
                mClassifications = value;
            }
        }

        public string Id
        {
            get
            {
                return mId;
            }
            set
            {
                mId = value;
            }
        }

        /// <summary>
        /// Accepts null, 0, 1 or 2. Any other value throws with a resource message and leaves the
        /// stored value unchanged.
        /// </summary>
        public int? Position
        {
            get
            {
                return mPosition;
            }
            set
            {
                if (value != null && !(value == 0 || value == 1 || value == 2))
                    throw new Exception(Resources.Resources.AC_Settings_Position_Error);
                mPosition = value;
            }
        }

        public List<AC_Property_AC21> Properties
        {
            get
            {
                return mProperties;
            }
            set
            {
                mProperties = value;
            }
        }

        /// <summary>
        /// Same rule as Position: null or 0 to 2, and anything else throws.
        /// </summary>
        public int? RenovationStatus
        {
            get
            {
                return mRenovation;
            }
            set
            {
                if (value != null && !(value == 0 || value == 1 || value == 2))
                    throw new Exception(Resources.Resources.AC_Settings_RenovationStatus_Error);
                mRenovation = value;
            }
        }

        /// <summary>
        /// Same rule as Position: null or 0 to 2, and anything else throws.
        /// </summary>
        public int? StructuralFunction
        {
            get
            {
                return mStructuralFunction;
            }
            set
            {
                if (value != null && !(value == 0 || value == 1 || value == 2))
                    throw new Exception(Resources.Resources.AC_Settings_StructuralFunction_Error);
                mStructuralFunction = value;
            }
        }

        /// <summary>
        /// Produces one block per group. The group name sits on its own line, followed by each
        /// property indented four spaces as "Name (Type = type) : value". A null property list
        /// yields only the closing blank line.
        /// </summary>
        public string PropertyListDescription
        {
            get
            {
                var descr = new StringBuilder();
                if (Properties != null)
                {
                    // Properties are bucketed by GroupName so that members of one group print
                    // together even when they are interleaved in the list.
                    var propertyGroupDictionary = new Dictionary<string, List<AC_Property_AC21>>();
                    foreach (var property in Properties)
                    {
                        if (!propertyGroupDictionary.ContainsKey(property.GroupName))
                            propertyGroupDictionary.Add(property.GroupName, new List<AC_Property_AC21>());
                        propertyGroupDictionary[property.GroupName].Add(property);
                    }

                    foreach (var pair in propertyGroupDictionary)
                    {
                        if (pair.Value.Count > 0)
                        {
                            descr.Append(pair.Key);
                            descr.AppendLine();
                            foreach (var property in pair.Value)
                            {
                                descr.Append("    ");
                                descr.Append(string.Format("{0} (Type = {1}) : ", property.Name, property.TypeString));

                                // val stays empty when a branch finds no values, so the line then
                                // ends right after the colon.
                                string val = "";
                                // A single value prints only its first entry. Booleans are stored
                                // as numbers, and any non-zero value prints True.
                                if (property.CollectionType == PropertyCollectionType.Property_SingleCollectionType)
                                {
                                    switch (property.ValueType)
                                    {
                                        case VariantType.Property_IntegerValueType:
                                            if (property.NumberValues.Count > 0)
                                            {
                                                var tempVal = property.NumberValues[0];
                                                val = tempVal.ToString();
                                            }
                                            break;
                                        case VariantType.Property_StringValueType:
                                            if (property.StringValues.Count > 0)
                                            {
                                                val = property.StringValues[0];
                                            }
                                            break;
                                        case VariantType.Property_RealValueType:
                                            if (property.NumberValues.Count > 0)
                                            {
                                                val = property.NumberValues[0].ToString();
                                            }
                                            break;
                                        case VariantType.Property_BooleanValueType:
                                            if (property.NumberValues.Count > 0)
                                            {
                                                var bVal = property.NumberValues[0] != 0;
                                                val = bVal.ToString();
                                            }
                                            break;
                                        default:
                                            // An unrecognised value type throws and aborts the
                                            // whole description.
                                            throw new ArgumentOutOfRangeException();
                                    }
                                }

                                if (property.CollectionType ==
                                    PropertyCollectionType.Property_SingleChoiceEnumerationCollectionType)
                                {
                                    // The stored number is an index into PossibleValues, so a
                                    // value of 2 prints PossibleValues[2].
                                    if (property.NumberValues.Count > 0)
                                    {
                                        val = property.PossibleValues[(int)property.NumberValues[0]];
                                    }
                                }

                                // Every list item is followed by a space, trailing one included.
                                // Integers are cast to int, so a fractional value such as 2.7
                                // prints as 2. Booleans here count as true only when greater than
                                // zero.
                                if (property.CollectionType == PropertyCollectionType.Property_ListCollectionType)
                                {
                                    switch (property.ValueType)
                                    {
                                        case VariantType.Property_IntegerValueType:
                                            var intLstVal = property.NumberValues.Select(number => (int)number);
                                            foreach (var intVal in intLstVal)
                                            {
                                                val += intVal.ToString();
                                                val += " ";
                                            }
                                            break;
                                        case VariantType.Property_StringValueType:
                                            foreach (var lval in property.StringValues)
                                            {
                                                val += lval;
                                                val += " ";
                                            }
                                            break;
                                        case VariantType.Property_RealValueType:
                                            foreach (var realVal in property.NumberValues)
                                            {
                                                val += realVal.ToString();
                                                val += " ";
                                            }
                                            break;
                                        case VariantType.Property_BooleanValueType:
                                            var bVallist = property.NumberValues.Select(number => number > 0);
                                            foreach (var bVal in bVallist)
                                            {
                                                val += bVal.ToString();
                                                val += " ";
                                            }
                                            break;
                                        default:
                                            throw new ArgumentOutOfRangeException();
                                    }
                                }

                                if (property.CollectionType ==
                                    PropertyCollectionType.Property_MultipleChoiceEnumerationCollectionType)
                                {
                                    // Each stored number picks one of PossibleValues, so the
                                    // values 0 and 2 print the first and third choices separated
                                    // by spaces.
                                    var indexList = property.NumberValues.Select(number => (int)number);
                                    foreach (var index in indexList)
                                    {
                                        val += property.PossibleValues[index];
                                        val += " ";
                                    }
                                }

                                descr.Append(val);
                                descr.AppendLine();
                            }
                        }
                    }
                }
                // Always ends with a blank line, which separates this block from whatever follows.
                descr.AppendLine();
                return descr.ToString();
            }
        }

        /// <summary>
        /// Lists each classification name, indented, under a resource header. Then comes the
        /// properties header, followed by the grouped property text.
        /// </summary>
        public string ValueDescription
        {
            get
            {
                var descr = new StringBuilder();
                descr.Append(Resources.Resources.AC_Base_PropertySettings_Description_Classification);
                descr.AppendLine();
                foreach (var element in mClassifications)
                {
                    descr.Append("    ");
                    descr.Append(element.Name);
                    descr.AppendLine();
                }
                descr.AppendLine();
                descr.Append(Resources.Resources.AC_Base_PropertySettings_Description_Properties);
                descr.AppendLine();

                descr.Append(PropertyListDescription);

                return descr.ToString();
            }
        }

        public Version Version
        {
            get
            {
                return mVersion;
            }
        }

        /// <summary>
        /// Always a new, empty list: these settings report no runtime messages of their own.
        /// </summary>
        public override List<AC_RuntimeMessage> RunTimeMessages
        {
            get
            {
                return new List<AC_RuntimeMessage>();
            }
        }

        public AC_PropertySettings()
        {
            mVersion = new Version(3, 0, 0);
            mProperties = new List<AC_Property_AC21>();
            mClassifications = new List<AC_ElemClassification_AC21>();
        }

        /// <summary>
        /// Orders by Id using ordinal comparison, so neither case nor culture is folded: "B" sorts
        /// before "a".
        /// </summary>
        public int CompareTo(AC_PropertySettings other)
        {
            return string.Compare(mId, other.mId, StringComparison.Ordinal);
        }

        /// <summary>
        /// Two settings are equal when both Id and StructuralFunction match. Position, renovation,
        /// properties and classifications are not compared.
        /// </summary>
        public bool Equals(AC_PropertySettings other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return mId == other.mId && mStructuralFunction == other.mStructuralFunction;
        }

        /// <summary>
        /// Reads a property flag and a count, then that many property chunks found by index, then
        /// each optional field guarded by its own Has flag. The property list is replaced, but a
        /// category chunk is added to the classifications already present.
        /// </summary>
        public bool Read(GH_IReader reader)
        {
            try
            {
                bool hasProperties = reader.GetBoolean("AC_PropertySettings_HasProperties");
                mProperties = new List<AC_Property_AC21>();
                if (hasProperties)
                {
                    int count = reader.GetInt32("AC_PropertySettings_PropertiesCount");
                    for (var i = 0; i < count; ++i)
                    {
                        var property = new AC_Property_AC21();
                        property.Read(reader.FindChunk("AC_PropertySettings_Property", i));
                        mProperties.Add(property);
                    }
                }

                if (reader.GetBoolean("AC_PropertySettings_HasID"))
                {
                    Id = reader.GetString("AC_PropertySettings_ID");
                }
                if (reader.GetBoolean("AC_PropertySettings_HasStructuralFunction"))
                {
                    // The stored integer is narrowed to 16 bits before the setter checks it. So
                    // 65537 becomes 1 and is accepted, while 3 still throws.
                    StructuralFunction =
                        (int)(short)
                        reader.GetInt32("AC_PropertySettings_StructuralFunction");
                }
                if (reader.GetBoolean("AC_PropertySettings_HasPosition"))
                {
                    Position = (int)(short)reader.GetInt32("AC_PropertySettings_Position");
                }
                if (reader.GetBoolean("AC_PropertySettings_HasRenovation"))
                {
                    RenovationStatus =
                        (int)(short)
                        reader.GetInt32("AC_PropertySettings_Renovation");
                }

                if (reader.GetBoolean("AC_PropertySettings_HasCategory"))
                {
                    var category = new AC_ElemClassification_AC21();
                    category.Read(reader.FindChunk("AC_PropertySettings_Category"));
                    mClassifications.Add(category);
                }
            }
            catch (Exception e)
            {
                // Only a NullReferenceException is swallowed; the fields read so far are kept and
                // the method still returns true. Any other error propagates, including a setter
                // rejecting a code.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            return true;
        }
    }
}
