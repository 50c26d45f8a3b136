/*
 * Describes a classification system: a System.Guid identity, a name, an edition string and the
 * list of its classifications. Ordering and equality use only the Guid. HasClassification answers
 * membership against the owned list, which the constructor creates empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GH_IO.Serialization;


namespace ArchiCAD.Base
{
    [Serializable]
    [DataContract]
    public sealed class AC_ElemClassificationSystem : IEquatable<AC_ElemClassificationSystem>, IComparable<AC_ElemClassificationSystem>
    {
        #region Fields
        /// <summary>
        /// A System.Guid value, so a new instance starts at Guid.Empty and two unset systems
        /// compare equal.
        /// </summary>
        [DataMember(Name = "Guid")]
        private Guid                                mGuid;
        [DataMember(Name = "Name")]
        private string                              mName;
        [DataMember(Name = "EditionVersion")]
        private string                              mEditionVersion;
        [DataMember(Name = "Classifications")]
        private List<AC_ElemClassification_AC21>    mClassifications;

        /// <summary>
        /// Readonly and not a data member; the constructor fixes it at 1.0.0.
        /// </summary>
        private readonly System.Version             mVersion;
        #endregion

        #region Properties
        public Guid Guid
        {
            get { return mGuid; }
            set { mGuid = value; }
        }

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public string EditionVersion
        {
            get { return mEditionVersion; }
            set { mEditionVersion = value; }
        }

        public List<AC_ElemClassification_AC21> Classifications
        {
            get { return mClassifications; }
            set { mClassifications = value; }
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
        public AC_ElemClassificationSystem()
        {
            mVersion = new System.Version(1, 0, 0);
            mClassifications = new List<AC_ElemClassification_AC21>();
        }
        #endregion

        #region Methods
        public int CompareTo(AC_ElemClassificationSystem other)
        {
            // Delegates to Guid.CompareTo, so the order agrees with Equals: the result is zero
            // exactly when the two Guids are equal.
            return mGuid.CompareTo(other.mGuid);
        }

        public bool Equals(AC_ElemClassificationSystem other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return mGuid.Equals(other.mGuid);
        }

        public bool HasClassification(AC_ElemClassification_AC21 classification)
        {
            // List.Contains checks each entry with the default equality for
            // AC_ElemClassification_AC21 and returns false for an empty list; a null argument
            // matches a null entry.
            return mClassifications.Contains(classification);
        }

        public bool Read(GH_IReader reader)
        {
            return true;
        }
        #endregion
    }
}
