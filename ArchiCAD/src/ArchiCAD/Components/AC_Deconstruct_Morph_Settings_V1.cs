/*
 * Breaks a morph settings value on the single input into seven outputs: building material, layer,
 * home story, Id, StructuralFunction, PositionCategory and RenovationStatus. RegisterOutputParams
 * and SolveInstance are tied together by position, because values are written by index in the
 * order the outputs were added. The constructor fixes a 1.0.0 version that Write saves under a
 * chunk name before the base data. Read requests that chunk before the base data is read.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.Model.Settings;
using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.Components
{
    /// <summary>
    /// Obsolete with hidden exposure means saved definitions that use this component still open,
    /// but it is not offered on the toolbar. Being sealed, it cannot be subclassed.
    /// </summary>
    [Obsolete]
    public sealed class AC_Deconstruct_Morph_Settings_V1 : AC_Deconstruct_SettingsComponent
    {
        /// <summary>
        /// Set once in the constructor and written by Write. Being readonly, it cannot be
        /// reassigned afterwards.
        /// </summary>
        readonly GH_IO.Types.GH_Version mVersion;

        protected override Bitmap Icon => ImageResources.Settings_Morph_extract;

        /// <summary>
        /// Existing files find this class through this GUID, so changing it would leave old
        /// definitions unable to load it.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{F0C1C0D7-E787-4C14-B10F-1BC2023891DD}");

        public override GH_Exposure Exposure => GH_Exposure.hidden;

        public AC_Deconstruct_Morph_Settings_V1()
            : base(
                Resources.Resources.AC_Decons_Morph_Settings_Comp_Name,
                Resources.Resources.AC_Decons_Morph_Settings_Comp_NickName,
                Resources.Resources.AC_Decons_Morph_Settings_Comp_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Deconstruct_Settings)
        {
            // Write records this exact version with the component.
            mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Registers the single morph settings input that SolveInstance reads at index 0.
        /// </summary>
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddParameter(
                new ArchiCAD.PersistentParameters.Settings.Morph
                {
                    Name = ArchiCAD.Resources.Resources.AC_MorphSettings_TypeDescription_Morph_Settings,
                    NickName = ArchiCAD.Resources.Resources.AC_MorphSettingsComponent_RegisterOutputParams_S,
                    Description = Resources.Resources.AC_Decons_Morph_Settings_Comp_IParams1_Description
                }
            );
        }

        /// <summary>
        /// SolveInstance assigns indices 0 to 6 in the order these outputs are added. Reordering or
        /// inserting calls moves values to the wrong outputs without any error.
        /// </summary>
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            // Index 0, filled from BuildingMaterial.
            pManager.AddParameter(new BuildingMaterial
            {
                Name = ArchiCAD.Resources.Resources.AC_Morph_Settings_Comp_IParam1_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Morph_Settings_Comp_IParam1_NickName,
                Description = ArchiCAD.Resources.Resources.AC_MorphSettingsComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Morph
            });
            // Index 1, filled from Layer.
            pManager.AddParameter(new Layer
            {
                Name = ArchiCAD.Resources.Resources.AC_MorphSettingsComponent_RegisterInputParams_Layer,
                NickName = ArchiCAD.Resources.Resources.AC_MorphSettingsComponent_RegisterInputParams_Ly,
                Description = Resources.Resources.AC_Decons_Morph_Settings_Comp_Layer_Description
            });
            // Index 2, filled from HomeStory.
            pManager.AddParameter(new ArchiCAD.PersistentParameters.Story
            {
                Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Morph_Description
            });
            // Index 3, a string output filled from Id.
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_String
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Morph_Settings_Comp_ID_Description
            });
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Morph_Settings_Comp_StructuralFunction_Description
            });
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_Position_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_Position_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Morph_Settings_Comp_Position_Description
            });
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Morph_Settings_Comp_RenovationStatus_Description
            });
            pManager.AddParameter(new PersistentParams.AC_Property_Settings
            {
                Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description
            });
        }

        /// <summary>
        /// Per solve it reads the settings, copies seven fields out and then adds a Remark.
        /// Exceptions are caught and shown as an Error message using only e.Message.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try {
                Settings<ArchiCAD.Model.Settings.Morph> settings = null;

                // The || short-circuits, so IsValid is only evaluated when GetData succeeded. A
                // missing or invalid input returns before any output is set or message added.
                if (!dataAccess.GetData(0, ref settings) || !settings.IsValid) {
                    return;
                }

                // Indices here must track the registration order in RegisterOutputParams one to
                // one.
                dataAccess.SetData(0, settings.Value.BuildingMaterial);
                dataAccess.SetData(1, settings.Value.Layer);
                dataAccess.SetData(2, settings.Value.HomeStory);
                dataAccess.SetData(3, settings.Value.Id);
                dataAccess.SetData(4, settings.Value.StructuralFunction);
                dataAccess.SetData(5, settings.Value.PositionCategory);
                dataAccess.SetData(6, settings.Value.RenovationStatus);

                // Runs only once all seven outputs are set, so each successful solve shows this
                // Remark and an early return does not.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Remark, Resources.Resources.Warning_PropertySettingsOutputRemoved);
            } catch (Exception e) {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
            }
        }

        /// <summary>
        /// Both paths hand back base.Read's result. Any exception from GetVersion other than
        /// NullReferenceException propagates out of Read.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try {
                // Must use the same chunk name as Write. If GetVersion throws
                // NullReferenceException, the base data is still read.
                reader.GetVersion("AC_MorphDeconstructSettingsComponent");
            } catch (NullReferenceException) {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The version chunk is written ahead of the base data, the same order Read expects.
            writer.SetVersion("AC_MorphDeconstructSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }
}
