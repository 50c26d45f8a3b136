/*
 * Defines the mesh settings data, its Grasshopper goo wrapper and the parameter type that holds
 * it. The data is an optional height, an optional structure and a building material. The wrapper
 * saves each optional value with a flag, so a null height or structure survives a save and load.
 * Write stores the version, the flags, the set values and a material chunk. Read parses only major
 * version 1, rebuilding the settings from the same keys, and both methods then defer to the base
 * class.
 */
namespace PelbeRen
{
    using System;
    using System.Drawing;
    using Grasshopper.Kernel;
    using Grasshopper.Kernel.Types;
    using GH_IO.Serialization;
    using ArchiCADAttributes;
    using Rhino.Geometry;
    using Resources;

    public sealed class MeshSettings : GenericSettings
    {
        /// <summary>
        /// Null means no height is set; Write stores a flag so that the null state is kept across a
        /// save.
        /// </summary>
        public double? Height { get; set; }

        public int? Structure { get; set; }

        public GrassHopperConnection.BuildingMaterialAttributeManaged BuildingMaterial { get; set; }

        public override GrassHopperConnection.SettingsTypeManaged SettingsType => GrassHopperConnection.SettingsTypeManaged.Mesh;

        /// <summary>
        /// Returns a new 1.0.0 version on each call. Write saves it, and Read only parses data
        /// whose major number is 1.
        /// </summary>
        public GH_IO.Types.GH_Version Version => new GH_IO.Types.GH_Version(1, 0, 0);
    }

    public sealed class AC_MeshSettings : AC_SettingsGoo<MeshSettings>
    {
        public override bool IsValid
        {
            // Validity depends only on a non-null Value. IsValidWhyNot returns the same
            // null-element message in every state.
            get { return Value != null; }
        }

        public override string IsValidWhyNot
        {
            get { return Resources.Resources.AC_Null_Element; }
        }

        public override string TypeDescription
        {
            get { return Resources.Resources.AC_MeshSettings_TypeDescription_Mesh_Settings; }
        }

        public override string TypeName
        {
            get { return Resources.Resources.AC_MeshSettings_TypeDescription_Mesh_Settings; }
        }

        public AC_MeshSettings()
        {
        }

        public AC_MeshSettings(MeshSettings settings)
            : base(settings)
        {
        }

        public AC_MeshSettings(AC_MeshSettings source)
            : base(source)
        {
        }

        public override IGH_Goo Duplicate()
        {
            return new AC_MeshSettings(this);
        }

        public override string ToString()
        {
            return Resources.Resources.AC_MeshSettings_TypeDescription_Mesh_Settings;
        }

        #region IO

        /// <summary>
        /// Keys and chunk names here must match Write exactly. For a stored major version other
        /// than 1 nothing is parsed and Value keeps its prior content. A NullReferenceException
        /// raised while reading is swallowed so base.Read still runs; other exceptions propagate.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                var version = reader.GetVersion("AC_MeshSettings");

                if (version.major == 1)
                {
                    var buildingMaterial = new AC_BuildingMaterial();
                    buildingMaterial.Read(reader.FindChunk("AC_MeshSettings_Materials"));

                    Value = new MeshSettings
                    {
                        Height = reader.GetBoolean("AC_MeshSettings_IsHeightDefined")
                            ? reader.GetDouble("AC_MeshSettings_Height")
                            : (double?)null,
                        Structure = reader.GetBoolean("AC_MeshSettings_IsStructureDefined")
                            ? reader.GetInt32("AC_MeshSettings_Structure")
                            : (int?)null,
                        BuildingMaterial = buildingMaterial.Value,
                    };
                }
            }
            catch (Exception ex)
            {
                if (ex.GetType() != typeof(NullReferenceException)) throw;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // With a null Value nothing mesh-specific is written, so a later Read finds no version
            // under this key.
            if (Value != null)
            {
                writer.SetVersion("AC_MeshSettings", Value.Version);

                writer.SetBoolean("AC_MeshSettings_IsHeightDefined", Value.Height.HasValue);
                if (Value.Height != null) writer.SetDouble("AC_MeshSettings_Height", Value.Height.Value);

                writer.SetBoolean("AC_MeshSettings_IsStructureDefined", Value.Structure.HasValue);
                if (Value.Structure != null) writer.SetInt32("AC_MeshSettings_Structure", Value.Structure.Value);

                // The material goes into its own chunk, which Read finds again through FindChunk
                // under the same name.
                var buildingMaterial = new AC_BuildingMaterial(Value.BuildingMaterial);
                buildingMaterial.Write(writer.CreateChunk("AC_MeshSettings_Materials"));
            }

            return base.Write(writer);
        }

        #endregion
    }

    public sealed class AC_MeshSettingsParam : AC_SettingsParam<AC_MeshSettings>
    {
        public AC_MeshSettingsParam()
            : base(Resources.Resources.AC_MeshSettingsParam_AC_MeshSettingsParam_MeshSettings,
                Resources.Resources.AC_MeshSettingsParam_AC_MeshSettingsParam_MeshSettings,
                Resources.Resources.AC_MeshSettingsParam_AC_MeshSettingsParam_Contains_a_collection_of_ARCHICAD_Mesh_settings,
                Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params)
        {
        }

        public override Guid ComponentGuid => new Guid("{8835DBB9-C1FA-4DBC-9010-7D92365232BF}");

        protected override System.Drawing.Bitmap Icon => Resources.Resources.Param_Settings_Mesh;

        /// <summary>
        /// Creates an empty wrapper through the parameterless constructor.
        /// </summary>
        protected override AC_MeshSettings InstantiateT()
        {
            return new AC_MeshSettings();
        }
    }
}
