/*
 * Holds the settings for a beam element, each as a nullable value where null means not set.
 * Setters check their input and, rather than throwing, add an error to mRunTimeMessages. Some
 * setters still store the rejected value, while others keep the previous one. BeamType gates what
 * BuildingMaterial and ParametricProfile return. Height and Width read the stored profile, so the
 * profile should be set before them for its stretch and minimum limits to apply.
 */
using System;
using ArchiCAD.Base;
using ArchiCAD.Metadata;
using ArchiCAD.Metrics;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Database;
using ArchiCAD.Resources;
using Newtonsoft.Json;

namespace ArchiCAD.Model.Settings
{
    [System.Serializable]
    [TypeInformation("AC_Settings_Beam_Type_Name", "AC_Settings_Beam_Type_Description")]
    public sealed class Beam : GeneralSettings
    {
        #region AC_Elem_Beam_Cut

        /// <summary>
        /// AC_Beam: Cut types
        /// </summary>
        public enum AC_Beam_CutTypes
        {
            /// <summary>
            /// Vertical and Custom follow as 1 and 2.
            /// </summary>
            Horizontal = 0,
            Vertical,
            Custom
        }

        #endregion

        
        #region BeamSettings

        #region Variant

        /// <summary>
        /// Returns a new 1.0.0 instance on every read.
        /// </summary>
        public Version Version => new Version(1, 0, 0);

        #endregion

        #region Vertical Curve.

        private double? mVerticalCurveHeight;

        /// <summary>
        /// Stored as given, with no unit conversion, unlike Height and AxisOffset.
        /// </summary>
        public double? VerticalCurveHeight
        {
            get { return mVerticalCurveHeight; }
            set { mVerticalCurveHeight = value; }
        }

        #endregion

        #region Axis offset

        private double? mAxisOffset;

        /// <summary>
        /// Stored in converted form through Converter.ToAC and converted back with Converter.ToGH
        /// on read.
        /// </summary>
        public double? AxisOffset
        {
            get { return Converter.ToGH(mAxisOffset); }
            set { mAxisOffset = Converter.ToAC(value); }
        }

        #endregion

        #region Custom cut angle

        private double? mTopCustomCutAngle;

        /// <summary>
        /// The value is in radians and must lie within ±89 degrees, about ±1.553 rad. An
        /// out-of-range angle records an error but is still stored. Null passes, because lifted
        /// comparisons with null are false.
        /// </summary>
        public double? TopCustomCutAngle
        {
            get { return mTopCustomCutAngle; }
            set
            {
                if (value < AC_Utility.Math.ToRadians(-89) || value > AC_Utility.Math.ToRadians(89))
                    mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Beam_Settings_Base_CutAngle_Error1));

