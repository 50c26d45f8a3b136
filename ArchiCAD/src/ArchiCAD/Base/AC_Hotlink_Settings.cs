/*
 * Holds hotlink options as nullable values, where null means the option has not been given, and
 * records a fixed format version. It is marked serializable so .NET serialization can store
 * instances.
 */
using System;

namespace ArchiCAD.Base
{
    [Serializable]
    public sealed class AC_Hotlink_Settings : AC_Settings
    {
        private Int32? mFloorDiff = null;
        private Boolean? mAdjustAngle = null;
        private Boolean? mSkipNested = null;
        private Boolean? mIgnoreTopFloorLinks = null;
        /// <summary>
        /// Readonly and set only in the constructor, so every instance reports version 1.0.0.
        /// </summary>
        private readonly Version mVersion;

        public Int32? FloorDiff
        {
            get { return mFloorDiff; }
            set { mFloorDiff = value; }
        }

        public Boolean? AdjustAngle
        {
            get { return mAdjustAngle; }
            set { mAdjustAngle = value; }
        }

        public Boolean? SkipNested
        {
            get { return mSkipNested; }
            set { mSkipNested = value; }
        }

        public Boolean? IgnoreTopFloorLinks
        {
            get { return mIgnoreTopFloorLinks; }
            set { mIgnoreTopFloorLinks = value; }
        }

        public Version Version => mVersion;

        public AC_Hotlink_Settings()
        {
            mVersion = new Version(1, 0, 0);
        }
    }
}
