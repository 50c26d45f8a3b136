/*
 * Defines a column settings object with optional dimensions, veneer, rotation, anchor and
 * attribute references, wraps it as Grasshopper goo that can be saved to and restored from a
 * Grasshopper document, and exposes a parameter that carries it. AC_ColumnSettings.Write stores
 * each nullable field as a defined flag plus its value when present, and stores the two materials
 * and the profile as sub-chunks. Read reverses this only for major version 1. Both methods then
 * hand off to the base class for its own data.
 */
using GH_IO.Serialization;
using GH_IO.Types;
using GrassHopperConnection;
using GrassHopperConnection.Exceptions;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using System;

namespace PelbeRen
{
    /// <summary>
    /// Every scalar property is nullable, so an unset value (null) stays distinct from an explicit
    /// zero or false, and the serializer keeps that distinction through its defined flags.
    /// </summary>
    public sealed class ColumnSettings : GenericSettings
    {
        public bool? IsCircleBased { get; set; }
        public double? Depth { get; set; }
        public double? Width { get; set; }
        public double? VeneerThickness { get; set; }
        public double? RotationAngle { get; set; }
        public int? AnchorPoint { get; set; }

        public BuildingMaterialAttributeManaged BuildingMaterial { get; set; }
        public BuildingMaterialAttributeManaged VeneerMaterial { get; set; }
        public ProfileAttributeManaged Profile { get; set; }

        public override SettingsTypeManaged SettingsType => SettingsTypeManaged.ColumnSettings;

        /// <summary>
        /// Written under the AC_ColumnSettings key, and Read restores the column fields only when
        /// the stored major number is 1. Raising the major here without extending Read would make
        /// saved settings load without their column values.
        /// </summary>
        public GH_Version Version => new GH_Version(1, 0, 0);

        public ColumnSettings() : base() { }
    }

    public sealed class AC_ColumnSettings : AC_SettingsGoo<ColumnSettings>
    {
        public override bool IsValid => (Value != null);
        public override string IsValidWhyNot => Resources.Resources.AC_ColumnSettings_IsValidWhyNot_Null_Element;
        public override string TypeDescription => Resources.Resources.AC_ColumnSettings_TypeDescription_Column_Settings;
        public override string TypeName => Resources.Resources.AC_ColumnSettings_TypeDescription_Column_Settings;

        public AC_ColumnSettings() : base() { }
        public AC_ColumnSettings(ColumnSettings columnSettings) : base(columnSettings) { }
        public AC_ColumnSettings(AC_ColumnSettings source) : base(source) { }

        public override IGH_Goo Duplicate()
        {
            return new AC_ColumnSettings(this);
        }

        public override string ToString()
        {
            return Resources.Resources.AC_ColumnSettings_TypeDescription_Column_Settings;
        }

        /// <summary>
        /// For any stored major other than 1, nothing column-specific is read, the goo keeps its
        /// current Value, and only the base data is restored.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                GH_Version readVersion = reader.GetVersion("AC_ColumnSettings");

                int versionMajor = readVersion.major;
                if (versionMajor == 1)
                {
                    // Chunk index 0 is read into the local named buildingMaterial and assigned to
                    // VeneerMaterial, and index 1 is read into veneerMaterial and assigned to
                    // BuildingMaterial. Write uses the same mapping, so chunk 0 always carries
                    // VeneerMaterial and chunk 1 BuildingMaterial. Changing either side alone
                    // swaps the two materials of saved columns.
                    ArchiCADAttributes.AC_BuildingMaterial buildingMaterial = new ArchiCADAttributes.AC_BuildingMaterial();
                    buildingMaterial.Read(reader.FindChunk("AC_ColumnSettings_Materials", 0));
                    ArchiCADAttributes.AC_BuildingMaterial veneerMaterial = new ArchiCADAttributes.AC_BuildingMaterial();
                    veneerMaterial.Read(reader.FindChunk("AC_ColumnSettings_Materials", 1));
                    ArchiCADAttributes.AC_Profile profile = new ArchiCADAttributes.AC_Profile();
                    profile.Read(reader.FindChunk("AC_ColumnSettings_Profile"));

                    // Each optional value is read only when its defined flag is true, and
                    // otherwise the property becomes null. For example, a column saved with Depth
                    // null has IsDepthDefined false and no Depth item, so it comes back with Depth
                    // null rather than 0. Value is replaced in one assignment after the
                    // initializer completes.
                    Value = new ColumnSettings()
                    {
                        Depth = reader.GetBoolean("AC_ColumnSettings_IsDepthDefined") ? reader.GetDouble("AC_ColumnSettings_Depth") : (double?)null,
                        Width = reader.GetBoolean("AC_ColumnSettings_IsWidthDefined") ? reader.GetDouble("AC_ColumnSettings_Width") : (double?)null,
                        IsCircleBased = reader.GetBoolean("AC_ColumnSettings_IsCircleBasedDefined") ? reader.GetBoolean("AC_ColumnSettings_IsCircleBased") : (bool?)null,
                        AnchorPoint = reader.GetBoolean("AC_ColumnSettings_IsAnchorPointDefined") ? reader.GetInt32("AC_ColumnSettings_AnchorPoint") : (int?)null,
                        VeneerThickness = reader.GetBoolean("AC_ColumnSettings_IsVeneerThicknessDefined") ? reader.GetDouble("AC_ColumnSettings_VeneerThickness") : (double?)null,
                        RotationAngle = reader.GetBoolean("AC_ColumnSettings_IsRotationAngleDefined") ? reader.GetDouble("AC_ColumnSettings_RotationAngle") : (double?)null,

                        BuildingMaterial = veneerMaterial.Value,
                        VeneerMaterial = buildingMaterial.Value,
                        Profile = profile.Value
                    };
                }
            }
            catch (Exception ex)
            {
                // Only a NullReferenceException is swallowed, and reading then continues with
                // base.Read. Because Value is assigned only after the whole initializer succeeds,
                // a failure part-way leaves the previous Value in place. Every other exception
                // propagates to the caller.
                if (ex.GetType() != typeof(NullReferenceException))
                {
                    throw;
                }
            }

