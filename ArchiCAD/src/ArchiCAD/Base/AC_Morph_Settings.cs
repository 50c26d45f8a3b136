namespace ArchiCAD.Base
{
    #region Namespace using...

    using System;
    using GH_IO.Serialization;
    using GH_IO.Types;

    #endregion

    /// <summary>
    /// Class <c>AC_Morph_Setings</c> defines an object holding ArchiCAD Morph element settings.
    /// This class is derived from <c>AC_Settings</c>.
    /// </summary>
    [Serializable]
    public sealed class AC_Morph_Settings : AC_Settings
    {
        #region Private members...

        // Building material.
        private AC_BuildingMaterial mBuildingMaterial;

        // Hold the component version.
        private readonly Version mVersion;
        
        #endregion

        #region Public properties...

        /// <summary>
        /// Gets or sets morph building material.
        /// </summary>
        public AC_BuildingMaterial BuildingMaterial
        {
            get { return mBuildingMaterial; }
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
        /// Gets the version of the serialized data.
        /// </summary>
        public Version Version
        {
            get { return mVersion; }
        }

        #endregion

        #region Constructors/Destructors...

        /// <summary>
        /// Initializes a new instance of the <c>AC_Morph_Setings</c> class.
        /// </summary>
        public AC_Morph_Settings()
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
                // The only stored major version accepted is 1. Anything else throws, and the
                // exception is not handled by the catch below.
                GH_Version lReadVersion = reader.GetVersion("AC_MorphSettings");
                int versionMajor = lReadVersion.major;
                if (versionMajor == 1)
                {
                    // The material is read into the field without validation, unlike assignment
                    // through BuildingMaterial.
                    mBuildingMaterial = new AC_BuildingMaterial();
                    mBuildingMaterial.Read(reader.FindChunk("AC_MorphSettings_Materials"));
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
