/*
 * Splits a mesh settings value into nine outputs: building material, Height, BodyStructure, layer,
 * home story, Id, StructuralFunction, PositionCategory and RenovationStatus. SolveInstance reads
 * the single input, returns early when it is missing or invalid, and otherwise assigns each field
 * to an output by index. Those indices only line up because RegisterOutputParams adds the outputs
 * in the same sequence. Write stores a fixed 1.0.0 version under a chunk name before the base
 * data, and Read asks for that chunk before calling the base reader.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using ArchiCAD.Model.Settings;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.Components
{
    /// <summary>
    /// Obsolete and hidden exposure keep the component loadable for existing definitions while
    /// keeping it off the toolbar. Being sealed, it allows no subclasses.
    /// </summary>
    [Obsolete]
    public sealed class AC_Deconstruct_Mesh_Settings_V1 : AC_Deconstruct_SettingsComponent
    {
        /// <summary>
        /// Version written by Write. It is assigned only in the constructor.
        /// </summary>
        readonly GH_IO.Types.GH_Version mVersion;

        protected override Bitmap Icon => ImageResources.Settings_Mesh_extract;

        /// <summary>
        /// Saved files locate this component by this GUID, so it has to stay the same for old
        /// definitions to keep loading.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{00E70444-B200-4605-A213-B6BF01641A52}");

        public override GH_Exposure Exposure => GH_Exposure.hidden;

        public AC_Deconstruct_Mesh_Settings_V1()
            : base(
                Resources.Resources.AC_Decons_Mesh_Settings_Comp_Name,
                Resources.Resources.AC_Decons_Mesh_Settings_Comp_NickName,
                Resources.Resources.AC_Decons_Mesh_Settings_Comp_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Deconstruct_Settings)
        {
            // This value is what Write records alongside the component data.
            mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Adds the one mesh settings input, read at index 0 in SolveInstance.
        /// </summary>
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddParameter(
                new ArchiCAD.PersistentParameters.Settings.Mesh
                {
                    Name = ArchiCAD.Resources.Resources.AC_Mesh_Settings_Comp_OParam1_Name,
                    NickName = ArchiCAD.Resources.Resources.AC_Mesh_Settings_Comp_OParam1_NickName,
                    Description = Resources.Resources.AC_Decons_Mesh_Settings_Comp_IParams1_Description
                }
            );
        }

        /// <summary>
        /// Output positions are fixed by the order of these calls. SolveInstance writes indices 0
        /// to 8 assuming this sequence, so moving one entry silently sends every later field to the
        /// wrong output.
        /// </summary>
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            // Index 0, receiving settings.Value.BuildingMaterial.
            pManager.AddParameter(new BuildingMaterial
            {
                Name = ArchiCAD.Resources.Resources.AC_Mesh_Settings_Comp_IParam1_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Mesh_Settings_Comp_IParam1_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Mesh_Settings_Comp_IParam1_Description
            });
            // Index 1, a number output filled from Height.
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Number
            {
                Name = ArchiCAD.Resources.Resources.AC_Mesh_Settings_Comp_IParam2_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Mesh_Settings_Comp_IParam2_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Mesh_Settings_Comp_IParam2_Description
            });
            // Index 2, an integer output filled from BodyStructure.
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer
            {
                Name = ArchiCAD.Resources.Resources.AC_Mesh_Settings_Comp_IParam3_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Mesh_Settings_Comp_IParam3_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Mesh_Settings_Comp_IParam3_Description
            });
            // Index 3, filled from Layer.
            pManager.AddParameter(new Layer
            {
                Name = ArchiCAD.Resources.Resources.AC_Mesh_Settings_Comp_IParam4_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Mesh_Settings_Comp_IParam4_NickName,
                Description = Resources.Resources.AC_Decons_Mesh_Settings_Comp_OParam4_Description
            });
            // Index 4, filled from HomeStory.
            pManager.AddParameter(new ArchiCAD.PersistentParameters.Story
            {
                Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Mesh_Description
            });
            // Index 5, a string output filled from Id.
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_String
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Mesh_Settings_Comp_ID_Description
            });
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Mesh_Settings_Comp_StructuralFunction_Description
            });
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_Position_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_Position_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Mesh_Settings_Comp_Position_Description
            });
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Mesh_Settings_Comp_RenovationStatus_Description
            });
            pManager.AddParameter(new PersistentParams.AC_Property_Settings
            {
                Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description
            });
        }

        /// <summary>
        /// Called per solve. On valid input it sets nine outputs and adds a Remark. Any exception
        /// becomes an Error runtime message showing only e.Message.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try {
                Settings<ArchiCAD.Model.Settings.Mesh> settings = null;

                // Short-circuit evaluation means IsValid is never touched when GetData fails. An
                // empty or invalid input ends the solve with no outputs and no message.
                if (!dataAccess.GetData(0, ref settings) || !settings.IsValid) {
                    return;
                }

                // Each SetData index below must match the position at which RegisterOutputParams
                // added the corresponding output.
                dataAccess.SetData(0, settings.Value.BuildingMaterial);
                dataAccess.SetData(1, settings.Value.Height);
                dataAccess.SetData(2, settings.Value.BodyStructure);
                dataAccess.SetData(3, settings.Value.Layer);
                dataAccess.SetData(4, settings.Value.HomeStory);
                dataAccess.SetData(5, settings.Value.Id);
                dataAccess.SetData(6, settings.Value.StructuralFunction);
                dataAccess.SetData(7, settings.Value.PositionCategory);
                dataAccess.SetData(8, settings.Value.RenovationStatus);

                // Reached only after all nine outputs are set, so the Remark appears on every
                // successful solve but not after an early return.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Remark, Resources.Resources.Warning_PropertySettingsOutputRemoved);
            } catch (Exception e) {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
            }
        }

        /// <summary>
        /// Whether GetVersion returns or throws NullReferenceException, the result is base.Read's.
        /// Other exception types from GetVersion propagate out of Read.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try {
                // The chunk name must equal the string in Write. If GetVersion throws
                // NullReferenceException, the base data is still read.
                reader.GetVersion("AC_MeshDeconstructSettingsComponent");
            } catch (NullReferenceException) {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The version chunk goes out first, then the base component data, matching the order
            // Read uses.
            writer.SetVersion("AC_MeshDeconstructSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }
}
