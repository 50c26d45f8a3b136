/*
 * Identifies an element classification by a string guid plus a display name, with ordering and
 * equality based only on the guid, and restores both strings from a Grasshopper reader.
 */
using System;
using System.Runtime.Serialization;
using GH_IO.Serialization;


namespace ArchiCAD.Base
{
    [Serializable]
    [DataContract]
    public sealed class AC_ElemClassification : IEquatable<AC_ElemClassification>, IComparable<AC_ElemClassification>
    {
        #region Fields
        [DataMember(Name = "Guid")]
        private string              mGuid;
        [DataMember(Name = "Name")]
        private string              mName;

        /// <summary>
        /// Readonly and not a data member; the constructor fixes it at 2.0.0.
        /// </summary>
        private readonly System.Version mVersion;
        #endregion

        #region Properties
        public string Guid
        {
            get { return mGuid; }
            set { mGuid = value; }
        }

        public bool IsEmptyCategory
        {
            // True when Name equals the resource text for the empty category, compared ordinally
            // by string.Equals.
            get { return Name.Equals(ArchiCAD.Resources.Resources.AC_PropertySettingsComponent_EmptyCategory_Name); }
        }

        public string Name
        {
            get { return mName; }
            set { mName = value; }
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
        public AC_ElemClassification()
        {
            mVersion = new System.Version(2, 0, 0);
        }
        #endregion

        #region Methods
        public int CompareTo(AC_ElemClassification other)
        {
            // Ordinal comparison, so "B" sorts before "a" because uppercase code points are lower;
            // string.Compare places a null guid before any string.
            return string.Compare(mGuid, other.mGuid, StringComparison.Ordinal);
        }

        public bool Equals(AC_ElemClassification other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return mGuid.Equals(other.mGuid);
        }

        public bool Read(GH_IReader reader)
        {
            try
            {
                Guid = reader.GetString("AC_ElemCategory_Guid");
                Name = reader.GetString("AC_ElemCategory_Name");
            }
            catch (Exception ex)
            {
                // Only an exception of exactly type NullReferenceException is swallowed, and any
                // field already read keeps its new value. Anything else propagates, and the method
                // returns true whenever it returns.
                if (ex.GetType() != typeof(NullReferenceException)) throw;
            }
            return true;
        }
        #endregion
    }
}
