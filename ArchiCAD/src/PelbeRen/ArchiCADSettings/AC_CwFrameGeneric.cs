/*
 * Builds ARCHICAD curtain wall frame settings of the generic frame type from optional Grasshopper
 * inputs. The constructor registers nine optional inputs and one output, and SolveInstance reads
 * them back by position, so the registration order fixes the indices 0 to 8 used there. Each
 * supplied dimension is checked against negatives, passed through Utility.Geometry.Convert_ToAC
 * and stored on a fresh CurtainWallFrameSettings, while unconnected inputs leave that object's
 * defaults in place. Property settings are assembled last, and the filled settings are wrapped in
 * AC_CwFrameSettings for the single output.
 */
using System;

namespace PelbeRen.ArchiCADSettings
{
    internal sealed class AC_CwFrameGeneric : AC_SubComponent
    {
        /// <summary>
        /// Fixed identifier for this component; changing it would stop saved Grasshopper documents
        /// from matching it.
        /// </summary>
        public override Guid Guid => new Guid("0F590C23-577D-4AFD-AAAE-7C14B73696B1");

        public override System.Drawing.Bitmap Icon => Resources.Resources.Settings_CWFrame_Generic;

        public override string Name => Resources.Resources.AC_CwFrameGeneric_Name_CW_Frame_Settings_Generic;

        public override string NickName => Resources.Resources.AC_CwFrameGeneric_NickName_CWFSetG;

        public override string Description => Resources.Resources.AC_CwFrameGeneric_Description_;

        /// <summary>
        /// Registers inputs in the order SolveInstance expects: width 0, depth 1, offset 2, gap
        /// depth 3, gap width 4, surface 5, ID 6, renovation 7, property settings 8. All are
        /// optional, so any subset can be left unconnected. Inserting or moving one shifts every
        /// later index read in SolveInstance.
        /// </summary>
        public AC_CwFrameGeneric()
        {
            Grasshopper.Kernel.Parameters.Param_Number width = new Grasshopper.Kernel.Parameters.Param_Number();
            width.Name = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Width__a_;
            width.NickName = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_W_a_;
            width.Description = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Width_of_ARCHICAD_Curtain_Wall_Frame;
            width.Optional = true;
            RegisterInputParam(width);

            Grasshopper.Kernel.Parameters.Param_Number depth = new Grasshopper.Kernel.Parameters.Param_Number();
            depth.Name = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Depth__b_;
            depth.NickName = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_D_b_;
            depth.Description = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Depth_of_ARCHICAD_Curtain_Wall_Frame;
            depth.Optional = true;
            RegisterInputParam(depth);

            Grasshopper.Kernel.Parameters.Param_Number offset = new Grasshopper.Kernel.Parameters.Param_Number();
            offset.Name = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Offset__h_;
            offset.NickName = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_O_h_;
            offset.Description = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Frame_back_s_offset_from_the_Panel_s_centerline_of_ARCHICAD_Curtain_Wall_Frame;
            offset.Optional = true;
            RegisterInputParam(offset);

            Grasshopper.Kernel.Parameters.Param_Number gapDepth = new Grasshopper.Kernel.Parameters.Param_Number();
            gapDepth.Name = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Gap_Depth__d_;
            gapDepth.NickName = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_GD_d_;
            gapDepth.Description = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Panel_insertion_gap_depth_of_ARCHICAD_Curtain_Wall_Frame;
            gapDepth.Optional = true;
            RegisterInputParam(gapDepth);

            Grasshopper.Kernel.Parameters.Param_Number gapWidth = new Grasshopper.Kernel.Parameters.Param_Number();
            gapWidth.Name = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Gap_Width__w_;
            gapWidth.NickName = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_GW_w_;
            gapWidth.Description = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Panel_insertion_gap_width_of_ARCHICAD_Curtain_Wall_Frame;
            gapWidth.Optional = true;
            RegisterInputParam(gapWidth);

            ArchiCADAttributes.AC_MaterialPersistentParam material = new ArchiCADAttributes.AC_MaterialPersistentParam()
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

            // Registered last, as index 8, although SolveInstance applies it before the ID and
            // renovation inputs.
            PropertySettingsParameter settings = new PropertySettingsParameter()
            { Name = Resources.Resources.PropertySettingsParameter_Name, NickName = Resources.Resources.PropertySettings_InputParam_Property_NickName, Description = Resources.Resources.PropertySettings_InputParam_Property_Description, Optional = true };
            RegisterInputParam(settings);

            // The only output, index 0, carries the AC_CwFrameSettings built in SolveInstance.
            AC_CwFrameSettingsParam cwFrame = new AC_CwFrameSettingsParam() { Name = Resources.Resources.AC_CwFrameSettings_TypeDescription_CW_Frame_Settings, NickName = Resources.Resources.AC_CwFrameComponent_FullNamesChanged_S, Description = Resources.Resources.AC_CwFrameComponent_RegisterOutputParams_Resulting_ARCHICAD_Curtain_Wall_Frame_Settings};
            RegisterOutputParam(cwFrame);
        }

