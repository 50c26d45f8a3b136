/*
 * Holds beam settings that are checked as they are set. The dimension, profile, material and
 * rotation setters test each value; on rejection they append an error AC_RuntimeMessage to
 * mRunTimeMessages and keep the previous value. Lengths are stored after
 * AC_Utility.Geometry.ConvertToAc and returned through ConvertToGh. BeamType decides which of
 * BuildingMaterial and Profile the getters expose, but Height and Width are checked against the
 * stored profile whatever the type. Read loads the profile before it assigns Height and Width
 * through their setters, so those checks see the loaded profile, and then passes on to base.Read.
 */
using System;
using Newtonsoft.Json;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Base
{
    [Serializable]
    public sealed class AC_Beam_Settings : AC_Settings
    {
        /// <summary>
        /// The length fields hold values in the stored units. A null field means the setting is not
        /// defined.
        /// </summary>
        private double? mAxisOffset;
        private AC_Elem_Structure? mBeamType;
        private AC_BuildingMaterial mBuildingMaterial;
        private double? mHeight;
        private AC_Profile mProfile;
        private double? mProfileRotation;
        /// <summary>
        /// Readonly and set only in the constructor, so it never reflects the version that Read
        /// finds in a file.
        /// </summary>
        private readonly Version mVersion;
        private double? mWidth;

        /// <summary>
        /// There is no range check here, so any value, including a negative one, is converted and
        /// stored.
        /// </summary>
        public double? AxisOffset
        {
            get { return ArchiCAD.Base.AC_Utility.Geometry.ConvertToGh(mAxisOffset); }
            set { mAxisOffset = ArchiCAD.Base.AC_Utility.Geometry.ConvertToAc(value); }
        }

        public AC_Elem_Structure? BeamType
        {
            get { return mBeamType; }
            set { mBeamType = value; }
        }

        public AC_BuildingMaterial BuildingMaterial
        {
            get
            {
                // A stored material is hidden unless the type is AC_Basic. A null BeamType or
                // AC_Profile yields null even when mBuildingMaterial is set.
                if (mBeamType == AC_Elem_Structure.AC_Basic)
                {
                    return mBuildingMaterial;
                }
                return null;
            }
            set
            {
                // Null is accepted and clears the material. A material that is not IsValid is
                // rejected with a message, and the old one stays.
                if (value == null || value.IsValid)
                {
                    mBuildingMaterial = value;
                    return;
                }
                mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.Missing_Attribute_Settings_Warning_Layer));
            }
        }

        public double? Height
        {
            get { return ArchiCAD.Base.AC_Utility.Geometry.ConvertToGh(mHeight); }
            // Checks run in a fixed order: profile stretchability, then sign, then the minimum
            // size set by the profile. The first failure logs its own message and stops.
            set
            {
                // A null height skips every check and goes straight to conversion and storage,
                // which clears the setting.
                if (value.HasValue)
                {
                    if (mProfile != null)
                    {
                        // A profile that cannot stretch vertically rejects every non-null height,
                        // including zero and its own size.
                        if (!mProfile.VerticalStretch)
                        {
                            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Beam_Settings_Base_Height_Error2));
                            return;
                        }
                    }
                    if (value < 0)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Beam_Settings_Base_Height_Error1));
                        return;
                    }
                    double? qHeightAC = ArchiCAD.Base.AC_Utility.Geometry.ConvertToAc(value);
                    if (mProfile != null)
                    {
                        // Both sides are compared in stored units after conversion. If
                        // ProfileSize.Height is 0.30 and the new height converts to 0.25, the
                        // height is rejected. A value converting to 0.30 passes, because only a
                        // strictly larger profile fails.
                        if (mProfile.ProfileSize.Height > qHeightAC)
                        {
                            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Beam_Settings_Base_Height_Error3));
                            return;
                        }
                    }
                }
                // This line is reached only for null or for a value that passed every check above.
                mHeight = ArchiCAD.Base.AC_Utility.Geometry.ConvertToAc(value);
            }
        }

        public AC_Profile Profile
        {
            get
            {
                // Like BuildingMaterial, the stored profile is exposed only for the matching type,
                // here AC_Profile.
                if (mBeamType == AC_Elem_Structure.AC_Profile)
                {
                    return mProfile;
                }
                return null;
            }
            set 
            {
                // A null profile is stored without checks. A non-null one must be IsValid and then
                // IsBeam, and each failure has its own message.
                if (value != null)
                {
                    if (!value.IsValid)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.Missing_Attribute_Settings_Warning_Profile));
                        return;
                    }
                    if (!value.IsBeam)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Beam_Settings_Base_Profile_Error1));
                        return;
                    }
                }
                mProfile = value;
   
            }
        }

        public double? ProfileRotation
        {
            get { return mProfileRotation; }
            set
            {
                // The accepted range is -2π to 2π inclusive. For example, 7.0 exceeds 6.283… and
                // is rejected, while -6.0 is kept.
                if (value.HasValue && (value < -2 * Math.PI || value > 2 * Math.PI))
                {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Beam_Settings_Base_ProfileRotation_Error1));
                    return;
                }
                // Stored as given, with no unit conversion, unlike the length properties.
                mProfileRotation = value;
            }
        }

        public string StructureName
        {
            get
            {
                // Returns null when no type is set, a resource label for AC_Basic or AC_Profile,
                // and an empty string for any other enum value.
                if (!mBeamType.HasValue) { return null; }
                switch(mBeamType)
                {
                    case AC_Elem_Structure.AC_Basic:
                        return ArchiCAD.Resources.Resources.AC_Base_Element_StructureType_Rectangular;
                    case AC_Elem_Structure.AC_Profile:
                        return ArchiCAD.Resources.Resources.AC_Base_Element_StructureType_Profile;
                    default:
                        return string.Empty;
                }
            }
        }

        public double? Width
        {
            get { return ArchiCAD.Base.AC_Utility.Geometry.ConvertToGh(mWidth); }
            set 
            {
                if (value.HasValue)
                {
                    if (mProfile != null)
                    {
                        if (!mProfile.HorizontalStretch)
                        {
                            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Beam_Settings_Base_Width_Error2));
                            return;
                        }
                    }
                    if (value < 0)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Beam_Settings_Base_Width_Error1));
                        return;
                    }
                    double? qWidthAC = ArchiCAD.Base.AC_Utility.Geometry.ConvertToAc(value);
                    if (mProfile != null)
                    {
                        if (mProfile.ProfileSize.Width > qWidthAC)
                        {
                            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Beam_Settings_Base_Width_Error3));
                            return;
                        }
                    }
                }
                mWidth = ArchiCAD.Base.AC_Utility.Geometry.ConvertToAc(value);
            }
        }

        public System.Version Version
        {
            // Always 2.0.0, from the constructor.
            get { return mVersion; }
        }

        #region Constructors

        public AC_Beam_Settings() : base()
        {
            mVersion = new Version(2, 0, 0);
        }

        #endregion

        #region Import/Export Methods

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // Only major version 1 of the stored chunk is read. Any other version throws
                // below.
                GH_Version qVersion = reader.GetVersion("AC_BeamSettings");
                if (qVersion.major == 1)
                {
                    // Materials and profile are assigned straight to the fields, bypassing the
                    // setter checks. A chunk that FindChunk cannot find surfaces as the
                    // NullReferenceException handled below.
                    mBuildingMaterial = new AC_BuildingMaterial();
                    mBuildingMaterial.Read(reader.FindChunk("AC_BeamSettings_Materials"));

                    mProfile = new AC_Profile();
                    mProfile.Read(reader.FindChunk("AC_BeamSettings_Profile"));

                    // The stored structure type is one-based, so a stored 1 becomes enum value 0.
                    this.BeamType = (AC_Elem_Structure)(reader.GetInt32("AC_BaseSettings_StructureType") - 1);
                    // Each value is read only when its IsDefined flag is true, and otherwise
                    // becomes null. Values pass through the setters, so one that fails validation
                    // is logged and not stored.
                    this.Height = (reader.GetBoolean("AC_BeamSettings_IsHeightDefined"))? reader.GetDouble("AC_BeamSettings_Height") as double? : null;
                    this.Width = (reader.GetBoolean("AC_BeamSettings_IsWidthDefined")) ? reader.GetDouble("AC_BeamSettings_Width") as double? : null;
                    this.AxisOffset = (reader.GetBoolean("AC_BeamSettings_IsAxisOffsetDefined")) ? reader.GetDouble("AC_BeamSettings_AxisOffset") as double? : null;
                    this.ProfileRotation = (reader.GetBoolean("AC_BeamSettings_IsProfileRotationDefined")) ? reader.GetDouble("AC_BeamSettings_ProfileRotation") as double? : null;
                }
                else
                {
                    // This exception is outside the NullReferenceException handler, so it reaches
                    // the caller instead of returning false.
                    throw new ArgumentException("Unsupported version.");
                }
            }
            catch(NullReferenceException)
            {
                // Returning here skips base.Read, so the base settings are not restored.
                return false;
            }
            
            return base.Read(reader);
        }

        #endregion
    }
}
