namespace ArchiCAD.Base
{
    #region Namespace using...

    using System;
    using GH_IO.Serialization;
    using GH_IO.Types;

    #endregion

    /// <summary>
    /// Class <c>AC_Mesh_Settings</c> defines an object holding ArchiCAD Mesh element settings.
    /// This class is derived from <c>AC_Settings</c>.
    /// </summary>
    [Serializable]
    public sealed class AC_Mesh_Settings : AC_Settings
    {
        #region Private members...

        // Body structure.
        private int? mBodyStructure;

        // Surface material.
        private AC_BuildingMaterial mBuildingMaterial;

        // Mesh height.
        private double? mHeight;

        // Hold the component version.
        private readonly Version mVersion;

        #endregion

        #region Public properties...

        /// <summary>
        /// Gets or sets mesh body structure.
        /// </summary>
        public int? BodyStructure
        {
            get { return mBodyStructure; }
            set
            {
                // Only the wall, slab and beam shapes are accepted. Any other value logs an error
                // and keeps the previous structure, while null clears it.
                if (value.HasValue && value != (int) AC_Elem_MeshModelType.AC_MShapeWall &&
                    value != (int) AC_Elem_MeshModelType.AC_MShapeSlab &&
                    value != (int) AC_Elem_MeshModelType.AC_MShapeBeam)
                {
                    mRunTimeMessages.Add(
                        new AC_RuntimeMessage(
                            AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Mesh_Settings_Base_BodyStructure_Error1));
                    return;
                }

                mBodyStructure = value;
            }
        }

        /// <summary>
        /// Gets or sets mesh building material.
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
        /// Gets or sets mesh height.
        /// </summary>
        public double? Height
        {
            // The height is stored in the other program's units and converted on each get and set,
            // so the getter may not return exactly the value that was set.
            get { return AC_Utility.Geometry.ConvertToGh(mHeight); }
            set { mHeight = AC_Utility.Geometry.ConvertToAc(value); }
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
        /// Initializes a new instance of the <c>AC_Mesh_Settings</c> class.
        /// </summary>
        public AC_Mesh_Settings()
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
                GH_Version lReadVersion = reader.GetVersion("AC_MeshSettings");
                int versionMajor = lReadVersion.major;
                if (versionMajor == 1)
                {
                    // The material is assigned straight to the field, bypassing the IsValid check
                    // in the setter.
                    mBuildingMaterial = new AC_BuildingMaterial();
                    mBuildingMaterial.Read(reader.FindChunk("AC_MeshSettings_Materials"));

                    // Height and BodyStructure go through their setters, so a stored structure
                    // outside the allowed shapes is logged and dropped instead of failing the
                    // read.
                    Height = reader.GetBoolean("AC_MeshSettings_IsHeightDefined")
                        ? reader.GetDouble("AC_MeshSettings_Height")
                        : (double?) null;

                    BodyStructure = reader.GetBoolean("AC_MeshSettings_IsStructureDefined")
                        ? reader.GetInt32("AC_MeshSettings_Structure")
                        : (int?) null;
                }
                else
                    throw new ArgumentException("Unsupported version.");
            }
            catch (NullReferenceException)
            {
                // This is reached only for a NullReferenceException, and the base class is then
                // not read. An unsupported version throws instead.
                return false;
            }

            return base.Read(reader);
        }

        #endregion
    }
}
