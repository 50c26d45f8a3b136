/*
 * Builds ARCHICAD curtain wall frame settings of the invisible frame type, exposing only gap
 * depth, surface and property settings inputs. The constructor registers five optional inputs and
 * one output, and SolveInstance reads them by position, so the registration order fixes indices 0
 * to 4. Width, depth, offset and gap width are never set here and keep the
 * CurtainWallFrameSettings defaults. The result is wrapped in AC_CwFrameSettings for the single
 * output.
 */
using System;

namespace PelbeRen.ArchiCADSettings
{
    internal sealed class AC_CwFrameInvisible : AC_SubComponent
    {
        /// <summary>
        /// Fixed identifier for this component; it must stay stable for saved documents to match
        /// it.
        /// </summary>
        public override Guid Guid => new Guid("2ECACFFA-03BD-4ACE-9B4D-E6E76448E527");

        public override System.Drawing.Bitmap Icon => Resources.Resources.Settings_CWFrame_Invisible;

        public override string Name => Resources.Resources.AC_CwFrameInvisible_Name_CW_Frame_Settings_Invisible;

        public override string NickName => Resources.Resources.AC_CwFrameInvisible_NickName_CWFSetI;

        public override string Description => Resources.Resources.AC_CwFrameInvisible_Description_;


        /// <summary>
        /// Registers inputs in the order SolveInstance reads them: gap depth 0, surface 1, ID 2,
        /// renovation 3, property settings 4. Moving one shifts every later index.
        /// </summary>
        public AC_CwFrameInvisible ()
        {
            Grasshopper.Kernel.Parameters.Param_Number gapDepth = new Grasshopper.Kernel.Parameters.Param_Number();
            gapDepth.Name = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Gap_Depth__d_;
            gapDepth.NickName = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_GD_d_;
            gapDepth.Description = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Panel_insertion_gap_depth_of_ARCHICAD_Curtain_Wall_Frame;
            gapDepth.Optional = true;
            RegisterInputParam(gapDepth);

            ArchiCADAttributes.AC_BuildingMaterialPersistentParam material = new ArchiCADAttributes.AC_BuildingMaterialPersistentParam()
            { Name = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Surface, NickName = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_SF, Description = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Surface_override_of_ARCHICAD_Curtain_Wall_Frame, Optional = true };
            RegisterInputParam(material);

            // PROPERTY SETTINGS - ID
            Grasshopper.Kernel.Parameters.Param_String id = new Grasshopper.Kernel.Parameters.Param_String();
            id.Name = Resources.Resources.PropertySettings_InputParam_ID_Name;
            id.NickName = Resources.Resources.PropertySettings_InputParam_ID_NickName;
            id.Description = Resources.Resources.PropertySettings_InputParam_ID_Description;
            id.Optional = true;
            RegisterInputParam(id);

            // PROPERTY SETTINGS - RENOVATION
            Grasshopper.Kernel.Parameters.Param_Integer renovation = new Grasshopper.Kernel.Parameters.Param_Integer();
            renovation.Name = Resources.Resources.PropertySettings_InputParam_Renovation_Name;
            renovation.NickName = Resources.Resources.PropertySettings_InputParam_Renovation_NickName;
            renovation.Description = Resources.Resources.PropertySettings_InputParam_Renovation_Description;
            renovation.Optional = true;
            RegisterInputParam(renovation);

            // Registered as index 4, after ID and renovation, but applied before them in
            // SolveInstance.
            PropertySettingsParameter settings = new PropertySettingsParameter()
            { Name = Resources.Resources.PropertySettingsParameter_Name, NickName = Resources.Resources.PropertySettings_InputParam_Property_NickName, Description = Resources.Resources.PropertySettings_InputParam_Property_Description, Optional = true };
            RegisterInputParam(settings);

            AC_CwFrameSettingsParam cwFrame = new AC_CwFrameSettingsParam() { Name = Resources.Resources.AC_CwFrameSettings_TypeDescription_CW_Frame_Settings, NickName = Resources.Resources.AC_CwFrameComponent_FullNamesChanged_S, Description = Resources.Resources.AC_CwFrameComponent_RegisterOutputParams_Resulting_ARCHICAD_Curtain_Wall_Frame_Settings };
            RegisterOutputParam(cwFrame);
        }

        /// <summary>
        /// Reads each optional input by index and leaves a field at its default when GetData
        /// reports the input unconnected. Any invalid value throws before the output is set.
        /// </summary>
        public override void SolveInstance(Grasshopper.Kernel.IGH_DataAccess DA)
        {
            CurtainWallFrameSettings settings = new CurtainWallFrameSettings();
            // The frame type is fixed to invisible, whatever the inputs.
            settings.FrameType = AC_CwFrameType.CW_Frame_Invisible;

            // Gap Depth
            Grasshopper.Kernel.Types.GH_Number gapDepth = null;
            if (DA.GetData(0, ref gapDepth) == true)
            {
                // Only negative values are rejected, so a gap depth of zero is accepted.
                if (gapDepth.Value < 0)
                    throw new Exception(Resources.Resources.AC_CwFrameInvisible_SolveInstance_Invalid_Gap_Depth_value__It_must_be_positive_);
                settings.GapDepth = Utility.Geometry.Convert_ToAC(gapDepth.Value);
            }

            // Material
            ArchiCADAttributes.AC_Material material = null;
            if (DA.GetData(1, ref material) == true)
            {
                // A supplied surface that is not valid throws. An unconnected surface leaves
                // Material untouched.
                if (material.Value.IsValid == true)
                    settings.Material = material.Value;
                else
                    throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Surface);
            }

            // Depends on Material's final value, so it must stay after the material step.
            settings.UseOwnMaterial = settings.Material == null;

            // Property settings
            GrassHopperConnection.PropertySettingsManaged properties = new GrassHopperConnection.PropertySettingsManaged();
            PropertySettingsParamType settingsIn = null;
            // Read before ID and renovation so that those inputs override the matching fields of
            // the incoming property settings.
            if (DA.GetData(4, ref settingsIn) == true)
            {
                properties = new GrassHopperConnection.PropertySettingsManaged(settingsIn.Value);
            }

            Grasshopper.Kernel.Types.GH_String id = null;
            if (DA.GetData(2, ref id) == true)
                properties.ID = id.Value;

            Grasshopper.Kernel.Types.GH_Integer renovation = null;
            if (DA.GetData(3, ref renovation) == true)
            {
                // Renovation must lie between 0 and 2 inclusive. For example, 5 throws, while an
                // unconnected input keeps the incoming or default value.
                if (renovation.Value < 0 || renovation.Value > 2)
                    throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
                properties.Renovation = (short?)renovation.Value;
            }

            settings.PropertySettings = properties;

            // The single output at index 0 receives the finished settings.
            DA.SetData(0, new AC_CwFrameSettings(settings));
        }
    }
}
