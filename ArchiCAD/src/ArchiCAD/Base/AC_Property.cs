/*
 * Models a property definition and its current values: a string guid, a name and a group, a value
 * type and a collection type, string or number values, the classifications it is available for,
 * and its option values with their guids. Equality and ordering go by the guid. IsDifferent
 * compares only the shape of the definition, and CreatePropertyParamDescription turns the type and
 * options into a tooltip. Read rebuilds the fields from a Grasshopper reader. UpdateGuids copies
 * the guid, option guids and availability from another instance and leaves name, types and values
 * alone.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GH_IO.Serialization;


namespace ArchiCAD.Base
{
    [Serializable]
    [DataContract]
    public sealed class AC_Property : IEquatable<AC_Property>, IComparable<AC_Property>
    {
        #region Fields
        /// <summary>
        /// Has no public setter; only Read and UpdateGuids assign it, and it stays null after
        /// construction.
        /// </summary>
        [DataMember(Name = "Guid")]
        private string              mGuid;
        [DataMember(Name = "Name")]
        private string              mName;
        [DataMember(Name = "GroupName")]
        private string              mGroupName;
        [DataMember(Name = "ValueType")]
        private VariantType         mValueType;
        [DataMember(Name = "CollectionType")]
        private PropertyCollectionType mCollectionType;
        /// <summary>
        /// StringValues and NumberValues are separate lists; Read fills each one only when its
        /// matching Has flag is true.
        /// </summary>
        [DataMember(Name = "StringValues")]
        private List<string>        mStringValues;
        [DataMember(Name = "NumberValues")]
        private List<double>        mNumberValues;
        [DataMember(Name = "Availability")]
        private List<AC_ElemClassification> mAvailability;
        /// <summary>
        /// Option labels in order; CreatePropertyParamDescription numbers them from 0 and
        /// IsDifferent compares them position by position.
        /// </summary>
        [DataMember(Name = "PossibleValues")]
        private List<string>        mPossibleValues;
        [DataMember(Name = "PossibleValueGuids")]
        private List<string>        mPossibleValueGuids;

        /// <summary>
        /// Readonly and not a data member; the constructor fixes it at 2.0.0.
        /// </summary>
        private readonly System.Version             mVersion;
        #endregion

        #region Properties
        public string Guid
        {
            get { return mGuid; }
        }

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public string GroupName
        {
            get { return mGroupName; }
        }
        public VariantType ValueType
        {
            get { return mValueType; }
        }
        public PropertyCollectionType CollectionType
        {
            get { return mCollectionType; }
        }

        public List<string> StringValues
        {
            get { return mStringValues; }
            set { mStringValues = value; }
        }
        public List<double> NumberValues
        {
            get { return mNumberValues; }
            set { mNumberValues = value; }
        }
        public List<AC_ElemClassification> Availability
        {
            get { return mAvailability; }
        }
        public List<string> PossibleValues
        {
            get { return mPossibleValues; }
        }
        public List<string> PossibleValueGuids
        {
            get { return mPossibleValueGuids; }
        }

        public string TypeString
        {
            get
            {
                // Checks run in order and the first match wins, so collection type outranks value
                // type: an integer property with a single-choice enumeration reports the
                // option-set name, not the integer name. Any other combination yields the empty
                // string.
                if(CollectionType == PropertyCollectionType.Property_ListCollectionType)
                {
                    return ArchiCAD.Resources.Resources.AC_PropertySelector_PropertyType_Tags_List;
                }
                if (CollectionType == PropertyCollectionType.Property_SingleChoiceEnumerationCollectionType || CollectionType == PropertyCollectionType.Property_MultipleChoiceEnumerationCollectionType)
                {
                    return ArchiCAD.Resources.Resources.PropertyDefinitionTypeName_OptionSet;
                }
                if (ValueType == VariantType.Property_IntegerValueType)
                {
                    return ArchiCAD.Resources.Resources.PropertyDefinitionTypeName_Integer;
                }
                if (ValueType == VariantType.Property_RealValueType)
                {
                    return ArchiCAD.Resources.Resources.PropertyDefinitionTypeName_Number;
                }
                if (ValueType == VariantType.Property_BooleanValueType)
                {
                    return ArchiCAD.Resources.Resources.PropertyDefinitionTypeName_Boolean;
                }
                if (ValueType == VariantType.Property_StringValueType)
                {
                    return ArchiCAD.Resources.Resources.PropertyDefinitionTypeName_String;
                }
                return "";
            }
        }

        public string UniqueID
        {
            get
            {
                // Joins group and name with an underscore, so group "Dims" and name "Width" give
                // "Dims_Width"; string concatenation treats a null part as empty.
                return mGroupName + "_" + mName;
            }
        }
        public System.Version Version
        {
            get
            {
                return mVersion;
            }
        }
        #endregion

        #region Constructors
        public AC_Property()
        {
            mVersion = new System.Version(2, 0, 0);

            // All five lists start empty, so Count can be read on a new instance without a null
            // check; the guid, name and group stay null.
            mStringValues = new List<string>();
            mNumberValues = new List<double>();
            mPossibleValueGuids = new List<string>();
            mAvailability = new List<AC_ElemClassification>();
            mPossibleValues = new List<string>();
        }
        #endregion

        #region Methods
        public int CompareTo(AC_Property other)
        {
            // string.CompareTo compares using the current culture, whereas Equals below is
            // ordinal.
            return mGuid.CompareTo(other.mGuid);
        }

        public bool Equals(AC_Property other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Equality rests on the guid alone; name, group and values are ignored.
            return mGuid.Equals(other.mGuid);
        }

        public bool IsDifferent(AC_Property other)
        {
            // Reports a change in the shape of the definition only: collection type, then value
            // type, then the option list compared first by count and then position by position
            // with ordinal, case-sensitive Equals. Guid, name, group, values and availability are
            // not compared, so options ["a","b"] against ["b","a"] count as different, while a
            // renamed property does not.
            if (CollectionType != other.CollectionType) return true;
            if (ValueType != other.ValueType) return true;
            if (PossibleValues.Count != other.PossibleValues.Count) return true;
            for (int ePossibleValue = 0; ePossibleValue < PossibleValues.Count; ePossibleValue++)
            {
                if (!PossibleValues[ePossibleValue].Equals(other.PossibleValues[ePossibleValue])) return true;
            }
            return false;

        }

        public string CreatePropertyParamDescription()
        {
            string lNameTemplate = String.Empty;
            // Option sets get the single- or multiple-choice label; every other collection type
            // falls back to TypeString, which may be empty.
            switch (CollectionType)
            {
                case PropertyCollectionType.Property_SingleChoiceEnumerationCollectionType:
                    lNameTemplate = ArchiCAD.Resources.Resources.AC_PropertySelector_PropertyType_Option_Set_Single;
                    break;
                case PropertyCollectionType.Property_MultipleChoiceEnumerationCollectionType:
                    lNameTemplate = ArchiCAD.Resources.Resources.AC_PropertySelector_PropertyType_Option_Set_Multiple;
                    break;
                default:
                    lNameTemplate = TypeString;
                    break;
            }
            // Replace swaps every occurrence of the literal NAMETEMPLATE in the tooltip resource
            // for the chosen label and leaves the text unchanged when none occurs.
            String mDescription = Name + " " + ArchiCAD.Resources.Resources.AC_PropertySettingsComponent_Param_Tooltip;
            mDescription = mDescription.Replace("NAMETEMPLATE", lNameTemplate);
            if (CollectionType == PropertyCollectionType.Property_SingleChoiceEnumerationCollectionType || CollectionType == PropertyCollectionType.Property_MultipleChoiceEnumerationCollectionType)
            {
                // Option sets list each value on its own line, numbered from 0: options Red and
                // Blue append "\n0 = Red\n1 = Blue".
                for (int i = 0; i < PossibleValues.Count; i++)
                {
                    mDescription = mDescription + "\n" + i + " = " + PossibleValues[i];
                }
            }
            return mDescription.ToString();
        }

        public void UpdateGuids(AC_Property other)
        {
            // Copies identity from other without touching name, types or values. Both lists are
            // rebuilt as new List instances, so later changes to other's lists do not reach this
            // one, though the AC_ElemClassification entries are the same objects and are shared.
            mGuid = other.mGuid;

            mPossibleValueGuids = new List<string>();
            foreach (string possibleValueGuid in other.mPossibleValueGuids)
            {
                mPossibleValueGuids.Add(possibleValueGuid);
            }

            mAvailability = new List<AC_ElemClassification>();
            foreach (AC_ElemClassification elemClassification in other.mAvailability)
            {
                mAvailability.Add(elemClassification);
            }
        }

        public bool Read(GH_IReader reader)
        {
            // Reads keys in a fixed order. Each list is replaced with a new one before its Has
            // flag is consulted, so a false flag leaves it empty rather than keeping earlier
            // entries.
            try
            {
                mGuid = reader.GetString("AC_Property_Guid");
                mName = reader.GetString("AC_Property_Name");
                mGroupName = reader.GetString("AC_Property_GroupName");
                mValueType = (VariantType)reader.GetInt32("AC_Property_ValueType");
                mCollectionType = (PropertyCollectionType)reader.GetInt32("AC_Property_CollectionType");

                bool lHasStringValues = reader.GetBoolean("AC_Property_HasStringValues");
                mStringValues = new List<string>();
                if (lHasStringValues)
                {
                    // Items are stored under the key prefix plus the index, such as
                    // AC_Property_StringValues0 and AC_Property_StringValues1; the count key
                    // decides how many are read, and zero reads none.
                    int lStringValuesCount = reader.GetInt32("AC_Property_StringValuesCount");
                    for (int i = 0; i < lStringValuesCount; i++)
                    {
                        string newString = reader.GetString("AC_Property_StringValues" + i);
                        mStringValues.Add(newString);
                    }
                }

                bool lHasNumberValues = reader.GetBoolean("AC_Property_HasNumberValues");
                mNumberValues = new List<double>();
                if (lHasNumberValues)
                {
                    int lNumberValuesCount = reader.GetInt32("AC_Property_NumberValuesCount");
                    for (int i = 0; i < lNumberValuesCount; i++)
                    {
                        mNumberValues.Add(reader.GetDouble("AC_Property_NumberValues" + i));
                    }
                }

                bool lHasPossibleValueGuids = reader.GetBoolean("AC_Property_HasPossibleValueGuids");
                mPossibleValueGuids = new List<string>();
                if (lHasPossibleValueGuids)
                {
                    int lPossibleValueGuidsCount = reader.GetInt32("AC_Property_PossibleValueGuidsCount");
                    for (int i = 0; i < lPossibleValueGuidsCount; i++)
                    {
                        mPossibleValueGuids.Add(reader.GetString("AC_Property_PossibleValueGuids" + i));
                    }
                }

                bool lHasPossibleValues = reader.GetBoolean("AC_Property_HasPossibleValues");
                mPossibleValues = new List<string>();
                if (lHasPossibleValues)
                {
                    int lPossibleValuesCount = reader.GetInt32("AC_Property_PossibleValuesCount");
                    for (int i = 0; i < lPossibleValuesCount; i++)
                    {
                        mPossibleValues.Add(reader.GetString("AC_Property_PossibleValues" + i));
                    }
                }

                bool lHasAvailability = reader.GetBoolean("AC_Property_HasAvailability");
                mAvailability = new List<AC_ElemClassification>();
                if (lHasAvailability)
                {
                    int lElemCategoriesCount = reader.GetInt32("AC_Property_AvailabilityCount");
                    for (int i = 0; i < lElemCategoriesCount; i++)
                    {
                        // Each availability entry comes from the indexed child chunk
                        // AC_Property_Availability. The nested Read swallows its own
                        // NullReferenceException, so the entry is still added with whatever fields
                        // it read.
                        AC_ElemClassification newElemClassification = new AC_ElemClassification();
                        newElemClassification.Read(reader.FindChunk("AC_Property_Availability", i));
                        mAvailability.Add(newElemClassification);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only an exception of exactly type NullReferenceException is swallowed. Fields
                // already read keep their new values, fields and lists not yet reached keep their
                // previous ones, and the method still returns true. Other exceptions propagate.
                if (ex.GetType() != typeof(NullReferenceException)) throw;
            }
            return true;
        }
        #endregion
    }
}
