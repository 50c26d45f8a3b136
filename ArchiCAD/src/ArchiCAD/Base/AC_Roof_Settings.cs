namespace ArchiCAD.Base
{
    #region Namespace using...

    using System;
    using GH_IO.Serialization;
    using GH_IO.Types;

    #endregion

    /// <summary>
    /// Class <c>AC_Roof_Settings</c> defines an object holding ArchiCAD RoofPlane element settings.
    /// This class is derived from <c>AC_Settings</c>.
    /// </summary>
    [Serializable]
    public sealed class AC_Roof_Settings : AC_Settings
    {
        #region Private members...

        // Roof building material.
        private AC_BuildingMaterial mBuildingMaterial;

        // Roof structure composite (if roof is composite)
        private AC_Composite mComposite;

        // Roof edge angle.
        private double? mEdgeAngle;

        // Roof structure.
        private AC_Elem_Structure? mRoofType;

        // Roof thickness (if roof is basic)
        private double? mThickness;

        // Hold the component version.
        private readonly Version mVersion;

        #endregion

        #region Public properies...

        /// <summary>
        /// Gets or sets roof building material.
        /// This value will be NULL if roof is not basic.
        /// </summary>
        public AC_BuildingMaterial BuildingMaterial
        {
            get
            {
                // The material is visible only for basic roofs. A null RoofType hides it too.
                if (mRoofType != AC_Elem_Structure.AC_Basic)
                    return null;

                return mBuildingMaterial;
            }
            set
            {
                if (value != null && !value.IsValid)
                {
                    mRunTimeMessages.Add(
                        new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material));
                    return;
                }

                mBuildingMaterial = value;
            }
        }

        /// <summary>
        /// Gets or sets roof composite structure.
        /// This value will be NULL if roof is not composite.
        /// </summary>
        public AC_Composite Composite
        {
            get
            {
                // The composite is returned only when the roof type is composite, but it is still
                // stored otherwise.
                if (mRoofType != AC_Elem_Structure.AC_Composite)
                    return null;
                
                return mComposite;
            }
            set
            {
                // Null clears the composite. A non-null composite must be both valid and
                // roof-specific, and the first failing check logs its own message.
                if (value != null)
                {
                    if (!value.IsValid)
                    {
                        mRunTimeMessages.Add(
                            new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,Resources.Resources.Missing_Attribute_Settings_Warning_Composite));
                        return;
                    }

                    if (!value.IsRoof)
                    {
                        mRunTimeMessages.Add(
                            new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,Resources.Resources.AC_Roof_Settings_Base_Composite_Error1));
                        return;
                    }
                }

                mComposite = value;
            }
        }

        /// <summary>
        /// Gets or sets roof edge angle.
        /// </summary>
        public double? EdgeAngle
        {
            get { return mEdgeAngle; }
            set
            {
                if (value.HasValue)
                {
                    // The value is in radians and is checked in degrees. It must lie in 1–179°, so
                    // for example 0.5 rad (about 28.6°) passes and 3.14 rad (about 179.9°) is
                    // rejected.
                    double? lEdgeAngle = AC_Utility.Math.ToDegrees(value);

                    if ((lEdgeAngle < 1) || (lEdgeAngle > 179))
                    {
                        // An angle of exactly 0 (within 1e-5 degrees) is let through even though
                        // it is outside 1–179°.
                        if (Math.Abs(lEdgeAngle.Value) > 0.00001)
                        {
                            mRunTimeMessages.Add(
                                new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,Resources.Resources.AC_Roof_Settings_Base_EdgeAngle_Error1));
                            return;
                        }
                    }
                }
                mEdgeAngle = value;
            }
        }

        /// <summary>
        /// Gets or sets roof structure.
        /// </summary>
        public AC_Elem_Structure? RoofType
        {
            get { return mRoofType; }
            set { mRoofType = value; }
        }

        /// <summary>
        /// Gets roof structure name.
        /// </summary>
        public string RoofTypeName
        {
            get
            {
                if (!mRoofType.HasValue)
                    return null;

                // Any structure value other than basic or composite gives an empty string, while
                // null gives null.
                switch (mRoofType.Value)
                {
                    case AC_Elem_Structure.AC_Basic:
                        return Resources.Resources.AC_Base_Element_StructureType_Basic;

                    case AC_Elem_Structure.AC_Composite:
                        return Resources.Resources.AC_Base_Element_StructureType_Composite;

                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Gets or sets roof thickness in meters (corrected if unit conversion is true).
        /// Only applicable when roof is basic.
        /// </summary>
        public double? Thickness
        {
            get { return AC_Utility.Geometry.ConvertToGh(mThickness); }
            set
            {
                // Negative thickness is rejected in the caller's units, before conversion. Zero is
                // allowed.
                if (value.HasValue && value < 0)
                {
                    mRunTimeMessages.Add(
                        new AC_RuntimeMessage(
                            AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Roof_Settings_Base_Thickness_Error1));
                    return;
                }
                mThickness = AC_Utility.Geometry.ConvertToAc(value);
            }
        }

        /// <summary>
        /// Gets the version of the serialized data.
        /// </summary>
        public Version Version
        {
            get { return mVersion; }
        }

        #endregion

        #region Constructors/Destructors...

        /// <summary>
        /// Initializes a new instance of the <c>AC_Roof_Settings</c> class.
        /// </summary>
        public AC_Roof_Settings()
        {
            mVersion = new Version(2, 0, 0);
        }

        #endregion

        #region De-serialization...

        /// <summary>
        /// De-serialization method to read the object from a .ghx file.
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Valid GH_IReader and Version.
                GH_Version lReadVersion = reader.GetVersion("AC_PlaneRoofSettings");
                int versionMajor = lReadVersion.major;
                if (versionMajor == 1)
                {
                    mBuildingMaterial = new AC_BuildingMaterial();
                    // The roof reuses the shell chunk and key names, so these stored names must
                    // stay in line with AC_Shell_Settings.
                    mBuildingMaterial.Read(reader.FindChunk("AC_ShellBaseSettings_Materials"));

                    mComposite = new AC_Composite();
                    mComposite.Read(reader.FindChunk("AC_ShellBaseSettings_Composite"));

                    // The stored structure type is one higher than the enum, so a stored 1 becomes
                    // enum value 0. No range check is made, and any integer becomes an enum value.
                    mRoofType = (AC_Elem_Structure) (reader.GetInt32("AC_BaseSettings_StructureType") - 1);

                    Thickness = reader.GetBoolean("AC_ShellBaseSettings_IsThicknessDefined")
                        ? reader.GetDouble("AC_ShellBaseSettings_Thickness")
                        : (double?) null;

                    // The edge angle goes through its setter, so an out-of-range stored angle is
                    // logged and becomes the previous value (null on a fresh object).
                    EdgeAngle = reader.GetBoolean("AC_PlaneRoofSettings_IsEdgeAngleDefined")
                        ? reader.GetDouble("AC_PlaneRoofSettings_EdgeAngle")
                        : (double?) null;
                }
                else
                    throw new ArgumentException("Unsupported version.");
            }
            catch (NullReferenceException)
            {
                return false;
            }

            return base.Read(reader);
        }

        #endregion
    }
}
