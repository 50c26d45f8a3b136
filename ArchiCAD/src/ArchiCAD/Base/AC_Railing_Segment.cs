/*
 * Holds one railing segment's geometry options and its pattern, top rail, handrail and rail parts,
 * and converts them to and from a segment settings object. The three lengths (height, vertical
 * offset and reference line offset) go through the geometry helper as distances: to Gh units when
 * read and to Ac units when written. The two angles, the skewing flag and the reference line
 * location pass through unchanged. Parts are exchanged as their settings objects.
 */
using System;
using System.Runtime.Serialization;

namespace ArchiCAD.Base
{
    [Serializable]
    [DataContract]
    public sealed class AC_Railing_Segment : AC_Elem
    {
        [DataMember(Name = "Height")]
        private double? mHeight;
        [DataMember(Name = "VerticalOffset")]
        private double? mVerticalOffset;
        /// <summary>
        /// Angles get no conversion in either direction, unlike the three distance fields.
        /// </summary>
        [DataMember(Name = "SlantingAngle")]
        private double? mSlantingAngle;
        [DataMember(Name = "SkewingAngle")]
        private double? mSkewingAngle;
        [DataMember(Name = "SkewingOption")]
        private bool? mSkewingOption;
        [DataMember(Name = "ReflineLocation")]
        private int? mReflineLocation;
        [DataMember(Name = "ReflineOffset")]
        private double? mReflineOffset;

        /// <summary>
        /// Any part can be null, and then shows up as null in the settings.
        /// </summary>
        [DataMember(Name = "Pattern")]
        private AC_Railing_Pattern mPattern;
        [DataMember(Name = "Toprail")]
        private AC_Railing_Toprail mToprail;
        [DataMember(Name = "Handrail")]
        private AC_Railing_Handrail mHandrail;
        [DataMember(Name = "Rail")]
        private AC_Railing_Rail mRail;

        private readonly Version mVersion;


        public AC_Railing_Segment_Settings Settings
        {
            get
            {
                var settings = new AC_Railing_Segment_Settings
                {
                    Height = AC_Utility.Geometry.ConvertToGh(mHeight, math.ComponentConversionType.Distance),
                    VerticalOffset = AC_Utility.Geometry.ConvertToGh(mVerticalOffset, math.ComponentConversionType.Distance),
                    ReflineOffset = AC_Utility.Geometry.ConvertToGh(mReflineOffset, math.ComponentConversionType.Distance),
                    SlantingAngle = mSlantingAngle,
                    SkewingAngle = mSkewingAngle,
                    SkewingOption = mSkewingOption,
                    ReflineLocation = mReflineLocation,
                    Pattern = mPattern != null ? mPattern.Settings : null,
                    Favorite = mFavorite,
                    Toprail = mToprail != null ? mToprail.Settings : null,
                    Handrail = mHandrail != null ? mHandrail.Settings : null,
                    Rail = mRail != null ? mRail.Settings : null,
                    PropertySettingsManager = new AC_PropertySettingsManager { PropertySettings = mPropertySettings }
                };

                return settings;
            }
            set
            {
                // A null value leaves the segment unchanged.
                if (value != null)
                {
                    // Only these three distances are converted on the way in, matching the three
                    // converted in the getter.
                    mHeight = AC_Utility.Geometry.ConvertToAc(value.Height, math.ComponentConversionType.Distance);
                    mVerticalOffset = AC_Utility.Geometry.ConvertToAc(value.VerticalOffset, math.ComponentConversionType.Distance);
                    mReflineOffset = AC_Utility.Geometry.ConvertToAc(value.ReflineOffset, math.ComponentConversionType.Distance);
                    mSlantingAngle = value.SlantingAngle;
                    mSkewingAngle = value.SkewingAngle;
                    mSkewingOption = value.SkewingOption;
                    mReflineLocation = value.ReflineLocation;
                    // Parts are taken from the value's part settings. Property settings are not
                    // copied and keep their earlier contents.
                    mPattern = value.Pattern;
                    mHandrail = value.Handrail;
                    mToprail = value.Toprail;
                    mRail = value.Rail;
                    mFavorite = value.Favorite;
                }
            }
        }

        public Version Version => mVersion;


        /// <summary>
        /// Sets the segment type tag and a fixed 1.0.0 version, while all options start out null.
        /// </summary>
        public AC_Railing_Segment()
        {
            mType = AC_Elem_Type.AC_Railing_Segment;
            mVersion = new Version(1, 0, 0);
        }


        /// <summary>
        /// Null settings produce a null segment.
        /// </summary>
        public static implicit operator AC_Railing_Segment(AC_Railing_Segment_Settings settings)
        {
            if (settings != null)
            {
                var aC_Railing_Segment = new AC_Railing_Segment { Settings = settings };
                return aC_Railing_Segment;
            }
            return null;
        }
    }
}
