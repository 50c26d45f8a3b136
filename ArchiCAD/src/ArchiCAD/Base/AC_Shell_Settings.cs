namespace ArchiCAD.Base
{
    #region Namespace using...

    using System;
    using GH_IO.Serialization;
    using GH_IO.Types;

    #endregion

    /// <summary>
    /// Class <c>AC_Shell_Settings</c> serves as a basis for all Shell related settings classes.
    /// It inherits information preserved in <c>AC_Settings</c> class.
    /// </summary>
    [Serializable]
    public abstract class AC_Shell_Settings : AC_Settings, IAC_Shell_Settings
    {
        #region Private members...

        // Shell building material.
        private AC_BuildingMaterial mBuildingMaterial;

        // Shell structure composite (if shell is composite)
        private AC_Composite mComposite;

        // Shell flip.
        private bool? mFlipped;

        // Shell structure.
        private AC_Elem_Structure? mModelType;

        // Shell thickness (if shell is basic)
        private double? mThickness;

        // Hold the component version.
        private readonly Version mVersion;
        
        #endregion

        #region Public properties...

        /// <summary>
        /// Gets or sets shell building material.
        /// This value will be NULL if shell is not basic.
        /// </summary>
        public AC_BuildingMaterial BuildingMaterial
        {
            get
            {
                // BuildingMaterial returns a value only for the basic model type. A null ModelType
                // also hides it.
                if (mModelType != AC_Elem_Structure.AC_Basic)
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
        /// Gets or sets shell composite structure.
        /// This value will be NULL if shell is not composite.
        /// </summary>
        public AC_Composite Composite
        {
            get
            {
                if (mModelType != AC_Elem_Structure.AC_Composite)
                    return null;

                return mComposite;
            }
            set
            {
                // Null always clears the composite. A non-null composite must pass IsValid first
                // and then IsShell, and each failure logs its own message.
                if (value != null)
                {
                    if (!value.IsValid)
                    {
                        mRunTimeMessages.Add(
                            new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,Resources.Resources.Missing_Attribute_Settings_Warning_Composite));
                        return;
                    }

                    // A composite that is valid but not meant for shells is refused, so a roof
                    // composite cannot be reused here.
                    if (!value.IsShell)
                    {
                        mRunTimeMessages.Add(
                            new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,Resources.Resources.AC_Shell_Base_Composite_Error1));
                        return;
                    }
                }

                mComposite = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the shell is flipped.
        /// </summary>
        public bool? Flipped
        {
            get { return mFlipped; }
            set
            {
                mFlipped = value;
            }
        }

        /// <summary>
        /// Gets or sets shell structure.
        /// </summary>
        public AC_Elem_Structure? ModelType
        {
            get { return mModelType; }
            set { mModelType = value; }
        }

        /// <summary>
        /// Gets shell structure name.
        /// </summary>
        public string ModelTypeName
        {
            get
            {
                if (!mModelType.HasValue)
                    return null;

                // The switch is on the nullable itself. Null was returned above, so only known
                // structure values get a name, and the rest get an empty string.
                switch (mModelType)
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
        /// Gets or sets shell thickness in meters (corrected if unit conversion is true).
        /// Only applicable when shell is basic.
        /// </summary>
        public double? Thickness
        {
            get { return AC_Utility.Geometry.ConvertToGh(mThickness); }
            set
            {
                // Zero thickness is allowed. A negative value is refused before unit conversion
                // and leaves the old thickness in place.
                if (value.HasValue && value < 0)
                {
                    mRunTimeMessages.Add(
                        new AC_RuntimeMessage(
                            AC_Elem_RuntimeMessage_Type.Error,Resources.Resources.AC_Shell_Base_Thickness_Error1));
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
        /// Initializes a new instance of the <c>AC_Shell_Settings</c> class.
        /// </summary>
        protected AC_Shell_Settings()
            : base()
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
                GH_Version lReadVersion = reader.GetVersion("AC_ShellBaseSettings");
                int versionMajor = lReadVersion.major;
                if (versionMajor == 1)
                {
                    mBuildingMaterial = new AC_BuildingMaterial();
                    mBuildingMaterial.Read(reader.FindChunk("AC_ShellBaseSettings_Materials"));

                    mComposite = new AC_Composite();
                    mComposite.Read(reader.FindChunk("AC_ShellBaseSettings_Composite"));

                    // This subtracts one from the stored type to match the enum, the same mapping
                    // as in AC_Roof_Settings, with no check on range.
                    mModelType = (AC_Elem_Structure) (reader.GetInt32("AC_BaseSettings_StructureType") - 1);

                    // Thickness goes through its setter, so a negative stored value is logged and
                    // skipped, and the stored value is converted to the other program's units.
                    Thickness = reader.GetBoolean("AC_ShellBaseSettings_IsThicknessDefined")
                        ? reader.GetDouble("AC_ShellBaseSettings_Thickness")
                        : (double?) null;

                    Flipped = reader.GetBoolean("AC_ShellBaseSettings_IsFlippedDefined")
                        ? reader.GetBoolean("AC_ShellBaseSettings_Flipped")
                        : (bool?) null;
                }
                else
                {
                    throw new ArgumentException( "Unsupported version.");
                }
            }
            catch (Exception e)
            {
                // Unlike the sealed settings, a NullReferenceException here is swallowed and
                // base.Read still runs, so partially read shell settings are combined with base
                // settings. All other exceptions, including an unsupported version, are rethrown.
                if (e.GetType() != typeof (NullReferenceException))
                    throw;
            }

            // The base settings are always read after the shell fields unless an exception was
            // rethrown.
            return (base.Read(reader));
        }

        #endregion
    }
}
