/*
 * A Grasshopper component that splits one wall settings value into seventeen outputs: structure
 * name, building material, composite, parametric profile, height, both thicknesses, outside and
 * inside slant angles, reference line location, offset, layer, home story, ID, structural
 * function, position category and renovation status. The order of the outputs set in
 * RegisterOutputParams is the index scheme SolveInstance writes to, so both must change together.
 * Both slant angles follow their output's degree setting, and the inside angle is reported as π
 * minus the stored value. Empty or invalid input yields nothing, and thrown errors become
 * warnings. Write stamps version 2.0.0 under a key that Read looks up before reading the base
 * data.
 */
using ArchiCAD.PersistentParameters;
using System;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.Types;
using Wall = ArchiCAD.PersistentParameters.Settings.Wall;

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

    /// <summary>
    /// Takes one wall settings input. Its mVersion is fixed in the constructor and used only when
    /// writing.
    /// </summary>
    public sealed class AC_Wall_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
    {
        private readonly GH_Version mVersion;

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return ArchiCAD.Resources.ImageResources.Settings_Wall_extract;
            }
        }
        public override Guid ComponentGuid
        {
            get
            {
                // Grasshopper uses this fixed identity to match saved definitions to the
                // component. Changing it breaks the loading of existing files that contain it.
                return new Guid("{8707E11D-15A5-4DAF-B7F8-023665553922}");
            }
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // This is the single input at index 0, which SolveInstance reads as Settings of
            // Model.Settings.Wall.
            pManager.AddParameter(new Wall()
            {
                Name = Resources.AC_Wall_Settings_Comp_OParam_Settings_Name,
                NickName = Resources.AC_Wall_Settings_Comp_OParam_Settings_NickName,
                Description = Resources.AC_Decons_Wall_Settings_Comp_IParams1_Description
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // This is index 0 of seventeen. Each following AddParameter takes the next index,
            // matching SolveInstance: thickness at 5, the second thickness at 6, the slant angles
            // at 7 and 8, layer at 11, home story at 12, renovation status at 16.
            pManager.AddParameter(new Param_String
            {
                Name = Resources.AC_Decons_Settings_Comp_Structure_Name,
                NickName = Resources.AC_Decons_Settings_Comp_Structure_NickName,
                Description = Resources.AC_Decons_Wall_Settings_Comp_Structure_Description
            });
            pManager.AddParameter(new BuildingMaterial
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_Description
            });
            pManager.AddParameter(new Composite
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_Composite_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_Composite_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_Composite_Description
            });
            pManager.AddParameter(new PersistentParameters.ParametricProfile()
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_Profile_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_Profile_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_Profile_Description
            });
            pManager.AddParameter(new Param_Number
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_Height_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_Height_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_Height_Description
            });
            pManager.AddParameter(new Param_Number
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_Thickness_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_Thickness_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_Thickness_Description
            });
            pManager.AddParameter(new Param_Number
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_Thickness2_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_Thickness2_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_Thickness2_Description
            });
            // Outputs 7 and 8 start in degrees. SolveInstance checks UseDegrees on every solve, so
            // switching either output to radians passes its angle unconverted.
            pManager.AddParameter(new Param_Number
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_Description,
                AngleParameter = true,
                UseDegrees = true
            });
            pManager.AddParameter(new Param_Number
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_Description,
                AngleParameter = true,
                UseDegrees = true
            });
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.AC_Wall_Settings_Comp_ReferenceLineLocation_OParam_Name,
                NickName = Resources.AC_Wall_Settings_Comp_ReferenceLineLocation_OParam_NickName,
                Description = Resources.AC_Wall_Settings_Comp_ReferenceLineLocation_OParam_Description
            });
            pManager.AddParameter(new Param_Number
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_Offset_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_Offset_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_Offset_Description
            });
            pManager.AddParameter(new Layer
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_Layer_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_Layer_NickName,
                Description = Resources.AC_Decons_Wall_Settings_Comp_Profile_OParam4_Description
            });
            pManager.AddParameter(new Story
            {
                Name = Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                NickName = Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                Description = Resources.AC_Elem_Settings_Comp_StoryItem_Wall_Description
            });
            pManager.AddParameter(new Param_String
            {
                Name = Resources.AC_Settings_Comp_ID_Name,
                NickName = Resources.AC_Settings_Comp_ID_NickName,
                Description = Resources.AC_Mesh_Settings_Comp_ID_Description
            });
            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.AC_Settings_Comp_StructuralFunction_Name,
                NickName = Resources.AC_Settings_Comp_StructuralFunction_NickName,
                Description = Resources.AC_Mesh_Settings_Comp_StructuralFunction_Description
            });
            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.AC_Settings_Comp_Position_Name,
                NickName = Resources.AC_Settings_Comp_Position_NickName,
                Description = Resources.AC_Mesh_Settings_Comp_Position_Description
            });
            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
                NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
                Description = Resources.AC_Mesh_Settings_Comp_RenovationStatus_Description
            });
        }

        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try
            {
                Settings<Model.Settings.Wall> wallSettings = null;
                // GetData returns false for an empty input, so the solve ends with all outputs
                // unset and no message.
                if (!dataAccess.GetData(0, ref wallSettings)) return;
                // Invalid settings are dropped silently, with no warning.
                if (!wallSettings.IsValid) return;

                dataAccess.SetData(0, wallSettings.Value.StructureName);
                dataAccess.SetData(1, wallSettings.Value.BuildingMaterial);
                dataAccess.SetData(2, wallSettings.Value.Composite);
                dataAccess.SetData(3, wallSettings.Value.ParametricProfile);
                dataAccess.SetData(4, wallSettings.Value.Height);
                dataAccess.SetData(5, wallSettings.Value.Thickness);
                dataAccess.SetData(6, wallSettings.Value.ThicknessTrapezoid);
                // The outside slant angle is output as stored, converted to degrees only while
                // output 7 uses degrees.
                dataAccess.SetData(7, ((Param_Number)(Params.Output[7])).UseDegrees ? AC_Utility.Math.ToDegrees(wallSettings.Value.OutsideSlantAngle) : wallSettings.Value.OutsideSlantAngle);
                // The inside angle is reported as its supplement. For example, a stored π/3 (about
                // 1.047) becomes 2π/3 (about 2.094), which is 120 when output 8 uses degrees. If
                // the stored property is nullable, a null stays null through this subtraction.
                double? insideSlantAngle = System.Math.PI - wallSettings.Value.InsideSlantAngle;
                dataAccess.SetData(8, ((Param_Number)(Params.Output[8])).UseDegrees ? AC_Utility.Math.ToDegrees(insideSlantAngle) : insideSlantAngle);
                dataAccess.SetData(9, wallSettings.Value.ReferenceLineLocation);
                dataAccess.SetData(10, wallSettings.Value.Offset);
                dataAccess.SetData(11, wallSettings.Value.Layer);
                dataAccess.SetData(12, wallSettings.Value.HomeStory);
                dataAccess.SetData(13, wallSettings.Value.Id);
                dataAccess.SetData(14, wallSettings.Value.StructuralFunction);
                dataAccess.SetData(15, wallSettings.Value.PositionCategory);
                dataAccess.SetData(16, wallSettings.Value.RenovationStatus);
            }
            catch (Exception error)
            {
                // Any exception from a field read becomes a warning with its message, and the
                // SetData calls after the failing one are skipped for this run.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, error.Message);
            }
        }
        
        public AC_Wall_Deconstruct_Settings() : base(Resources.AC_Decons_Wall_Settings_Comp_Name, Resources.AC_Decons_Wall_Settings_Comp_NickName, Resources.AC_Decons_Wall_Settings_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Deconstruct_Settings)
        {
            // Write stamps this 2.0.0; Read never compares against it.
            mVersion = new GH_Version(2, 0, 0);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The returned version is discarded. Both the normal path and the catch end in the
                // same base.Read call, so the stored version never changes how the data is read.
                _ = reader.GetVersion("AC_WallDeconsSettingsComponent");
            }
            catch (NullReferenceException)
            {
                // A missing version entry that throws NullReferenceException is tolerated, and base
                // data is still read.
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // Must use the same key as Read.
            writer.SetVersion("AC_WallDeconsSettingsComponent", mVersion);
            // Base data is written after the version, in the same order Read consumes it.
            return base.Write(writer);
        }
    }
}
