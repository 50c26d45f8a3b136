/*
 * Holds the per-node options of a railing and the end and connection parts that sit at that node,
 * and converts them to and from a node settings object. The getter copies each nullable option
 * into a fresh settings object and asks every non-null part for its own Settings. The setter takes
 * the options and parts back from a settings object, and the implicit operator builds a new node
 * the same way. Nullable fields let an option stay unset instead of taking a default.
 */
using System;

namespace ArchiCAD.Base
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public sealed class AC_Railing_Node : AC_Elem
    {
        /// <summary>
        /// Every option field is nullable, and null passes straight through in both directions, so
        /// an unset option stays unset after a round trip.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "TangentialConnection")]
        private bool? mTangentialConnection;
        [System.Runtime.Serialization.DataMember(Name = "PostNumber")]
        private int? mPostNumber;
        [System.Runtime.Serialization.DataMember(Name = "PostOffset")]
        private double? mPostOffset;
        [System.Runtime.Serialization.DataMember(Name = "EndingNodeOffset")]
        private double? mEndingNodeOffset;
        [System.Runtime.Serialization.DataMember(Name = "PatterContinuity")]
        private bool? mPatterContinuity;
        [System.Runtime.Serialization.DataMember(Name = "TiltedPost")]
        private bool? mTiltedPost;
        [System.Runtime.Serialization.DataMember(Name = "ConnectingNodeOffset")]
        private double? mConnectingNodeOffset;

        /// <summary>
        /// Each part may be null, and the getter then yields null for that slot without calling its
        /// Settings.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "Post")]
        private AC_Railing_Post mPost;
        [System.Runtime.Serialization.DataMember(Name = "ToprailEnd")]
        private AC_Railing_ToprailEnd mToprailEnd;
        /// <summary>
        /// Handrail ends and connections come in numbered pairs and each is copied on its own, so
        /// one member of a pair can be set while the other is null.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "HandrailEnd1")]
        private AC_Railing_HandrailEnd mHandrailEnd1;
        [System.Runtime.Serialization.DataMember(Name = "HandrailEnd2")]
        private AC_Railing_HandrailEnd mHandrailEnd2;
        [System.Runtime.Serialization.DataMember(Name = "RailEnd")]
        private AC_Railing_RailEnd mRailEnd;
        [System.Runtime.Serialization.DataMember(Name = "ToprailConnection")]
        private AC_Railing_ToprailConnection mToprailConnection;
        [System.Runtime.Serialization.DataMember(Name = "HandrailConnection1")]
        private AC_Railing_HandrailConnection mHandrailConnection1;
        [System.Runtime.Serialization.DataMember(Name = "HandrailConnection2")]
        private AC_Railing_HandrailConnection mHandrailConnection2;
        [System.Runtime.Serialization.DataMember(Name = "RailConnection")]
        private AC_Railing_RailConnection mRailConnection;

        private readonly Version mVersion;


        public AC_Railing_Node_Settings Settings
        {
            get
            {
                // Options are copied as they are, and no distance conversion is applied to the
                // offset values here, unlike the segment and pattern classes.
                var settings = new AC_Railing_Node_Settings
                {
                    Favorite = mFavorite,
                    TangentialConnection = mTangentialConnection,
                    PostNumber = mPostNumber,
                    PostOffset = mPostOffset,
                    EndingNodeOffset = mEndingNodeOffset,
                    PatterContinuity = mPatterContinuity,
                    ConnectingNodeOffset = mConnectingNodeOffset,
                    TiltedPost = mTiltedPost, 
                    Post = mPost != null ? mPost.Settings : null,
                    ToprailEnd = mToprailEnd != null ? mToprailEnd.Settings : null,
                    HandrailEnd1 = mHandrailEnd1 != null ? mHandrailEnd1.Settings : null,
                    HandrailEnd2 = mHandrailEnd2 != null ? mHandrailEnd2.Settings : null,
                    RailEnd = mRailEnd != null ? mRailEnd.Settings : null,
                    ToprailConnection = mToprailConnection != null ? mToprailConnection.Settings : null,
                    HandrailConnection1 = mHandrailConnection1 != null ? mHandrailConnection1.Settings : null,
                    HandrailConnection2 = mHandrailConnection2 != null ? mHandrailConnection2.Settings : null,
                    RailConnection = mRailConnection != null ? mRailConnection.Settings : null,
                    PropertySettingsManager = new AC_PropertySettingsManager { PropertySettings = mPropertySettings }
                };
            
                return settings;
            }
            set
            {
                // A null value leaves every field as it was.
                if (value != null)
                {
                    // The seven options are set first, then the nine parts. No assignment reads
                    // another field, so their order does not affect the result.
                    mTangentialConnection = value.TangentialConnection;
                    mPostNumber = value.PostNumber;
                    mPostOffset = value.PostOffset;
                    mEndingNodeOffset = value.EndingNodeOffset;
                    mPatterContinuity = value.PatterContinuity;
                    mTiltedPost = value.TiltedPost;
                    mConnectingNodeOffset = value.ConnectingNodeOffset;

                    mPost = value.Post;
                    mToprailEnd = value.ToprailEnd;
                    mHandrailEnd1 = value.HandrailEnd1;
                    mHandrailEnd2 = value.HandrailEnd2;
                    mRailEnd = value.RailEnd;
                    mToprailConnection = value.ToprailConnection;
                    mHandrailConnection1 = value.HandrailConnection1;
                    mHandrailConnection2 = value.HandrailConnection2;
                    mRailConnection = value.RailConnection;
                    // Property settings are not copied from the value, so mPropertySettings keeps
                    // whatever it held before.
                    mFavorite = value.Favorite;
                }
            }
        }

        public Version Version => mVersion;


        /// <summary>
        /// Tags the element as a node and fixes its version at 1.0.0 for every instance.
        /// </summary>
        public AC_Railing_Node()
        {
            mType = AC_Elem_Type.AC_Railing_Node;
            mVersion = new Version(1, 0, 0);
        }


        /// <summary>
        /// Null settings give a null node.
        /// </summary>
        public static implicit operator AC_Railing_Node(AC_Railing_Node_Settings settings)
        {
            if (settings != null)
            {
                var aC_Railing_Node = new AC_Railing_Node { Settings = settings };
                return aC_Railing_Node;
            }
            return null;
        }
    }
}
