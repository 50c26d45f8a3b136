/*
 * Two obsolete Grasshopper components that take one wall settings value and split it into separate
 * outputs: structure, material, composite, profile, dimensions, slant angles, layer, story, id and
 * three integer categories. SolveInstance reads input 0 and writes each output by a fixed index,
 * so the order of registration in RegisterOutputParams must match the SetData indices exactly. V2
 * adds reference line location and offset outputs at indices 9 and 10, which moves every later
 * output down by two. Read and Write store a component version under a key that both classes
 * share. V1 writes 1.0.0 under that key and V2 writes 2.0.0.
 */
using System;
using System.Drawing;

using ArchiCAD.Model;
using ArchiCAD.Model.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.Resources;


using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Special;



namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;
    using Math = AC_Utility.Math;
    using Param_WallSettings = ArchiCAD.PersistentParameters.Settings.Wall;
    using Param_BuildingMaterial = ArchiCAD.PersistentParameters.Attributes.BuildingMaterial;
    using Param_Composite = ArchiCAD.PersistentParameters.Attributes.Composite;
    using Param_Layer = ArchiCAD.PersistentParameters.Attributes.Layer;
    using Param_ParametricProfile = ArchiCAD.PersistentParameters.ParametricProfile;
    using Param_Story = ArchiCAD.PersistentParameters.Story;

    /// <summary>
    /// Hidden and obsolete, this V1 layout has fifteen data outputs and no reference line or offset
    /// outputs. It stays so that saved documents holding it still load.
    /// </summary>
    [Obsolete]
    public sealed class AC_Wall_Deconstruct_Settings_V1 : AC_Deconstruct_SettingsComponent
    {
        /// <summary>
        /// This is the version written by Write under the shared key. It is set once in the
        /// constructor and never changed.
        /// </summary>
        private readonly GH_Version mVersion;
        protected override Bitmap Icon => ImageResources.Settings_Wall_extract;




        #region Component Members

        /// <summary>
        /// Grasshopper uses this GUID to match saved component instances to this class. Changing it
        /// stops existing documents from finding V1.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{358890D2-6D0A-4462-99D6-DD6363C42C33}");
        /// <summary>
        /// With hidden exposure the component is kept off the toolbar, but instances already placed
        /// in documents still load and solve.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        /// <summary>
        /// V1 and V2 pass the same display strings to the base class. Only the GUID and the stored
        /// version tell them apart.
        /// </summary>
        public AC_Wall_Deconstruct_Settings_V1() : base(Resources.AC_Decons_Wall_Settings_Comp_Name, Resources.AC_Decons_Wall_Settings_Comp_NickName, Resources.AC_Decons_Wall_Settings_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Deconstruct_Settings)
        {
            // Version 1.0.0 is what Write records, which separates V1 files from V2 files that use
            // the same key.
            mVersion = new GH_Version(1, 0, 0);
        }
        #endregion Component Members

        /// <summary>
        /// The single input, at index 0, takes a wall settings value. SolveInstance reads it as
        /// ArchiCAD.Types.Settings&lt;Wall&gt;.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_WallSettings()
            {
                Name = Resources.AC_Wall_Settings_Comp_OParam_Settings_Name,
                NickName = Resources.AC_Wall_Settings_Comp_OParam_Settings_NickName,
                Description = Resources.AC_Decons_Wall_Settings_Comp_IParams1_Description
            });
        }

        /// <summary>
        /// Registration order fixes the output indices. Structure is 0, material 1, composite 2,
        /// profile 3, height 4, thickness 5, second thickness 6, outside angle 7, inside angle 8,
        /// layer 9, story 10, id 11, structural function 12, position 13, renovation 14 and
        /// property settings 15. Any reordering must be matched in SolveInstance.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new Param_String()
            {
                Name = Resources.AC_Decons_Settings_Comp_Structure_Name,
                NickName = Resources.AC_Decons_Settings_Comp_Structure_NickName,
                Description = Resources.AC_Decons_Wall_Settings_Comp_Structure_Description,
            });
            pManager.AddParameter(new Param_BuildingMaterial()
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_Description
            });
            pManager.AddParameter(new Param_Composite()
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_Composite_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_Composite_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_Composite_Description
            });
            pManager.AddParameter(new Param_ParametricProfile()
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_Profile_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_Profile_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_Profile_Description
            });
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_Height_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_Height_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_Height_Description,
            });
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_Thickness_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_Thickness_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_Thickness_Description,
            });
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_Thickness2_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_Thickness2_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_Thickness2_Description
            });
            // Output 7 is registered as an angle shown in degrees. SolveInstance reads UseDegrees
            // back at solve time, because a user can switch this flag on the placed parameter.
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_Description,
                AngleParameter = true,
                UseDegrees = true,
            });
            // Output 8 holds the inside angle as PI minus the stored value, not the stored value
            // itself. See SolveInstance for a worked example.
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_Description,
                AngleParameter = true,
                UseDegrees = true,
            });
            pManager.AddParameter(new Param_Layer()
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_Layer_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_Layer_NickName,
                Description = Resources.AC_Decons_Wall_Settings_Comp_Profile_OParam4_Description
            });
            pManager.AddParameter(new Param_Story()
            {
                Name = Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                NickName = Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                Description = Resources.AC_Elem_Settings_Comp_StoryItem_Wall_Description,
            });
            pManager.AddParameter(new Param_String()
            {
                Name = Resources.AC_Settings_Comp_ID_Name,
                NickName = Resources.AC_Settings_Comp_ID_NickName,
                Description = Resources.AC_Mesh_Settings_Comp_ID_Description
            });
            // Structural function, position and renovation status come out as plain integers here,
            // at indices 12, 13 and 14.
            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.AC_Settings_Comp_StructuralFunction_Name,
                NickName = Resources.AC_Settings_Comp_StructuralFunction_NickName,
                Description = Resources.AC_Mesh_Settings_Comp_StructuralFunction_Description
            });
            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.AC_Settings_Comp_Position_Name,
                NickName = Resources.AC_Settings_Comp_Position_NickName,
                Description = Resources.AC_Mesh_Settings_Comp_Position_Description
            });
            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
                NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
                Description = Resources.AC_Mesh_Settings_Comp_RenovationStatus_Description
            });
            // This property-settings output, index 15, is still registered so that existing wires
            // keep their place. SolveInstance sets no data on it and posts a remark instead.
            pManager.AddParameter(new PersistentParams.AC_Property_Settings()
            {
                Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description
            });
        }
        /// <summary>
        /// The settings are read from input 0 and copied field by field to outputs 0 to 14. Only
        /// the two slant angles are transformed on the way. Any exception thrown inside the block
        /// becomes an Error runtime message carrying the exception text.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {

            try {
                ArchiCAD.Types.Settings<Wall> input = null;
                // If the input cannot be read, or the settings report themselves as not valid, the
                // method returns before any output is set and before the remark is added.
                if (!dataAccess.GetData(0, ref input) || !input.IsValid) return;
                dataAccess.SetData(0, input.Value.StructureName);
                dataAccess.SetData(1, input.Value.BuildingMaterial);
                dataAccess.SetData(2, input.Value.Composite);
                dataAccess.SetData(3, input.Value.ParametricProfile);
                dataAccess.SetData(4, input.Value.Height);
                dataAccess.SetData(5, input.Value.Thickness);
                dataAccess.SetData(6, input.Value.ThicknessTrapezoid);
                // The outside slant angle passes through as stored. It is converted to degrees
                // only when output 7 currently has UseDegrees set.
                double? a = input.Value.OutsideSlantAngle;
                // The cast to Param_Number relies on output 7 being registered as a Param_Number.
                // Moving another parameter type into that slot would make this cast throw, and the
                // catch would turn that into an error message.
                dataAccess.SetData(7, ((Param_Number)Params.Output[7]).UseDegrees ? Math.ToDegrees(a) : a);
                // The inside angle is mirrored about PI before output. For example, a stored value
                // of PI/3 gives 2PI/3, which shows as 120 when output 8 uses degrees, or about
                // 2.094 otherwise.
                double? b = System.Math.PI - input.Value.InsideSlantAngle;
                // Like output 7, the degree conversion follows the live UseDegrees flag of output
                // 8, not the value set at registration.
                dataAccess.SetData(8, ((Param_Number)Params.Output[8]).UseDegrees ? Math.ToDegrees(b) : b);
                dataAccess.SetData(9, input.Value.Layer);
                dataAccess.SetData(10, input.Value.HomeStory);
                dataAccess.SetData(11, input.Value.Id);
                dataAccess.SetData(12, input.Value.StructuralFunction);
                dataAccess.SetData(13, input.Value.PositionCategory);
                dataAccess.SetData(14, input.Value.RenovationStatus);
                // This remark is added on every solve that gets past the input check. It stands in
                // for data on output 15, which is never filled.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Remark, Resources.Warning_PropertySettingsOutputRemoved);
            }
            catch (Exception e) {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
            }
            
        }


        /// <summary>
        /// Loading asks for the version stored under the shared key, but both paths finish in
        /// base.Read, so the value read does not change how the rest is loaded.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try{
                reader.GetVersion("AC_WallDeconsSettingsComponent");
            }catch(NullReferenceException) {
                return base.Read(reader);
            }
                

            return base.Read(reader);
        }
        /// <summary>
        /// The version must be written under the same key string that Read queries before the base
        /// data is written.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            writer.SetVersion("AC_WallDeconsSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }
    /// <summary>
    /// Hidden and obsolete, the V2 layout extends V1 with reference line location and offset
    /// outputs, for seventeen data outputs in all. It has its own GUID so both layouts can load
    /// side by side.
    /// </summary>
    [Obsolete]
    public sealed class AC_Wall_Deconstruct_Settings_V2 : AC_Deconstruct_SettingsComponent
    {
        /// <summary>
        /// This is the version written by Write under the key shared with V1. It is fixed in the
        /// constructor.
        /// </summary>
        private readonly GH_Version mVersion;
        protected override Bitmap Icon => ImageResources.Settings_Wall_extract;




        #region Component Members

        /// <summary>
        /// This GUID differs from V1's, which is how saved documents choose between the two output
        /// layouts.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{DAF9617F-4DA1-4C3C-A79E-1781E6E9B011}");
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        public AC_Wall_Deconstruct_Settings_V2() : base(Resources.AC_Decons_Wall_Settings_Comp_Name, Resources.AC_Decons_Wall_Settings_Comp_NickName, Resources.AC_Decons_Wall_Settings_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Deconstruct_Settings)
        {
            // Version 2.0.0 is recorded under the same key that V1 uses for 1.0.0.
            mVersion = new GH_Version(2, 0, 0);
        }
        #endregion Component Members

        /// <summary>
        /// The input is the same as in V1: one wall settings value at index 0.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_WallSettings()
            {
                Name = Resources.AC_Wall_Settings_Comp_OParam_Settings_Name,
                NickName = Resources.AC_Wall_Settings_Comp_OParam_Settings_NickName,
                Description = Resources.AC_Decons_Wall_Settings_Comp_IParams1_Description
            });
        }

        /// <summary>
        /// V2 order is the V1 order through index 8, then reference line location 9, offset 10,
        /// layer 11, story 12, id 13, structural function 14, position 15, renovation 16 and
        /// property settings 17. SolveInstance depends on this exact order.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new Param_String()
            {
                Name = Resources.AC_Decons_Settings_Comp_Structure_Name,
                NickName = Resources.AC_Decons_Settings_Comp_Structure_NickName,
                Description = Resources.AC_Decons_Wall_Settings_Comp_Structure_Description,
            });
            pManager.AddParameter(new Param_BuildingMaterial()
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_Description
            });
            pManager.AddParameter(new Param_Composite()
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_Composite_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_Composite_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_Composite_Description
            });
            pManager.AddParameter(new Param_ParametricProfile()
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_Profile_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_Profile_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_Profile_Description
            });
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_Height_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_Height_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_Height_Description,
            });
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_Thickness_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_Thickness_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_Thickness_Description,
            });
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_Thickness2_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_Thickness2_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_Thickness2_Description
            });
            // Output 7 is the outside slant angle, with degree display turned on at registration.
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_Description,
                AngleParameter = true,
                UseDegrees = true,
            });
            // Output 8 is the inside slant angle, which SolveInstance mirrors about PI before
            // output.
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_Description,
                AngleParameter = true,
                UseDegrees = true,
            });
            // Reference line location is a new V2 output at index 9. Being added here is what
            // shifts the layer and all later outputs by two compared with V1.
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.AC_Wall_Settings_Comp_ReferenceLineLocation_OParam_Name,
                NickName = Resources.AC_Wall_Settings_Comp_ReferenceLineLocation_OParam_NickName,
                Description = Resources.AC_Wall_Settings_Comp_ReferenceLineLocation_OParam_Description
            });
            // Offset sits at index 10 and is also new in V2.
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_Offset_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_Offset_NickName,
                Description = Resources.AC_Wall_Settings_Comp_IParam_Offset_Description
            });
            pManager.AddParameter(new Param_Layer()
            {
                Name = Resources.AC_Wall_Settings_Comp_IParam_Layer_Name,
                NickName = Resources.AC_Wall_Settings_Comp_IParam_Layer_NickName,
                Description = Resources.AC_Decons_Wall_Settings_Comp_Profile_OParam4_Description
            });
            pManager.AddParameter(new Param_Story()
            {
                Name = Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                NickName = Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                Description = Resources.AC_Elem_Settings_Comp_StoryItem_Wall_Description,
            });
            pManager.AddParameter(new Param_String()
            {
                Name = Resources.AC_Settings_Comp_ID_Name,
                NickName = Resources.AC_Settings_Comp_ID_NickName,
                Description = Resources.AC_Mesh_Settings_Comp_ID_Description
            });
            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.AC_Settings_Comp_StructuralFunction_Name,
                NickName = Resources.AC_Settings_Comp_StructuralFunction_NickName,
                Description = Resources.AC_Mesh_Settings_Comp_StructuralFunction_Description
            });
            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.AC_Settings_Comp_Position_Name,
                NickName = Resources.AC_Settings_Comp_Position_NickName,
                Description = Resources.AC_Mesh_Settings_Comp_Position_Description
            });
            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
                NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
                Description = Resources.AC_Mesh_Settings_Comp_RenovationStatus_Description
            });
            // The property-settings output at index 17 receives no data from SolveInstance. Each
            // solve that passes the input check posts a remark in its place.
            pManager.AddParameter(new PersistentParams.AC_Property_Settings()
            {
                Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description
            });
        }
        /// <summary>
        /// The steps match V1 up to output 8. After that, reference line location and offset fill 9
        /// and 10, and the remaining fields move to 11 to 16.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {

            try {
                ArchiCAD.Types.Settings<Wall> input = null;
                // A failed read or a settings value that is not valid ends the solve with no
                // outputs set.
                if (!dataAccess.GetData(0, ref input) || !input.IsValid) return;
                dataAccess.SetData(0, input.Value.StructureName);
                dataAccess.SetData(1, input.Value.BuildingMaterial);
                dataAccess.SetData(2, input.Value.Composite);
                dataAccess.SetData(3, input.Value.ParametricProfile);
                dataAccess.SetData(4, input.Value.Height);
                dataAccess.SetData(5, input.Value.Thickness);
                dataAccess.SetData(6, input.Value.ThicknessTrapezoid);
                double? a = input.Value.OutsideSlantAngle;
                dataAccess.SetData(7, ((Param_Number)Params.Output[7]).UseDegrees ? Math.ToDegrees(a) : a);
                // As in V1, the stored inside angle x is output as PI minus x. For example, a
                // stored PI/2 stays PI/2, which is 90 in degrees.
                double? b = System.Math.PI - input.Value.InsideSlantAngle;
                dataAccess.SetData(8, ((Param_Number)Params.Output[8]).UseDegrees ? Math.ToDegrees(b) : b);
                // Reference line location and offset are copied as they are, with no unit or angle
                // conversion.
                dataAccess.SetData(9, input.Value.ReferenceLineLocation);
                dataAccess.SetData(10, input.Value.Offset);
                dataAccess.SetData(11, input.Value.Layer);
                dataAccess.SetData(12, input.Value.HomeStory);
                dataAccess.SetData(13, input.Value.Id);
                dataAccess.SetData(14, input.Value.StructuralFunction);
                dataAccess.SetData(15, input.Value.PositionCategory);
                dataAccess.SetData(16, input.Value.RenovationStatus);
                // This remark is posted on every solve that gets past the input check.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Remark, Resources.Warning_PropertySettingsOutputRemoved);
            }
            catch (Exception e) {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
            }
            
        }


        /// <summary>
        /// The version is queried under the key shared with V1, and loading then goes on through
        /// base.Read on both paths.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try{
                reader.GetVersion("AC_WallDeconsSettingsComponent");
            }catch(NullReferenceException) {
                return base.Read(reader);
            }
                

            return base.Read(reader);
        }
        public override bool Write(GH_IWriter writer)
        {
            // The same key as V1 is used, so a stored value of 2.0.0 is what marks a V2 component
            // in the file.
            writer.SetVersion("AC_WallDeconsSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }
}