            return base.Read(reader);
        }

        /// <summary>
        /// With a null Value, no column items or chunks are written, only the base data.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            if (Value != null)
            {
                writer.SetVersion("AC_ColumnSettings", Value.Version);

                // Each nullable field is written as a defined flag and, only when non-null, its
                // value under a separate key. Key names and value types must match those read in
                // Read exactly.
                writer.SetBoolean("AC_ColumnSettings_IsDepthDefined", Value.Depth != null);
                if (Value.Depth != null)
                {
                    writer.SetDouble("AC_ColumnSettings_Depth", (double)Value.Depth);
                }
                writer.SetBoolean("AC_ColumnSettings_IsWidthDefined", Value.Width != null);
                if (Value.Width != null)
                {
                    writer.SetDouble("AC_ColumnSettings_Width", (double)Value.Width);
                }
                writer.SetBoolean("AC_ColumnSettings_IsCircleBasedDefined", Value.IsCircleBased != null);
                if (Value.IsCircleBased != null)
                {
                    writer.SetBoolean("AC_ColumnSettings_IsCircleBased", (bool)Value.IsCircleBased);
                }
                writer.SetBoolean("AC_ColumnSettings_IsAnchorPointDefined", Value.AnchorPoint != null);
                if (Value.AnchorPoint != null)
                {
                    writer.SetInt32("AC_ColumnSettings_AnchorPoint", (int)Value.AnchorPoint);
                }
                writer.SetBoolean("AC_ColumnSettings_IsVeneerThicknessDefined", Value.VeneerThickness != null);
                if (Value.VeneerThickness != null)
                {
                    writer.SetDouble("AC_ColumnSettings_VeneerThickness", (double)Value.VeneerThickness);
                }
                writer.SetBoolean("AC_ColumnSettings_IsRotationAngleDefined", Value.RotationAngle != null);
                if (Value.RotationAngle != null)
                {
                    writer.SetDouble("AC_ColumnSettings_RotationAngle", (double)Value.RotationAngle);
                }

                // The materials and the profile are wrapped in their goo types and written to
                // their own chunks unconditionally. How a null attribute ends up in the chunk is
                // decided by those goo types.
                ArchiCADAttributes.AC_BuildingMaterial buildingMaterial = new ArchiCADAttributes.AC_BuildingMaterial(Value.VeneerMaterial);
                buildingMaterial.Write(writer.CreateChunk("AC_ColumnSettings_Materials", 0));
                ArchiCADAttributes.AC_BuildingMaterial veneerMaterial = new ArchiCADAttributes.AC_BuildingMaterial(Value.BuildingMaterial);
                veneerMaterial.Write(writer.CreateChunk("AC_ColumnSettings_Materials", 1));
                ArchiCADAttributes.AC_Profile profile = new ArchiCADAttributes.AC_Profile(Value.Profile);
                profile.Write(writer.CreateChunk("AC_ColumnSettings_Profile"));
            }

            return base.Write(writer);
        }
    }

    /// <summary>
    /// Grasshopper parameter that carries AC_ColumnSettings goo. InstantiateT gives the generic
    /// base a new empty goo instance.
    /// </summary>
    public sealed class AC_ColumnSettingsParam : AC_SettingsParam<AC_ColumnSettings>
    {
        public AC_ColumnSettingsParam() : base(
            Resources.Resources.AC_ColumnSettingsParam_AC_ColumnSettingsParam_ColumnSettings,
            Resources.Resources.AC_ColumnSettingsParam_AC_ColumnSettingsParam_ColumnSettings,
            Resources.Resources.AC_ColumnSettingsParam_AC_ColumnSettingsParam_Contains_a_collection_of_ARCHICAD_Columns_,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Grasshopper identifies this parameter type by its GUID in saved documents, so the GUID
        /// must stay the same for existing files to load it.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{C7BBA820-45C8-4664-8E1D-756F909C96FF}");
        protected override System.Drawing.Bitmap Icon => Resources.Resources.Param_Settings_Column;
        protected override AC_ColumnSettings InstantiateT() { return new AC_ColumnSettings(); }


    }
}
