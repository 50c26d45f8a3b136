/*
 * Holds wall settings whose optional values stay null until set, checking each assignment in its
 * property setter. A rejected value is not stored; the setter adds an error to mRunTimeMessages
 * and the previous value stays. The structure type decides which of building material, composite
 * and profile the getters expose. The wall type decides whether thickness values apply and whether
 * the structure name is polygonal. Lengths are stored after AC_Utility.Geometry.ConvertToAc and
 * returned through ConvertToGh, while slant angles are kept as given. Read loads the fields from a
 * GH_IReader, setting the profile first because the height and thickness setters test it.
 */
using ArchiCAD.Resources;
using GH_IO.Serialization;
using GH_IO.Types;
using System;

namespace ArchiCAD.Base
{
    [Serializable]
    public sealed class AC_Wall_Settings : AC_Settings
    {
        /// <summary>
        /// All three of these may be stored at once; the getters expose only the one matching
        /// mStructureType.
        /// </summary>
        private AC_BuildingMaterial mBuildingMaterial;
        private AC_Composite mComposite;
        /// <summary>
        /// Height, thickness and trapezoid thickness hold the result of ConvertToAc; their getters
        /// convert back with ConvertToGh.
        /// </summary>
        private Double? mHeight;
        private Double? mInsideSlantAngle;
        private Double? mOutsideSlantAngle;
        private AC_Profile mProfile;
        /// <summary>
        /// Set directly through ProfileType, or forced to 5 whenever a slant angle is accepted.
        /// </summary>
        private Int32? mProfileType;
        private AC_Elem_Structure? mStructureType;
        private Double? mThickness;
        private Double? mThicknessTrapezoid;
        /// <summary>
        /// Compared with 0 and 2 by StructureName and the thickness getters; a null value counts as
        /// "not 2" there.
        /// </summary>
        private Int32? mWallType;

        #region InterfaceProperties

