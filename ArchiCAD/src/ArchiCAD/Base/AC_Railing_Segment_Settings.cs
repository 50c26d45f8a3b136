/*
 * Holds the settings of one railing segment: height, vertical and reference-line offsets, slanting
 * and skewing angles, reference-line location, and nested settings for the pattern, toprail,
 * handrail and rail. Lengths are converted with AC_Utility.Geometry.ConvertToAc on set and
 * ConvertToGh on get, while angles and flags are stored as given. Height and ReflineLocation are
 * range-checked; a rejected value is reported through the inherited mRunTimeMessages and the
 * previous value is kept.
 */
using System;
using GH_IO.Serialization;
using Rhino.Geometry;
using ArchiCAD.Resources;

namespace ArchiCAD.Base
{
    [Serializable]
    public sealed class AC_Railing_Segment_Settings : AC_Settings
    {
        #region Fields
        /// <summary>
        /// Each scalar is nullable and null means unset; the setters accept null and store it.
        /// </summary>
        private double?  mHeight;
        private double?  mVerticalOffset;
        private double?  mSlantingAngle;
        private double?  mSkewingAngle;
        private bool?    mSkewingOption;
        private int?     mReflineLocation;
        private double?  mReflineOffset;

        private AC_Railing_Pattern_Settings mPattern;
        private AC_Railing_Toprail_Settings mToprail;
        private AC_Railing_Handrail_Settings mHandrail;
        private AC_Railing_Rail_Settings mRail;
        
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

        public AC_Railing_Pattern_Settings Pattern
        {
            get { return mPattern; }
            set { mPattern = value; }
        }

        public AC_Railing_Toprail_Settings Toprail
        {
            get { return mToprail; }
            set { mToprail = value; }
        }

        public AC_Railing_Handrail_Settings Handrail
        {
            get { return mHandrail; }
            set { mHandrail = value; }
        }

        public AC_Railing_Rail_Settings Rail
        {
            get { return mRail; }
            set { mRail = value; }
        }

        public double? Height
        {
            get { return AC_Utility.Geometry.ConvertToGh(mHeight); }
            set {
                  // A negative height adds an error and returns without changing the stored value;
                  // 0 and null pass and are converted.
                  if (value != null) if (value < 0)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Beam_Settings_Base_Height_Error1));
                        return;
                    }
                    mHeight = AC_Utility.Geometry.ConvertToAc(value); }
        }

        public double? VerticalOffset
        {
            get { return AC_Utility.Geometry.ConvertToGh(mVerticalOffset); }
            // Offsets may be negative: there is no range check, only unit conversion.
            set { mVerticalOffset = AC_Utility.Geometry.ConvertToAc(value);  }
        }
        public double? ReflineOffset
        {
            get { return AC_Utility.Geometry.ConvertToGh(mReflineOffset); }
            set { mReflineOffset = AC_Utility.Geometry.ConvertToAc(value); }
        }

        public double? SlantingAngle
        {
            // Angles skip ConvertToAc and ConvertToGh, so they are returned exactly as stored, in
            // whatever unit the caller supplied.
            get { return  mSlantingAngle; }
            set { mSlantingAngle = value;  }
        }
        public double? SkewingAngle
        {
            get { return mSkewingAngle; }
            set { mSkewingAngle = value; }
        }
        public bool? SkewingOption
        {
            get { return mSkewingOption; }
            set { mSkewingOption = value; }
        }
        public int? ReflineLocation
        {
            get { return mReflineLocation; }
            set 
                { 
                    // Accepts 1 to 3: 4 adds an error and keeps the old location, while null
                    // clears it.
                    if (value != null) if (value < 1 || value > 3)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Railing_Segment_Settings_Base_ReflineLocation_Error1));
                        return;
                    }
                    mReflineLocation = value; }
        }
        #endregion

        #region Constructors
        public AC_Railing_Segment_Settings()
        {
            // Only Version is set; scalars and nested settings start null.
            mVersion = new System.Version(1, 0, 0);
        }
        #endregion
    }
}
