/*
 * A serializable record that pairs a Guid with an integer index. Only these two fields are data
 * members. Version is fixed at 2.0.0 by the parameterless constructor, which both other
 * constructors chain to.
 */
using ArchiCAD.Model.Attributes;
using System;
using System.Runtime.Serialization;

namespace ArchiCAD.Base
{
    [DataContract(Name = nameof(AC_UserData))]
    [Serializable]
    public sealed class AC_UserData
    {
        [DataMember(Name = "Guid")]
        private readonly Guid mGuid;
        [DataMember(Name = "Index")]
        private readonly int mIndex;
        private readonly System.Version mVersion;
        public Guid Guid => mGuid;
        public int Index => mIndex;
        public System.Version Version => mVersion;

        public AC_UserData()
        {
            mVersion = new System.Version(2, 0, 0);
        }

        public AC_UserData(Guid ghGuid, int ghIndex) : this()
        {
            mGuid = ghGuid;
            mIndex = ghIndex;
        }

        /// <summary>
        /// Index keeps its default of 0.
        /// </summary>
        public AC_UserData(Guid ghGuid) : this()
        {
            mGuid = ghGuid;
        }
    }
}