                mTopCustomCutAngle = value;
            }
        }

        private double? mBottomCustomCutAngle;

        /// <summary>
        /// Same ±89 degree check and behaviour as TopCustomCutAngle: an error is recorded, but the
        /// value is kept.
        /// </summary>
        public double? BottomCustomCutAngle
        {
            get { return mBottomCustomCutAngle; }
            set
            {
                if (value < AC_Utility.Math.ToRadians(-89) || value > AC_Utility.Math.ToRadians(89))
                    mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Beam_Settings_Base_CutAngle_Error1));

                mBottomCustomCutAngle = value;
            }
        }

        #endregion

        #region Beam Cut types

        private AC_Beam_CutTypes? mTopCutType;

        public AC_Beam_CutTypes? TopCutType
        {
            get { return mTopCutType; }
            set { mTopCutType = value; }
        }

        private AC_Beam_CutTypes? mBottomCutType;

        public AC_Beam_CutTypes? BottomCutType
        {
            get { return mBottomCutType; }
            set { mBottomCutType = value; }
        }

        #endregion

        #region AnchorPoint

        private int? mAnchorPoint;

        /// <summary>
        /// Valid range is 0 to 8. For example, 9 records an error but is still stored, and null is
        /// accepted silently.
        /// </summary>
        public int? AnchorPoint
        {
            get { return mAnchorPoint; }
            set
            {
                if (value < 0 || value > 8)
                    mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Beam_Settings_Base_AnchorPoint_Error1));

                mAnchorPoint = value;
            }
        }

        #endregion

        #region BeamType

        /// <summary>
        /// Decides which of BuildingMaterial and ParametricProfile can be read back.
        /// </summary>
        private AC_Elem_Structure? mBeamType;

        public AC_Elem_Structure? BeamType
        {
            get { return mBeamType; }
            set { mBeamType = value; }
        }

        #endregion

        #region Building material

        private Ref<BuildingMaterial> mBuildingMaterial;

        /// <summary>
        /// Reads null unless BeamType is AC_Basic, even when a material has been stored.
        /// </summary>
        public Ref<BuildingMaterial> BuildingMaterial
        {
            get
            {
                if (mBeamType != AC_Elem_Structure.AC_Basic)
                    return null;

                return mBuildingMaterial;
            }
            set
            {
                if (value != null)
                {
                    // An unavailable reference is rejected and the previous material kept; null is
                    // allowed and clears the material.
                    if (!value.IsAvailable)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material));
                        return;
                    }
                }

                mBuildingMaterial = value;
            }
        }

        #endregion

        #region Height

        private double? mHeight;

        /// <summary>
        /// Checks run in order: profile stretchability, then sign, then profile minimum. Any
        /// failure records an error and leaves the old height untouched.
        /// </summary>
        public double? Height
        {
            get { return Converter.ToGH(mHeight); }
            set
            {
                if (value != null)
                {
                    // Reads the field, not the ParametricProfile getter, so profile limits apply
                    // even when BeamType is not AC_Profile.
                    Attributes.Profile profile = mParametricProfile?.ProfileRef?.Get;
                    if (profile!= null && !profile.HeightStretchable)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Beam_Settings_Base_Height_Error2));
                        return;
                    }

                    double ? h = Converter.ToAC(value);

                    // The sign test uses the unconverted value, while the minimum check below
                    // compares against the converted h.
                    if (value < 0)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Beam_Settings_Base_Height_Error1));
                        return;
                    }

                    // The minimum is rounded to 6 decimals before comparison. For example, a
                    // minimum of 0.3000000001 rounds to 0.3, so a converted height of 0.3 is
                    // accepted.
                    if (profile != null && Math.Round(profile.MinimumHeight, 6) > h)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Beam_Settings_Base_Height_Error2));
                        return;
                    }
                }

                // A null value skips every check and reaches this assignment directly.
                mHeight = Converter.ToAC(value);
            }
        }

        #endregion

        #region ParametricProfile

        private ParametricProfile mParametricProfile;

        /// <summary>
        /// Reads null unless BeamType is AC_Profile.
        /// </summary>
        public ParametricProfile ParametricProfile
        {
            get
            {
                if (mBeamType != AC_Elem_Structure.AC_Profile)
                    return null;

                return mParametricProfile;
            }
            set
            {
                if (value != null)
                {
                    // A missing reference, or one whose Get yields null, is reported as a missing
                    // profile. A profile not flagged IsBeam is also rejected. Either way the old
                    // profile stays.
                    Attributes.Profile profile = value.ProfileRef?.Get;
                    if (profile == null)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Profile));
                        return;
                    }
                    if (!profile.IsBeam)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Beam_Settings_Base_Profile_Error1));
                        return;
                    }
                }

                mParametricProfile = value;
            }
        }

        #endregion

        #region ProfileRotation

        private double? mProfileRotation;

        public double? ProfileRotation
        {
            get { return mProfileRotation; }
            set { mProfileRotation = value; }
        }

        #endregion

        #region IsCircleBased

        /// <summary>
        /// In this class it is read only by StructureName, to choose between the circular and
        /// rectangular labels.
        /// </summary>
        private bool? mIsCircleBased;

        public bool? IsCircleBased
        {
            get { return mIsCircleBased; }
            set { mIsCircleBased = value; }
        }

        #endregion

        #region StructureName

        /// <summary>
        /// Null when BeamType is unset. AC_Basic gives the circular label only when IsCircleBased
        /// is true, and null counts as rectangular. AC_Profile gives the profile label, and any
        /// other structure gives an empty string.
        /// </summary>
        public string StructureName
        {
            get
            {
                if (mBeamType == null)
                    return null;

                switch (mBeamType)
                {
                    case AC_Elem_Structure.AC_Basic:
                        return (mIsCircleBased == true) ? Resources.Resources.AC_Base_Element_StructureType_Circular : Resources.Resources.AC_Base_Element_StructureType_Rectangular;

                    case AC_Elem_Structure.AC_Profile:
                        return Resources.Resources.AC_Base_Element_StructureType_Profile;
                        
                }

                return string.Empty;
            }
        }

        #endregion

        #region Width

        private double? mWidth;

        /// <summary>
        /// Mirrors Height, but converts with AC_Utility.Geometry.ConvertToGh and ConvertToAc and
        /// checks WidthStretchable and MinimumWidth instead.
        /// </summary>
        public double? Width
        {
            get { return AC_Utility.Geometry.ConvertToGh(mWidth, 1); }
            set
            {
                if (value != null)
                {
                    // As in Height, the stored profile field is used, so its width limits apply
                    // regardless of BeamType.
                    Attributes.Profile profile = mParametricProfile?.ProfileRef?.Get;
                    if (profile != null && !profile.WidthStretchable)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Beam_Settings_Base_Width_Error2));
                        return;
                    }

                    double? w = AC_Utility.Geometry.ConvertToAc(value, 1);

                    // The sign test uses the unconverted value, while the minimum check below
                    // compares against the converted w.
                    if (value < 0)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Beam_Settings_Base_Width_Error1));
                        return;
                    }

                    if (profile != null && Math.Round(profile.MinimumWidth, 6) > w)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Beam_Settings_Base_Width_Error2));
                        return;
                    }
                }

                // A null value bypasses all checks and is converted and stored directly.
                mWidth = AC_Utility.Geometry.ConvertToAc(value, 1);
            }
        }

        #endregion

        #endregion
    }
}
