/*
 * Groups the settings of one railing node: nullable scalars, where null means unset, plus nested
 * settings objects for the post, the toprail, handrail and rail ends, and their connections, with
 * two slots each for handrail ends and connections. Lengths pass through
 * AC_Utility.Geometry.ConvertToAc when set and ConvertToGh when read. A range-checked setter
 * rejects a bad value by adding an error message to the inherited mRunTimeMessages and returning,
 * which leaves the previous value in place. TangentialConnection decides which of
 * ConnectingNodeOffset and TiltedPost the getters expose.
 */
using System;
using GH_IO.Serialization;
using Rhino.Geometry;
using ArchiCAD.Resources;

namespace ArchiCAD.Base
{
    [Serializable]
    public sealed class AC_Railing_Node_Settings : AC_Settings
    {
        #region Fields
        /// <summary>
        /// Null means unset; the getters of ConnectingNodeOffset and TiltedPost test this field
        /// against false and true respectively.
        /// </summary>
        private bool?   mTangentialConnection;
        private int?    mPostNumber;
        private double? mPostOffset;

        private double? mEndingNodeOffset;
        private bool?   mPatterContinuity;
        private bool?   mTiltedPost;
        private double? mConnectingNodeOffset;

        /// <summary>
        /// Nested settings are plain references with no checks, and any of them may stay null.
        /// </summary>
        private AC_Railing_Post_Settings             mPost;

        private AC_Railing_ToprailEnd_Settings       mToprailEnd;

        private AC_Railing_HandrailEnd_Settings      mHandrailEnd1;
        private AC_Railing_HandrailEnd_Settings      mHandrailEnd2;

        private AC_Railing_RailEnd_Settings          mRailEnd;
        
        private AC_Railing_ToprailConnection_Settings mToprailConnection;

        private AC_Railing_HandrailConnection_Settings mHandrailConnection1;
        private AC_Railing_HandrailConnection_Settings mHandrailConnection2;

        private AC_Railing_RailConnection_Settings     mRailConnection;

        private readonly System.Version mVersion;
        #endregion

        #region Properties

        public System.Version Version
        {
            get
            {
                return mVersion;
            }
        }

        public AC_Railing_Post_Settings Post
        {
            get { return mPost; }
            set { mPost = value; }
        }

        public AC_Railing_ToprailEnd_Settings ToprailEnd
        {
            get { return mToprailEnd; }
            set { mToprailEnd = value; }
        }

        public AC_Railing_HandrailEnd_Settings HandrailEnd1
        {
            get { return mHandrailEnd1; }
            set { mHandrailEnd1 = value; }
        }

        public AC_Railing_HandrailEnd_Settings HandrailEnd2
        {
            get { return mHandrailEnd2; }
            set { mHandrailEnd2 = value; }
        }

        public AC_Railing_RailEnd_Settings RailEnd
        {
            get { return mRailEnd; }
            set { mRailEnd = value; }
        }

        public AC_Railing_ToprailConnection_Settings ToprailConnection
        {
            get { return mToprailConnection; }
            set { mToprailConnection = value; }
        }

        public AC_Railing_HandrailConnection_Settings HandrailConnection1
        {
            get { return mHandrailConnection1; }
            set { mHandrailConnection1 = value; }
        }

        public AC_Railing_HandrailConnection_Settings HandrailConnection2
        {
            get { return mHandrailConnection2; }
            set { mHandrailConnection2 = value; }
        }

        public AC_Railing_RailConnection_Settings RailConnection
        {
            get { return mRailConnection; }
            set { mRailConnection = value; }
        }

        public double? PostOffset
        {
            get { return AC_Utility.Geometry.ConvertToGh(mPostOffset); }
            set {
                // Negative offsets are rejected with an error message and leave the stored value
                // as it was; null passes the check and is handed to ConvertToAc. For example, -5
                // adds the error while 0 is stored.
                if (value != null) if (value < 0)
                {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Railing_Node_Settings_Base_PostOffset_Error1));
                    return;
                }
                mPostOffset = AC_Utility.Geometry.ConvertToAc(value);
            }
        }
        public int? PostNumber
        {
            get { return mPostNumber; }
            set {
                // Accepts 1 to 3: 0 or 4 adds an error and keeps the previous count, while null
                // clears it.
                if (value != null) if (value < 1 || value > 3)
                {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Railing_Node_Settings_Base_PostNumber_Error1));
                    return;
                }
                mPostNumber = value;
            }
        }
        public double? ConnectingNodeOffset
        {
            get
            {
                // Only an explicit false in TangentialConnection exposes the offset; null or true
                // reads as null even when a value is stored. The setter does not check the flag,
                // so a value set earlier appears once the flag becomes false.
                if (mTangentialConnection != false) return null;
                return AC_Utility.Geometry.ConvertToGh(mConnectingNodeOffset);
            }
            set
            {
                mConnectingNodeOffset = AC_Utility.Geometry.ConvertToAc(value);
            }
        }
        public double? EndingNodeOffset
        {
            get { return AC_Utility.Geometry.ConvertToGh(mEndingNodeOffset); }
            set { mEndingNodeOffset = AC_Utility.Geometry.ConvertToAc(value); }
        }
        public bool? TangentialConnection
        {
            get { return mTangentialConnection; }
            set { mTangentialConnection = value; }
        }
        public bool? PatterContinuity
        {
            get { return mPatterContinuity; }
            set { mPatterContinuity = value; }
        }

        public bool? TiltedPost
        {
            get {
                // The mirror of ConnectingNodeOffset: a value is returned only when
                // TangentialConnection is exactly true. At most one of the two can read non-null,
                // and both read null while the flag is unset.
                if (mTangentialConnection != true) return null;
                return mTiltedPost; }
            set { mTiltedPost = value; }
        }

        #endregion

        #region Constructors
        public AC_Railing_Node_Settings()
        {
            // Only Version is set here; every scalar and every nested settings object starts null.
            mVersion = new System.Version(1, 0, 0);
        }
        #endregion
    }
}