        public AC_BuildingMaterial BuildingMaterial
        {
            get
            {
                // Returns null unless the structure type is AC_Basic, even when a material is
                // stored. For example, after StructureType switches to AC_Composite the material
                // stays in the field but reads as null.
                return  (mStructureType == AC_Elem_Structure.AC_Basic) ? mBuildingMaterial : null;
            }
            set
            {
                // A null material is accepted and clears the field; a non-null one must report
                // IsValid, or it is logged and discarded.
                if (value != null && !value.IsValid)
                {
                    this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material));
                }
                else
                {
                    mBuildingMaterial = value;
                }
                
            }
        }

        public AC_Composite Composite
        {
            get
            {
                // Visible only for an AC_Composite structure; a null mStructureType also yields
                // null.
                return (mStructureType != AC_Elem_Structure.AC_Composite) ? null : mComposite;
            }
            set
            {
                // Null clears the composite. A non-null one must be valid and flagged IsWall,
                // checked in that order, so an invalid composite logs only the missing-attribute
                // error.
                if (value != null)
                {
                    if (!value.IsValid)
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Composite));
                    }
                    else if (!value.IsWall)
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Wall_Settings_Base_Composite_Error1));
                    }
                    else
                    {
                        mComposite = value;
                    }
                }
                else
                {
                    mComposite = value;
                }
                
            }
        }

        public Double? Height
        {
            get
            {
                return AC_Utility.Geometry.ConvertToGh(mHeight);
            }
            set
            {
                // Checks run only for a non-null value, in this order: a profile that cannot
                // stretch vertically rejects any height, then negatives are rejected, then the
                // converted height must not be below the profile's own height. Each failure logs
                // an error and returns before mHeight changes.
                if (value.HasValue == true)
                {
                   if(mProfile != null && mProfile.VerticalStretch == false)
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Wall_Settings_Base_Height_Error2));
                        return;
                    }

                    if (value < 0)
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Wall_Settings_Base_Height_Error1));
                        return;
                    }

                    Double? valueAC = AC_Utility.Geometry.ConvertToAc(value);
                    // Example: with a profile height of 3.0, a converted value of 2.5 is rejected
                    // while 3.0 itself passes. The test uses the stored mProfile even when the
                    // structure type hides it from the Profile getter.
                    if (mProfile != null && mProfile.ProfileSize.Height > valueAC)
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Wall_Settings_Base_Height_Error3));
                        return;
                    }
                   
                    
                }

                // A null value skips every check and is passed to ConvertToAc as well.
                mHeight = AC_Utility.Geometry.ConvertToAc(value);
            }
        }

        public Double? InsideSlantAngle
        {
            get
            {
                // Returned as stored, without the degree conversion used for validation.
                return mInsideSlantAngle;
            }
            set
            {
                if (value.HasValue == true)
                {
                    // The value is converted to degrees only for the range test, and 1 and 179
                    // degrees themselves are accepted. For example, a value whose degree form is
                    // 90 is stored, while one giving 0.5 or 180 is rejected.
                    Double? currentValue = AC_Utility.Math.ToDegrees(value);
                    if (currentValue < 1.0 || currentValue > 179.0)
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Wall_Settings_Base_ISlantAngle_Error1));
                    }
                    else
                    {
                        mInsideSlantAngle = value;
                        // An accepted angle also overwrites ProfileType with 5, so setting a slant
                        // angle after ProfileType replaces the earlier value.
                        mProfileType = 5;
                    }
                }
                else
                {
                    // Clearing the angle leaves ProfileType untouched.
                    mInsideSlantAngle = value;
                }
            }
        }

        public Double? OutsideSlantAngle
        {
            get
            {
                return mOutsideSlantAngle;
            }
            set
            {
                if (value.HasValue == true)
                {
                    // Same degree range test and ProfileType side effect as InsideSlantAngle.
                    Double? currentValue = AC_Utility.Math.ToDegrees(value);
                    if (currentValue < 1.0 || currentValue > 179.0)
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Wall_Settings_Base_OSlantAngle_Error1));
                    }
                    else
                    {
                        mOutsideSlantAngle = value;
                        mProfileType = 5;
                    }
                }
                else
                {
                    mOutsideSlantAngle = value;
                }
            }
        }

        public AC_Profile Profile
        {
            get
            {
                // Exposed only when the structure type is AC_Profile, though the Height and
                // Thickness setters consult mProfile regardless.
                return (mStructureType != AC_Elem_Structure.AC_Profile) ? null : mProfile;
            }
            set
            {
                // Null clears the profile; otherwise it must be valid and flagged IsWall, and only
                // the first failing test is logged. Assigning a profile does not recheck the
                // height or thickness already stored.
                if (value != null)
                {
                    if (!value.IsValid)
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Profile));
                    }
                    else if (!value.IsWall)
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Wall_Settings_Base_Profile_Error1));
                    }
                    else
                    {
                        mProfile = value;
                    }
                }
                else
                {
                    mProfile = value;
                }
                
            }
        }

        public Int32? ProfileType
        {
            get
            {
                return mProfileType;
            }
            set
            {
                mProfileType = value;
            }
        }

        public string StructureName
        {
            get
            {
                // WallType 2 takes precedence over the structure type and names the wall
                // polygonal. Otherwise a null structure type gives null, and for basic and
                // composite walls a null wall type does too. Wall type 0 gives the straight name
                // and any other value, such as 1, the trapezoid name. A profile structure ignores
                // the wall type, and an unlisted enum value yields an empty string.
                if (this.mWallType == 2)
                {
                    return Resources.Resources.AC_Base_Element_StructureType_Polygonal;
                }
                else
                {
                    if (mStructureType == null) return null;
                    switch (mStructureType)
                    {
                        case AC_Elem_Structure.AC_Basic:
                            {
                                if (this.mWallType == null) return null;
                                if (this.mWallType != 0) return Resources.Resources.AC_Base_Element_StructureType_Basic_Trapezoid;
                                return Resources.Resources.AC_Base_Element_StructureType_Basic_Straight;
                            }
                        case AC_Elem_Structure.AC_Composite:
                            {
                                if (this.mWallType == null) return null;
                                if (this.mWallType != 0) return Resources.Resources.AC_Base_Element_StructureType_Composite_Trapezoid;
                                return Resources.Resources.AC_Base_Element_StructureType_Composite_Straight;
                            }
                        case AC_Elem_Structure.AC_Profile:
                            {
                                return Resources.Resources.AC_Base_Element_StructureType_Profile;
                            }
                        default: return string.Empty;
                    }
                }
            }
        }

        public AC_Elem_Structure? StructureType
        {
            get
            {
                return mStructureType;
            }
            set
            {
                mStructureType = value;
            }
        }

        public Double? Thickness
        {
            get
            {
                // A polygonal wall (WallType 2) reports no thickness; a null WallType still
                // returns the stored value.
                return (mWallType != 2) ? AC_Utility.Geometry.ConvertToGh(mThickness): ((double?)null);
            }
            set
            {
                // Same order of checks as Height, but against HorizontalStretch and the profile
                // width. For example, a profile width of 0.3 rejects a converted thickness of
                // 0.25.
                if (value.HasValue == true)
                {
                    if (mProfile != null && mProfile.HorizontalStretch == false)
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Wall_Settings_Base_Thickness_Error2));
                        return;
                    }

                    if (value < 0)
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Wall_Settings_Base_Thickness_Error1));
                        return;
                    }

                    Double? valueAC = AC_Utility.Geometry.ConvertToAc(value);
                    if (mProfile != null && mProfile.ProfileSize.Width > valueAC)
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Wall_Settings_Base_Thickness_Error3));
                        return;
                    }                    
                }

                mThickness = AC_Utility.Geometry.ConvertToAc(value);
            }
        }

        public Double? ThicknessTrapezoid
        {
            get
            {
                // Hidden for WallType 2, like Thickness.
                return (mWallType != 2) ? AC_Utility.Geometry.ConvertToGh(mThicknessTrapezoid) : ((double?)null);
            }
            set
            {
                // Only negatives are rejected; no profile test applies to the trapezoid thickness.
                if (value.HasValue == true)
                { 
                    if (value < 0)
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Wall_Settings_Base_TrapezoidThickness_Error1));
                        return;
                    }
                }

                mThicknessTrapezoid = AC_Utility.Geometry.ConvertToAc(value);
            }
        }

        public Int32? WallType
        {
            get
            {
                return mWallType;
            }
            set
            {
                // Stored without a range check; the values 0 and 2 matter only in StructureName
                // and the thickness getters.
                mWallType = value;
            }
        }

        #endregion

        private readonly Version mVersion;

        public Version Version
        {
            get { return mVersion; }
        }

        public AC_Wall_Settings() : base()
        {
            // The version this object reports is independent of the major version Read checks in
            // the stored data.
            this.mVersion = new Version(2, 1, 0);
        }

        #region AC_GDL_Object Persistency

        public override Boolean Read(GH_IReader reader)
        {
            GH_Version version;

            try
            {
                version = reader.GetVersion("AC_WallSettings");

                // Only major version 1 is understood; any other raises ArgumentException, which
                // the NullReferenceException handler below does not catch, so it reaches the
                // caller.
                switch (version.major)
                {
                    case 1:
                        {
                            // Profile, building material and composite are created fresh and
                            // filled from their chunks straight into the fields, bypassing the
                            // IsValid and IsWall checks in the setters. The profile must come
                            // first because the Height and Thickness setters further down test
                            // mProfile.
                            this.mProfile = new AC_Profile();
                            this.mProfile.Read(reader.FindChunk("AC_WallSettings_Profile"));

                            this.mBuildingMaterial = new AC_BuildingMaterial();
                            this.mBuildingMaterial.Read(reader.FindChunk("AC_WallSettings_Materials"));

                            this.mComposite = new AC_Composite();
                            this.mComposite.Read(reader.FindChunk("AC_WallSettings_Composite"));

                            // The stored number is one higher than the enum value, so a stored 1
                            // becomes enum value 0. StructureType has no validation.
                            this.StructureType = (AC_Elem_Structure)(reader.GetInt32("AC_BaseSettings_StructureType") - 1);

                            // Each optional value is stored behind a Defined flag; false yields
                            // null, and true reads the value itself.
                            this.WallType = (reader.GetBoolean("AC_WallSettings_IsTypeDefined")) ? reader.GetInt32("AC_WallSettings_Type") : ((int?)null);
                       
                            // ProfileType is read before the slant angles, so a valid slant angle
                            // read later replaces it with 5.
                            this.ProfileType = (reader.GetBoolean("AC_WallSettings_IsProfileTypeDefined")) ? reader.GetInt32("AC_WallSettings_ProfileType") : ((int?)null);
                      
                            // Height, the thicknesses and the angles go through their setters, so
                            // stored values are converted and validated like caller input. A
                            // rejected value logs an error and leaves the field as it was rather
                            // than failing Read.
                            this.Height = (reader.GetBoolean("AC_WallSettings_IsHeightDefined")) ? reader.GetDouble("AC_WallSettings_Height") : ((Double?)null);

                            this.Thickness = (reader.GetBoolean("AC_WallSettings_IsThicknessDefined")) ? reader.GetDouble("AC_WallSettings_Thickness") : ((Double?)null);
                        
                            this.ThicknessTrapezoid = (reader.GetBoolean("AC_WallSettings_IsThicknessTrapezoidDefined")) ? reader.GetDouble("AC_WallSettings_ThicknessTrapezoid") : ((Double?)null);
                        
                            this.InsideSlantAngle = (reader.GetBoolean("AC_WallSettings_IsInsideSlantAngleDefined")) ? reader.GetDouble("AC_WallSettings_InsideSlantAngle") : ((Double?)null);
                        
                            this.OutsideSlantAngle = (reader.GetBoolean("AC_WallSettings_IsOutsideSlantAngleDefined")) ? reader.GetDouble("AC_WallSettings_OutsideSlantAngle") : ((Double?)null);

                            break;
                        }
                    default:
                        {
                            throw new ArgumentException("Unsupported version.");
                        }
                }
            }
            catch (NullReferenceException)
            {
                // A NullReferenceException anywhere above returns false before base.Read runs, and
                // any fields already assigned keep their new values.
                return false;
            }

            // The base class reads its own part only after this class's fields are loaded, and its
            // result becomes Read's result.
            return (base.Read(reader));
        }

        #endregion
    }
}
