using System;

using Rhino.Geometry;

namespace ArchiCAD.Base
{
    /// <summary>
    ///   <para>Implements a base class for Archicad attributes.</para>
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public abstract class AC_Attr : AC_Item, IAC_Attr, IAC_Item, IComparable<AC_Attr>, IEquatable<AC_Attr>
    {
        //// Fields

        #region Private

        private readonly Version mVersion;

        [System.Runtime.Serialization.DataMember(Name = "Flags")]
        protected int mFlags;

        [System.Runtime.Serialization.DataMember(Name = "Guid")]
        protected Guid mGuid;

        [System.Runtime.Serialization.DataMember(Name = "Index")]
        protected int mIndex;

        [System.Runtime.Serialization.DataMember(Name = "IsValid")]
        protected bool mIsValid;

        [System.Runtime.Serialization.DataMember(Name = "Name")]
        protected string mName;

        /// <summary>
        /// The cached preview is excluded from binary serialization, so it is rebuilt lazily after
        /// a copy is restored.
        /// </summary>
        [NonSerialized] protected System.Drawing.Bitmap mPreviewImage;

        [System.Runtime.Serialization.DataMember(Name = "Type")]
        protected AC_Attr_Type mType;

        #endregion

        //// Abstract properties

        #region Public

        /// <summary>
        ///   <para>Gets preview image of attribute.</para>
        /// </summary>
        public abstract System.Drawing.Bitmap PreviewImage { get; }

        /// <summary>
        ///   <para>Gets preview text of attribute.</para>
        /// </summary>
        public abstract string PreviewText { get; }

        #endregion

        //// Abstract methods

        #region Protected

        protected abstract void CollectRuntimeMessages();
        public abstract System.Drawing.Bitmap CreateImage(int width, int height, System.Drawing.Color? color = null, bool useFrame = false);

        #endregion

        //// Properties

        #region Public

        /// <summary>
        ///   <para>Gets attribute flags.</para>
        /// </summary>
        public int Flags
        {
            get { return mFlags; }
        }

        /// <summary>
        ///   <para>Gets index of attribute in GDL.</para>
        /// </summary>
        public int Index
        {
            get { return mIndex; }
        }

        /// <summary>
        ///   <para>Checks validity of attribute.</para>
        /// </summary>
        public bool IsValid
        {
            get { return mIsValid; }
        }

        /// <summary>
        ///   <para>Gets name of attribute.</para>
        /// </summary>
        public string Name
        {
            get { return mName; }
        }

        /// <summary>
        ///   <para>Gets type of attribute.</para>
        /// </summary>
        public AC_Attr_Type Type
        {
            get { return mType; }
        }

        /// <summary>
        ///   <para>Gets version of attribute library.</para>
        /// </summary>
        public Version Version
        {
            get { return mVersion; }
        }

        /// <summary>
        ///   <para>Collects and converts Archicad run-time messages into Grasshopper messages.</para>
        /// </summary>
        public override System.Collections.Generic.List<AC_RuntimeMessage> RunTimeMessages
        {
            get
            {
                // The shared list is cleared on every read so repeated reads never pile up
                // duplicate messages.
                mRunTimeMessages.Clear();
                CollectRuntimeMessages();
                return mRunTimeMessages;
            }
        }

        #endregion

        //// Constructor

        #region Protected

        /// <summary>
        ///   <para>Constructor for AC_Attr.</para>
        /// </summary>
        protected AC_Attr()
        {
            // Every attribute reports version 3.0.0 from this base; subclasses that declare their
            // own Version hide this one.
            mVersion = new Version(3, 0, 0);
        }

        #endregion

        #region Public

        public virtual int CompareTo(AC_Attr other)
        {
            // Orders by GDL index only; a null other throws here.
            return mIndex.CompareTo(other.mIndex);
        }

        public bool Equals(AC_Attr other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            // Equality uses type and Guid, the same fields the hash uses.
            return ReferenceEquals(this, other) || (mType == other.mType && mGuid == other.mGuid);
        }

        public override bool Equals(object obj)
        {
            return obj is AC_Attr && Equals((AC_Attr) obj);
        }

        public override int GetHashCode()
        {
            // Multiplying by the prime 397 before the XOR spreads the Guid hash.
            int hash = mGuid.GetHashCode()*397 ^ mType.GetHashCode();
            return hash;
        }

        public virtual bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                GH_IO.Types.GH_Version version = reader.GetVersion("AC_BaseAttribute");

                switch (version.major)
                {
                    case 1:
                        mName = reader.GetString("AC_BaseAttribute_Name");
                        // The values are cut to 16 bits before widening back to int, so anything
                        // outside the short range wraps.
                        mIndex = (short) reader.GetInt32("AC_BaseAttribute_Index");
                        mFlags = (short) reader.GetInt32("AC_BaseAttribute_Flags");
                        // Any successful version-1 read marks the attribute valid.
                        mIsValid = true;
                        break;

                    default:
                        throw new ArgumentException("Unsupported version.");
                }
            }
            catch (Exception ex)
            {
                // Only a NullReferenceException is swallowed, for example when a chunk or reader
                // is missing; every other failure, including an unsupported version, propagates.
                if (ex.GetType() != typeof(NullReferenceException))
                {
                    throw;
                }
            }
            return true;
        }

        #endregion
    }
}