        /// <summary>
        /// Reads each input by index. GetData returns false for an unconnected optional input, and
        /// the matching field then keeps the value set by the CurtainWallFrameSettings constructor.
        /// An invalid value throws before SetData, so no output is produced for that solve.
        /// </summary>
        public override void SolveInstance(Grasshopper.Kernel.IGH_DataAccess DA)
        {
            CurtainWallFrameSettings settings = new CurtainWallFrameSettings();
            // The frame type is fixed to generic, whatever the inputs.
            settings.FrameType = AC_CwFrameType.CW_Frame_Generic;

            // Width
            Grasshopper.Kernel.Types.GH_Number width = null;
            if (DA.GetData(0, ref width) == true)
            {
                // Only negative values are rejected, so a width of zero is accepted.
                if (width.Value < 0)
                    throw new Exception(Resources.Resources.AC_CwFrameGeneric_SolveInstance_Invalid_Width_value__It_must_be_positive_);
                // The width is split evenly between A1 and A2, and each half is converted
                // separately. For example, a width of 0.08 gives 0.04 to each side before
                // conversion.
                settings.A1 = Utility.Geometry.Convert_ToAC(width.Value / 2);
                settings.A2 = Utility.Geometry.Convert_ToAC(width.Value / 2);
            }

            // Depth
            Grasshopper.Kernel.Types.GH_Number depth = null;
            if (DA.GetData(1, ref depth) == true)
            {
                if (depth.Value < 0)
                    throw new Exception(Resources.Resources.AC_CwFrameGeneric_SolveInstance_Invalid_Depth_value__It_must_be_positive_);
                // Depth goes to B1 and offset to B2. Neither is halved, unlike the width.
                settings.B1 = Utility.Geometry.Convert_ToAC(depth.Value);
            }

            // Offset
            Grasshopper.Kernel.Types.GH_Number offset = null;
            if (DA.GetData(2, ref offset) == true)
            {
                if (offset.Value < 0)
                    throw new Exception(Resources.Resources.AC_CwFrameGeneric_SolveInstance_Invalid_Offset_value__It_must_be_positive_);
                settings.B2 = Utility.Geometry.Convert_ToAC(offset.Value);
            }
            
            // Gap Depth
            Grasshopper.Kernel.Types.GH_Number gapDepth = null;
            if (DA.GetData(3, ref gapDepth) == true)
            {
                if (gapDepth.Value < 0)
                    throw new Exception(Resources.Resources.AC_CwFrameGeneric_SolveInstance_Invalid_Offset_value__It_must_be_positive_);
                settings.GapDepth = Utility.Geometry.Convert_ToAC(gapDepth.Value);
            }
            
            // Gap Width
            Grasshopper.Kernel.Types.GH_Number gapWidth = null;
            if (DA.GetData(4, ref gapWidth) == true)
            {
                if (gapWidth.Value < 0)
                    throw new Exception(Resources.Resources.AC_CwFrameGeneric_SolveInstance_Invalid_Offset_value__It_must_be_positive_);
                settings.GapWidth = Utility.Geometry.Convert_ToAC(gapWidth.Value);
            }

            // Material
            ArchiCADAttributes.AC_Material material = null;
            if (DA.GetData(5, ref material) == true)
            {
                // A surface that is supplied but not valid throws rather than being ignored. An
                // unconnected surface leaves Material untouched.
                if (material.Value.IsValid == true)
                    settings.Material = material.Value;
                else
                    throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Surface);
            }

            // Derived from whether Material is non-null after the material step, so it has to stay
            // below that step.
            settings.UseOwnMaterial = settings.Material != null;

            // Property settings
            GrassHopperConnection.PropertySettingsManaged properties = new GrassHopperConnection.PropertySettingsManaged();
            PropertySettingsParamType settingsIn = null;
            // Input 8 is read before ID and renovation so that those two inputs overwrite whatever
            // the incoming settings held. For example, an incoming ID "A" with an ID input of "B"
            // ends as "B".
            if ( DA.GetData(8, ref settingsIn) == true)
            {
                // This uses a copy of the incoming value object, so the ID and renovation
                // assignments below leave the upstream object unchanged.
                properties = new GrassHopperConnection.PropertySettingsManaged(settingsIn.Value);
            }

            Grasshopper.Kernel.Types.GH_String id = null;
            if (DA.GetData(6, ref id) == true)
                properties.ID = id.Value;

            Grasshopper.Kernel.Types.GH_Integer renovation = null;
            if (DA.GetData(7, ref renovation) == true)
            {
                // The accepted range is 0 to 2 inclusive, so 3 or -1 throws. The value is then
                // cast to the nullable short that Renovation holds.
                if (renovation.Value < 0 || renovation.Value > 2)
                    throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
                properties.Renovation = (short?)renovation.Value;
            }

            // Attached only after the ID and renovation overrides, so the output carries the
            // merged values.
            settings.PropertySettings = properties;

            DA.SetData(0, new AC_CwFrameSettings(settings));
        }
    }
}
