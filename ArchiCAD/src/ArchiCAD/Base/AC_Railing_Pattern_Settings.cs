/*
 * Holds a railing pattern: how it is distributed along a segment, the parameter that distribution
 * uses, and nested settings for the baluster set, inner post and panel. DistributionType acts as a
 * switch: PatternOrigin is readable only under fixed length, PatternDivision only under divide
 * segment and MaxLength only under equally distributed, and each other getter returns null.
 * Setters store values whatever the current type, after range checks that report errors through
 * the inherited mRunTimeMessages.
 */
using System;
using GH_IO.Serialization;
using Rhino.Geometry;
using ArchiCAD.Resources;

namespace ArchiCAD.Base
{
    [Serializable]
    public sealed class AC_Railing_Pattern_Settings : AC_Settings
    {
        #region Fields
        /// <summary>
        /// Null means no distribution is chosen, which makes PatternOrigin, PatternDivision,
        /// MaxLength and DistributionName all read null.
        /// </summary>
        private AC_Railing_Pattern_Distribution_Type? mDistributionType;
        private int?                                  mPatternOrigin;
        private int?                                  mPatternDivision;
        private double?                               mMaxLength;

        private AC_Railing_BalusterSet_Settings       mBalusterSet;
        private AC_Railing_InnerPost_Settings         mInnerPost;
        private AC_Railing_Panel_Settings             mPanel;

        private readonly System.Version           mVersion;
        #endregion

        #region Properties

        public AC_Railing_Pattern_Distribution_Type? DistributionType
        {
            get { return mDistributionType; }
            set { mDistributionType = value; }
        }

        public int? PatternOrigin
        {
            get
            {
                // With AC_Divide_Segment selected, a stored origin of 2 still reads null;
                // switching to AC_Fixed_Length makes it visible again, since nothing resets it.
                if (mDistributionType != AC_Railing_Pattern_Distribution_Type.AC_Fixed_Length) return null;
                return mPatternOrigin;
            }
            set
            {
                // Accepts 1 to 4; outside that range an error is added and the previous origin
                // stays, while null clears it.
                if (value != null) if (value < 1 || value > 4)
                {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Railing_Pattern_Settings_Base_PatternOrigin_Error1));
                    return;
                }
                mPatternOrigin = value;
            }
        }
        public int? PatternDivision
        {
            get
            {
                if (mDistributionType != AC_Railing_Pattern_Distribution_Type.AC_Divide_Segment) return null;
                return mPatternDivision;
            }
            set
            {
                // Division must be at least 2: 1 adds an error and keeps the old value, 2 or more
                // is stored, and null clears it.
                if (value != null) if (value < 2)
                {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Railing_Pattern_Settings_Base_PatternDivision_Error1));
                    return;
                }
                mPatternDivision = value;
            }
        }
        public double? MaxLength
        {
            get
            {
                if (mDistributionType != AC_Railing_Pattern_Distribution_Type.AC_Equally_Distributed) return null;
                return AC_Utility.Geometry.ConvertToGh(mMaxLength);
            }
            set
            {
                // Negative lengths are rejected before unit conversion; 0 and null are accepted
                // and passed to ConvertToAc.
                if(value != null) if (value < 0)
                {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Railing_Pattern_Settings_Base_MaxLength_Error1));
                    return;
                }

                mMaxLength = AC_Utility.Geometry.ConvertToAc(value);
            }
        }

        public string DistributionName
        {
            get
            {
                // Maps each of the three distribution types to its resource label; null or any
                // other enum value yields null.
                if (mDistributionType != null)
                {
                    switch (mDistributionType)
                    {
                        case AC_Railing_Pattern_Distribution_Type.AC_Equally_Distributed:
                            return ArchiCAD.Resources.Resources.AC_Decons_Setting_Comp_Distribution_Equally_Distributed;
                        case AC_Railing_Pattern_Distribution_Type.AC_Divide_Segment:
                            return ArchiCAD.Resources.Resources.AC_Decons_Setting_Comp_Distribution_Divide_Segment;
                        case AC_Railing_Pattern_Distribution_Type.AC_Fixed_Length:
                            return ArchiCAD.Resources.Resources.AC_Decons_Setting_Comp_Distribution_Fixed_Length;
                    }
                }
                return null;
            }
        }

        public System.Version Version
        {
            get { return mVersion; }
        }

        public AC_Railing_BalusterSet_Settings BalusterSet
        {
            get { return mBalusterSet; }
            set { mBalusterSet = value; }
        }

        public AC_Railing_InnerPost_Settings InnerPost
        {
            get { return mInnerPost; }
            set { mInnerPost = value; }
        }

        public AC_Railing_Panel_Settings Panel
        {
            get { return mPanel; }
            set { mPanel = value; }
        }

        #endregion

        #region Constructors
        public AC_Railing_Pattern_Settings()
        {
            // Only Version is set; the distribution, its parameters and the nested settings all
            // start null.
            mVersion = new System.Version(1, 0, 0);
        }
        #endregion
    }
}
