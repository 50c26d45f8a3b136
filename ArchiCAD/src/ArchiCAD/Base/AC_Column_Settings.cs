/*
 * Holds column settings that are checked as they are set. Failed checks append an error
 * AC_RuntimeMessage to mRunTimeMessages and usually leave the old value in place. Lengths are kept
 * in stored units through AC_Utility.Geometry.ConvertToAc and returned through ConvertToGh.
 * ColumnType controls what the getters expose: BuildingMaterial and VeneerThickness only for
 * AC_Basic, VeneerMaterial only for AC_Basic with a positive veneer, and Profile only for
 * AC_Profile. Depth and Width are checked against the stored profile and the circular flag
 * whatever the type. Read loads the materials and profile first, then assigns the scalar settings
 * through their setters, and finishes with base.Read.
 */
using System;
using Newtonsoft.Json;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Base
{
    [Serializable]
    public sealed class AC_Column_Settings : AC_Settings
    {
        /// <summary>
        /// RotationAngle has no setter checks and no unit conversion, so any value is stored as
        /// given.
        /// </summary>
        private double? mRotationAngle;
        /// <summary>
        /// The anchor is an index whose checked range is 0 to 8 inclusive.
        /// </summary>
        private int? mAnchorPoint;
        private AC_BuildingMaterial mBuildingMaterial;
        private AC_Elem_Structure? mColumnType;
        private double? mDepth;
        private bool? mIsCircleBased;
        private AC_Profile mProfile;
        private AC_BuildingMaterial mVeneerMaterial;
        private double? mVeneerThickness;
        /// <summary>
        /// Readonly and fixed at 2.0.0 by the constructor.
        /// </summary>
        private readonly Version mVersion;
        private double? mWidth;

        public int? AnchorPoint
        {
            get { return mAnchorPoint; }
            set
            {
                // A null value passes without checks. 8 passes, while 9 or -1 adds an error
                // message.
                if (value.HasValue && (value < 0 || value > 8))
                {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Column_Settings_Base_AnchorPoint_Error1));
                }
                mAnchorPoint = value;
            }
        }

        public AC_BuildingMaterial BuildingMaterial
        {
            get
            {
                // Exposed only for AC_Basic columns. A null or AC_Profile type returns null even
                // when a material is stored.
                if (mColumnType == AC_Elem_Structure.AC_Basic)
                {
                    return mBuildingMaterial;
                }
                return null;
            }
            set
            {
                // Null clears the material. A material that is not IsValid is rejected with a
                // message, and the previous one is kept.
                if (value == null || value.IsValid)
                {
                    mBuildingMaterial = value;
                    return;
                }
                mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material));
            }
        }

        public AC_Elem_Structure? ColumnType
        {
            get { return mColumnType; }
            set { mColumnType = value; }
        }

        public double? Depth
        {
            get { return ArchiCAD.Base.AC_Utility.Geometry.ConvertToGh(mDepth); }
            // The checks run in this order: the profile's HorizontalStretch, then the sign, then
            // ProfileSize.Height against the converted depth. A null depth skips all of them and
            // clears the value.
            set
            {
                if (value.HasValue)
                {
                    if (mProfile != null)
                    {
                        if (!mProfile.HorizontalStretch)
                        {
                            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Column_Settings_Comp_Depth_Error_Invalid_Core_1_Clear));
                            return;
                        }
                    }
                    // One of three messages is chosen for a negative depth: a profile-specific one
                    // when a profile is stored, otherwise a circular or a rectangular one
                    // depending on mIsCircleBased.
                    if (value < 0)
                    {
                        if (mProfile != null) {
                            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Column_Settings_Comp_Profile_Error_Invalid_Core_1));
                        }
                        else
                        {
                            // The comparison is with true, so a null IsCircleBased is treated as
                            // rectangular.
                            if (mIsCircleBased == true)
                            {
                                mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Column_Settings_Comp_Circular_Error1));
                            }
                            else
                            {
                                mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Column_Settings_Comp_Rectangular_Error1));
                            }
                        }
                        return;
                    }
                    double? qDepthAC = ArchiCAD.Base.AC_Utility.Geometry.ConvertToAc(value);
                    if (mProfile != null)
                    {
                        // Both values are in stored units. A ProfileSize.Height of 0.40 rejects a
                        // depth converting to 0.35 but accepts exactly 0.40.
                        if (mProfile.ProfileSize.Height > qDepthAC)
                        {
                            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Column_Settings_Comp_Depth_Error_Invalid_Core_1_Larger));
                            return;
                        }
                    }
                }
                // This line is reached only for null or for a depth that passed every check.
                mDepth = ArchiCAD.Base.AC_Utility.Geometry.ConvertToAc(value);
            }
        }

        public bool? IsCircleBased
        {
            get { return mIsCircleBased; }
            set { mIsCircleBased = value; }
        }

        public AC_Profile Profile
        {
            get
            {
                if (mColumnType == AC_Elem_Structure.AC_Profile)
                {
                    return mProfile;
                }
                return null;
            }
            set
            {
                // A null profile is stored without checks. A non-null one must be IsValid and then
                // IsColumn.
                if (value != null)
                {
                    if (!value.IsValid)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.Missing_Attribute_Settings_Warning_Profile));
                        return;
                    }
                    if (!value.IsColumn)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Column_Settings_Comp_Profile_Error_Invalid_Profile));
                        return;
                    }
                }
                mProfile = value;
            }
        }

        public double? RotationAngle
        {
            get { return mRotationAngle; }
            set { mRotationAngle = value; }
        }

        public AC_BuildingMaterial VeneerMaterial
        {
            get
            {
                // A null thickness makes the comparison false, so both a null thickness and a zero
                // thickness hide the veneer material.
                if (mColumnType == AC_Elem_Structure.AC_Basic && mVeneerThickness > 0)
                {
                    return mVeneerMaterial;
                }
                return null;
            }
            set
            {
                // Null clears the veneer material. An invalid one is rejected with a message.
                if (value == null || value.IsValid)
                {
                    mVeneerMaterial = value;
                    return;
                }
                mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.Missing_Attribute_Settings_Warning_Veneer_Material));
            }
        }

        public string StructureName
        {
            get
            {
                // Returns null with no type. AC_Basic splits into the circular or rectangular
                // label by IsCircleBased, with null counting as rectangular. Unknown enum values
                // give an empty string.
                if (mColumnType == null) { return null; }
                switch (mColumnType)
                {
                    case AC_Elem_Structure.AC_Basic:
                        return (mIsCircleBased == true)? ArchiCAD.Resources.Resources.AC_Base_Element_StructureType_Circular : ArchiCAD.Resources.Resources.AC_Base_Element_StructureType_Rectangular;
                    case AC_Elem_Structure.AC_Profile:
                        return ArchiCAD.Resources.Resources.AC_Base_Element_StructureType_Profile;
                    default:
                        return string.Empty;
                }
            }
        }

        public double? VeneerThickness
        {
            get {
                // Returns null for non-basic columns even when a thickness is stored. The setter
                // stores whatever the type.
                if (mColumnType == AC_Elem_Structure.AC_Basic)
                {
                    return ArchiCAD.Base.AC_Utility.Geometry.ConvertToGh(mVeneerThickness);
                }
                else
                {
                    return null;
                }
            }
            set 
            {
                // Zero is accepted. Only negatives are rejected, and null clears the thickness.
                if (value.HasValue)
                {
                    if (value < 0)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Column_Settings_Base_Depth_Error1));
                        return;
                    }
                }
                mVeneerThickness = ArchiCAD.Base.AC_Utility.Geometry.ConvertToAc(value);
            }
        }

        public double? Width
        {
            get { return ArchiCAD.Base.AC_Utility.Geometry.ConvertToGh(mWidth); }
            set
            {
                // Width mirrors Depth but checks the profile's VerticalStretch and
                // ProfileSize.Width. For negatives, each of the three message branches returns on
                // its own.
                if (value.HasValue)
                {
                    if (mProfile != null)
                    {
                        if (!mProfile.VerticalStretch)
                        {
                            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Column_Settings_Comp_Depth_Error_Invalid_Core_2_Clear));
                            return;
                        }
                    }
                    if (value < 0)
                    {
                        if (mProfile != null)
                        {
                            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Column_Settings_Comp_Profile_Error_Invalid_Core_2));
                            return;
                        }
                        if (mIsCircleBased == true)
                        {
                            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Column_Settings_Comp_Circular_Error1));
                            return;
                        }
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Column_Settings_Comp_Rectangular_Error2));
                        return;
                    }
                    double? qWidthAC = ArchiCAD.Base.AC_Utility.Geometry.ConvertToAc(value);
                    if (mProfile != null)
                    {
                        // The comparison is in stored units, so a profile strictly wider than the
                        // converted width rejects it.
                        if (mProfile.ProfileSize.Width > qWidthAC)
                        {
                            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Column_Settings_Comp_Depth_Error_Invalid_Core_2_Larger));
                            return;
                        }
                    }
                }
                mWidth = ArchiCAD.Base.AC_Utility.Geometry.ConvertToAc(value);
            }
        }

        public System.Version Version
        {
            get { return mVersion; }
        }

        #region Constructors

        public AC_Column_Settings() : base()
        {
            mVersion = new Version(2, 0, 0);
        }

        #endregion

        #region Import/Export Methods

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // Only major version 1 is read. Any other version throws an ArgumentException that
                // the handler below does not catch.
                GH_Version qVersion = reader.GetVersion("AC_ColumnSettings");
                if (qVersion.major == 1)
                {
                    mBuildingMaterial = new AC_BuildingMaterial();
                    // The two materials share one chunk name and are told apart by index: index 1
                    // holds the building material and index 0 the veneer.
                    mBuildingMaterial.Read(reader.FindChunk("AC_ColumnSettings_Materials", 1));

                    mVeneerMaterial = new AC_BuildingMaterial();
                    mVeneerMaterial.Read(reader.FindChunk("AC_ColumnSettings_Materials", 0));

                    // The profile is loaded before Depth and Width are assigned, so their setters
                    // validate against it.
                    mProfile = new AC_Profile();
                    mProfile.Read(reader.FindChunk("AC_ColumnSettings_Profile"));

                    // The stored type is one-based, so subtracting 1 maps it onto the enum.
                    this.ColumnType = (AC_Elem_Structure)(reader.GetInt32("AC_BaseSettings_StructureType") - 1);
                    // Each value is read only when its IsDefined flag is set, and otherwise
                    // becomes null. The setters apply their checks to the loaded values.
                    this.Depth = (reader.GetBoolean("AC_ColumnSettings_IsDepthDefined")) ? reader.GetDouble("AC_ColumnSettings_Depth") as double? : null;
                    this.Width = (reader.GetBoolean("AC_ColumnSettings_IsWidthDefined")) ? reader.GetDouble("AC_ColumnSettings_Width") as double? : null;
                    this.IsCircleBased = (reader.GetBoolean("AC_ColumnSettings_IsCircleBasedDefined")) ? reader.GetBoolean("AC_ColumnSettings_IsCircleBased") as bool? : null;
                    // Passing through the AnchorPoint setter means an out-of-range stored index
                    // adds an error message.
                    this.AnchorPoint = (reader.GetBoolean("AC_ColumnSettings_IsAnchorPointDefined")) ? reader.GetInt32("AC_ColumnSettings_AnchorPoint") as int? : null;
                    this.VeneerThickness = (reader.GetBoolean("AC_ColumnSettings_IsVeneerThicknessDefined")) ? reader.GetDouble("AC_ColumnSettings_VeneerThickness") as double? : null;
                    this.RotationAngle = (reader.GetBoolean("AC_ColumnSettings_IsRotationAngleDefined")) ? reader.GetDouble("AC_ColumnSettings_RotationAngle") as double? : null;
                }
                else
                {
                    throw new ArgumentException("Unsupported version.");
                }
            }
            catch (NullReferenceException)
            {
                // Returning false here skips base.Read.
                return false;
            }
            return base.Read(reader);
        }

        #endregion
    }
}
