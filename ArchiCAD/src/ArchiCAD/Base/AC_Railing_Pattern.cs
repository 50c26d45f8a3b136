/*
 * Describes how a railing's repeated infill is laid out: distribution options, a maximum length,
 * and optional baluster set, inner post and panel parts. It converts all of this to and from a
 * settings object. MaxLength is the only value converted between units: the getter passes it
 * through the geometry helper's Gh conversion and the setter through the Ac conversion, both as a
 * distance.
 */
using System;
using System.Runtime.Serialization;

namespace ArchiCAD.Base
{
    [Serializable]
    [DataContract]
    public sealed class AC_Railing_Pattern : AC_Elem
    {
        [DataMember(Name = "DistributionType")]
        private AC_Railing_Pattern_Distribution_Type? mDistributionType;
        [DataMember(Name = "PatternOrigin")]
        private int? mPatternOrigin;
        [DataMember(Name = "PatternDivision")]
        private int? mPatternDivision;
        /// <summary>
        /// Stored on the Ac side, and read and written only through the distance conversions in
        /// Settings.
        /// </summary>
        [DataMember(Name = "MaxLength")]
        private double? mMaxLength;

        /// <summary>
        /// Parts may be null, and then appear as null in the settings.
        /// </summary>
        [DataMember(Name = "BalusterSet")]
        private AC_Railing_BalusterSet mBalusterSet;
        [DataMember(Name = "InnerPost")]
        private AC_Railing_InnerPost mInnerPost;
        [DataMember(Name = "Panel")]
        private AC_Railing_Panel mPanel;

        private readonly Version mVersion;


        public AC_Railing_Pattern_Settings Settings
        {
            get
            {
                var settings = new AC_Railing_Pattern_Settings
                {
                    DistributionType = mDistributionType,
                    PatternOrigin = mPatternOrigin,
                    PatternDivision = mPatternDivision,
                    MaxLength = AC_Utility.Geometry.ConvertToGh(mMaxLength, math.ComponentConversionType.Distance),
                    BalusterSet = mBalusterSet != null ? mBalusterSet.Settings : null,
                    InnerPost = mInnerPost != null ? mInnerPost.Settings : null,
                    Panel = mPanel != null ? mPanel.Settings : null,
                    Favorite = mFavorite,
                    PropertySettingsManager = new AC_PropertySettingsManager {PropertySettings = mPropertySettings},
                };

                return settings;
            }
            set
            {
                // A null value changes nothing.
                if (value != null)
                {
                    mDistributionType = value.DistributionType;
                    mPatternOrigin = value.PatternOrigin;
                    mPatternDivision = value.PatternDivision;
                    mMaxLength = AC_Utility.Geometry.ConvertToAc(value.MaxLength, math.ComponentConversionType.Distance);
                    mBalusterSet = value.BalusterSet;
                    mInnerPost = value.InnerPost;
                    mPanel = value.Panel;
                    mFavorite = value.Favorite;
                    // Unlike the other railing parts here, this setter also replaces the property
                    // settings. A null manager makes the null-conditional yield null, which clears
                    // them.
                    mPropertySettings = value.PropertySettingsManager?.PropertySettings;
                }
            }
        }

        public Version Version => mVersion;


        public AC_Railing_Pattern()
        {
            mType = AC_Elem_Type.AC_Railing_Pattern;
            mVersion = new Version(1, 0, 0);
        }


        /// <summary>
        /// Null settings convert to null.
        /// </summary>
        public static implicit operator AC_Railing_Pattern(AC_Railing_Pattern_Settings settings)
        {
            if (settings != null)
            {
                var aC_Railing_Pattern = new AC_Railing_Pattern { Settings = settings };
                return aC_Railing_Pattern;
            }
            return null;
        }
    }
}
