namespace PelbeRen.Resources {
    internal partial class Resources {
        
        internal static string AC_CompositePlaneRoof_AC_CompositePlaneRoof_C {
            get {
                return ResourceManager.GetString("AC_CompositePlaneRoof_AC_CompositePlaneRoof_C", resourceCulture);
            }
        }
        
        internal static string AC_CompositePlaneRoof_AC_CompositePlaneRoof_Composite {
            get {
                return ResourceManager.GetString("AC_CompositePlaneRoof_AC_CompositePlaneRoof_Composite", resourceCulture);
            }
        }
        
        internal static string AC_CompositePlaneRoof_AC_CompositePlaneRoof_Composite_of_ARCHICAD_Roof {
            get {
                return ResourceManager.GetString("AC_CompositePlaneRoof_AC_CompositePlaneRoof_Composite_of_ARCHICAD_Roof", resourceCulture);
            }
        }
        
        internal static string AC_CompositePlaneRoof_Description_Define_Settings_of_ARCHICAD_Composite_Roof {
            get {
                return ResourceManager.GetString("AC_CompositePlaneRoof_Description_Define_Settings_of_ARCHICAD_Composite_Roof", resourceCulture);
            }
        }
        
        internal static string AC_CompositePlaneRoof_Name_Roof_Settings_Composite {
            get {
                return ResourceManager.GetString("AC_CompositePlaneRoof_Name_Roof_Settings_Composite", resourceCulture);
            }
        }
        
        internal static string AC_CompositePlaneRoof_NickName_RoofSetC {
            get {
                return ResourceManager.GetString("AC_CompositePlaneRoof_NickName_RoofSetC", resourceCulture);
            }
        }
        
        internal static string AC_CompositePlaneRoof_SolveInstance_Invalid_Composite_value__The_selected_Composite_is_incompatible_with_ARCHICAD_Roofs_ {
            get {
                return ResourceManager.GetString("AC_CompositePlaneRoof_SolveInstance_Invalid_Composite_value__The_selected_Composite_is_incompatible_with_ARCHICAD_Roofs_", resourceCulture);
            }
        }
        
        internal static string AC_CompositeRevShell_AC_CompositeRevShell_C {
            get {
                return ResourceManager.GetString("AC_CompositeRevShell_AC_CompositeRevShell_C", resourceCulture);
            }
        }
        
        internal static string AC_CompositeRevShell_AC_CompositeRevShell_Composite {
            get {
                return ResourceManager.GetString("AC_CompositeRevShell_AC_CompositeRevShell_Composite", resourceCulture);
            }
        }
        
        internal static string AC_CompositeRevShell_AC_CompositeRevShell_Composite_of_ARCHICAD_Shell {
            get {
                return ResourceManager.GetString("AC_CompositeRevShell_AC_CompositeRevShell_Composite_of_ARCHICAD_Shell", resourceCulture);
            }
        }
        
        internal static string AC_CompositeRevShell_Description_Define_Settings_of_ARCHICAD_Composite_Revolved_Shell {
            get {
                return ResourceManager.GetString("AC_CompositeRevShell_Description_Define_Settings_of_ARCHICAD_Composite_Revolved_Shell", resourceCulture);
            }
        }
        
        internal static string AC_CompositeRevShell_Name_Shell_Revolved_Settings_Composite {
            get {
                return ResourceManager.GetString("AC_CompositeRevShell_Name_Shell_Revolved_Settings_Composite", resourceCulture);
            }
        }
        
        internal static string AC_CompositeRevShell_NickName_ShellRvSetC {
            get {
                return ResourceManager.GetString("AC_CompositeRevShell_NickName_ShellRvSetC", resourceCulture);
            }
        }
        
        internal static string AC_CompositeRevShell_SolveInstance_Invalid_Composite_value__The_selected_Composite_is_incompatible_with_ARCHICAD_Shells_ {
            get {
                return ResourceManager.GetString("AC_CompositeRevShell_SolveInstance_Invalid_Composite_value__The_selected_Composite_is_incompatible_with_ARCHICAD_Shells_", resourceCulture);
            }
        }
        
        internal static string AC_CompositeRulShell_AC_CompositeRulShell_C {
            get {
                return ResourceManager.GetString("AC_CompositeRulShell_AC_CompositeRulShell_C", resourceCulture);
            }
        }
        
        internal static string AC_CompositeRulShell_AC_CompositeRulShell_Composite {
            get {
                return ResourceManager.GetString("AC_CompositeRulShell_AC_CompositeRulShell_Composite", resourceCulture);
            }
        }
        
        internal static string AC_CompositeRulShell_AC_CompositeRulShell_Composite_of_ARCHICAD_Shell {
            get {
                return ResourceManager.GetString("AC_CompositeRulShell_AC_CompositeRulShell_Composite_of_ARCHICAD_Shell", resourceCulture);
            }
        }
        
        internal static string AC_CompositeRulShell_Description_Define_Settings_of_ARCHICAD_Composite_Ruled_Shell {
            get {
                return ResourceManager.GetString("AC_CompositeRulShell_Description_Define_Settings_of_ARCHICAD_Composite_Ruled_Shell", resourceCulture);
            }
        }
        
        internal static string AC_CompositeRulShell_Name_Shell_Ruled_Settings_Composite {
            get {
                return ResourceManager.GetString("AC_CompositeRulShell_Name_Shell_Ruled_Settings_Composite", resourceCulture);
            }
        }
        
        internal static string AC_CompositeRulShell_NickName_ShellRuSetC {
            get {
                return ResourceManager.GetString("AC_CompositeRulShell_NickName_ShellRuSetC", resourceCulture);
            }
        }
        
        internal static string AC_CompositeRulShell_SolveInstance_Invalid_Composite_value__The_selected_Composite_is_incompatible_with_ARCHICAD_Shells_ {
            get {
                return ResourceManager.GetString("AC_CompositeRulShell_SolveInstance_Invalid_Composite_value__The_selected_Composite_is_incompatible_with_ARCHICAD_Shells_", resourceCulture);
            }
        }
        
        internal static string AC_CompositeSlab_AC_CompositeSlab_C {
            get {
                return ResourceManager.GetString("AC_CompositeSlab_AC_CompositeSlab_C", resourceCulture);
            }
        }
        
        internal static string AC_CompositeSlab_AC_CompositeSlab_Composite {
            get {
                return ResourceManager.GetString("AC_CompositeSlab_AC_CompositeSlab_Composite", resourceCulture);
            }
        }
        
        internal static string AC_CompositeSlab_AC_CompositeSlab_Composite_of_ARCHICAD_Slab {
            get {
                return ResourceManager.GetString("AC_CompositeSlab_AC_CompositeSlab_Composite_of_ARCHICAD_Slab", resourceCulture);
            }
        }
        
        internal static string AC_CompositeSlab_Description_Define_Settings_of_ARCHICAD_Composite_Slab {
            get {
                return ResourceManager.GetString("AC_CompositeSlab_Description_Define_Settings_of_ARCHICAD_Composite_Slab", resourceCulture);
            }
        }
        
        internal static string AC_CompositeSlab_Name_Slab_Settings_Composite {
            get {
                return ResourceManager.GetString("AC_CompositeSlab_Name_Slab_Settings_Composite", resourceCulture);
            }
        }
        
        internal static string AC_CompositeSlab_NickName_SlabSetC {
            get {
                return ResourceManager.GetString("AC_CompositeSlab_NickName_SlabSetC", resourceCulture);
            }
        }
        
        internal static string AC_CompositeSlab_SolveInstance_Invalid_Composite_value__The_selected_Composite_is_incompatible_with_ARCHICAD_Slabs_ {
            get {
                return ResourceManager.GetString("AC_CompositeSlab_SolveInstance_Invalid_Composite_value__The_selected_Composite_is_incompatible_with_ARCHICAD_Slabs_", resourceCulture);
            }
        }
        
        internal static string AC_CompositeSlantedWall_AC_CompositeSlantedWall_C {
            get {
                return ResourceManager.GetString("AC_CompositeSlantedWall_AC_CompositeSlantedWall_C", resourceCulture);
            }
        }
        
        internal static string AC_CompositeSlantedWall_AC_CompositeSlantedWall_Composite {
            get {
                return ResourceManager.GetString("AC_CompositeSlantedWall_AC_CompositeSlantedWall_Composite", resourceCulture);
            }
        }
        
        internal static string AC_CompositeSlantedWall_AC_CompositeSlantedWall_Composite_of_ARCHICAD_Wall {
            get {
                return ResourceManager.GetString("AC_CompositeSlantedWall_AC_CompositeSlantedWall_Composite_of_ARCHICAD_Wall", resourceCulture);
            }
        }
        
        internal static string AC_CompositeSlantedWall_Description_Define_Settings_of_ARCHICAD_Composite_Wall {
            get {
                return ResourceManager.GetString("AC_CompositeSlantedWall_Description_Define_Settings_of_ARCHICAD_Composite_Wall", resourceCulture);
            }
        }
        
        internal static string AC_CompositeSlantedWall_Name_Wall_Settings_Composite {
            get {
                return ResourceManager.GetString("AC_CompositeSlantedWall_Name_Wall_Settings_Composite", resourceCulture);
            }
        }
        
        internal static string AC_CompositeSlantedWall_NickName_WallSetC {
            get {
                return ResourceManager.GetString("AC_CompositeSlantedWall_NickName_WallSetC", resourceCulture);
            }
        }
        
        internal static string AC_CompositeSlantedWall_SolveInstance_Invalid_Composite_value__The_selected_Composite_is_incompatible_with_ARCHICAD_Walls_ {
            get {
                return ResourceManager.GetString("AC_CompositeSlantedWall_SolveInstance_Invalid_Composite_value__The_selected_Composite_is_incompatible_with_ARCHICAD_Walls_", resourceCulture);
            }
        }
        
        internal static string AC_CompositeTrapezoidWall_SolveInstance_Invalid_Thickness_Trapezoid_value__Thickness_Trapezoid_must_equal_or_be_larger_than_the_composite_thickness_ {
            get {
                return ResourceManager.GetString("AC_CompositeTrapezoidWall_SolveInstance_Invalid_Thickness_Trapezoid_value__Thickness_Trapezoid_must_equal_or_be_larger_than_the_composite_thickness_", resourceCulture);
            }
        }
        
        internal static string AC_CompositeTrapezoidWall_SolveInstance_Invalid_Thickness_value__Thickness_must_equal_or_be_larger_than_the_composite_thickness_ {
            get {
                return ResourceManager.GetString("AC_CompositeTrapezoidWall_SolveInstance_Invalid_Thickness_value__Thickness_must_equal_or_be_larger_than_the_composite_thickness_", resourceCulture);
            }
        }
        
        internal static string AC_CoverHatch_Description_Define_Settings_of_ARCHICAD_Cover_Fill {
            get {
                return ResourceManager.GetString("AC_CoverHatch_Description_Define_Settings_of_ARCHICAD_Cover_Fill", resourceCulture);
            }
        }
        
        internal static string AC_CoverHatch_Name_Fill_Settings_Cover {
            get {
                return ResourceManager.GetString("AC_CoverHatch_Name_Fill_Settings_Cover", resourceCulture);
            }
        }
        
        internal static string AC_CoverHatch_NickName_FillSetC {
            get {
                return ResourceManager.GetString("AC_CoverHatch_NickName_FillSetC", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_ToString_Curtain_Wall {
            get {
                return ResourceManager.GetString("AC_CurtainWall_ToString_Curtain_Wall", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWallParam_AC_CurtainWallParam_CW {
            get {
                return ResourceManager.GetString("AC_CurtainWallParam_AC_CurtainWallParam_CW", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWallSettings_ToString_CurtainWall {
            get {
                return ResourceManager.GetString("AC_CurtainWallSettings_ToString_CurtainWall", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWallSettings_TypeDescription_Curtain_Wall_Settings {
            get {
                return ResourceManager.GetString("AC_CurtainWallSettings_TypeDescription_Curtain_Wall_Settings", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWallSettingsParam_AC_CurtainWallSettingsParam_CW_Settings {
            get {
                return ResourceManager.GetString("AC_CurtainWallSettingsParam_AC_CurtainWallSettingsParam_CW_Settings", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWallSettingsParam_AC_CurtainWallSettingsParam_S {
            get {
                return ResourceManager.GetString("AC_CurtainWallSettingsParam_AC_CurtainWallSettingsParam_S", resourceCulture);
            }
        }
        
        internal static string AC_CutHatch_Description_Define_Settings_of_ARCHICAD_Cut_Fill {
            get {
                return ResourceManager.GetString("AC_CutHatch_Description_Define_Settings_of_ARCHICAD_Cut_Fill", resourceCulture);
            }
        }
        
        internal static string AC_CutHatch_Name_Fill_Settings_Cut {
            get {
                return ResourceManager.GetString("AC_CutHatch_Name_Fill_Settings_Cut", resourceCulture);
            }
        }
        
        internal static string AC_CutHatch_NickName_FillSetT {
            get {
                return ResourceManager.GetString("AC_CutHatch_NickName_FillSetT", resourceCulture);
            }
        }
        
        internal static string AC_CutMatHatch_AC_CutMatHatch_Building_Material_of_ARCHICAD_Fill_ {
            get {
                return ResourceManager.GetString("AC_CutMatHatch_AC_CutMatHatch_Building_Material_of_ARCHICAD_Fill_", resourceCulture);
            }
        }
        
        internal static string AC_CutMatHatch_Description_Define_Settings_of_ARCHICAD_Cut_Fill___Building_Material {
            get {
                return ResourceManager.GetString("AC_CutMatHatch_Description_Define_Settings_of_ARCHICAD_Cut_Fill___Building_Material", resourceCulture);
            }
        }
        
        internal static string AC_CutMatHatch_Name_Fill_Settings_Material {
            get {
                return ResourceManager.GetString("AC_CutMatHatch_Name_Fill_Settings_Material", resourceCulture);
            }
        }
        
        internal static string AC_CutMatHatch_NickName_FillSetM {
            get {
                return ResourceManager.GetString("AC_CutMatHatch_NickName_FillSetM", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameButtGlazed_Description_ {
            get {
                return ResourceManager.GetString("AC_CwFrameButtGlazed_Description_", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameButtGlazed_Name_CW_Frame_Settings_Butt_glazed {
            get {
                return ResourceManager.GetString("AC_CwFrameButtGlazed_Name_CW_Frame_Settings_Butt_glazed", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameButtGlazed_NickName_CWFSetB {
            get {
                return ResourceManager.GetString("AC_CwFrameButtGlazed_NickName_CWFSetB", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameComponent_AC_CwFrameComponent_CWFSet {
            get {
                return ResourceManager.GetString("AC_CwFrameComponent_AC_CwFrameComponent_CWFSet", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameComponent_AC_CwFrameComponent_Define_Settings_of_ARCHICAD_Curtain_Wall_Frame {
            get {
                return ResourceManager.GetString("AC_CwFrameComponent_AC_CwFrameComponent_Define_Settings_of_ARCHICAD_Curtain_Wall_Frame", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameComponent_AppendAdditionalComponentMenuItems_Butt_glazed {
            get {
                return ResourceManager.GetString("AC_CwFrameComponent_AppendAdditionalComponentMenuItems_Butt_glazed", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameComponent_AppendAdditionalComponentMenuItems_Generic {
            get {
                return ResourceManager.GetString("AC_CwFrameComponent_AppendAdditionalComponentMenuItems_Generic", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameComponent_AppendAdditionalComponentMenuItems_Invisible {
            get {
                return ResourceManager.GetString("AC_CwFrameComponent_AppendAdditionalComponentMenuItems_Invisible", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameComponent_AppendAdditionalComponentMenuItems_Library_Part {
            get {
                return ResourceManager.GetString("AC_CwFrameComponent_AppendAdditionalComponentMenuItems_Library_Part", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameComponent_AppendAdditionalComponentMenuItems_Select_ARCHICAD_Library_Part {
            get {
                return ResourceManager.GetString("AC_CwFrameComponent_AppendAdditionalComponentMenuItems_Select_ARCHICAD_Library_Part", resourceCulture);
            }
        }
        
        internal static string AC_LibPartCwFrame_OP1_Name {
            get {
                return ResourceManager.GetString("AC_LibPartCwFrame_OP1_Name", resourceCulture);
            }
        }
        
        internal static string AC_LibPartCwFrame_OP1_NickName {
            get {
                return ResourceManager.GetString("AC_LibPartCwFrame_OP1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_LibPartCwFrame_OP1_Description {
            get {
                return ResourceManager.GetString("AC_LibPartCwFrame_OP1_Description", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameComponent_FullNamesChanged_S {
            get {
                return ResourceManager.GetString("AC_CwFrameComponent_FullNamesChanged_S", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameComponent_OnCwFramButtGlazedClicked_Type_of_ARCHICAD_CW_Frame {
            get {
                return ResourceManager.GetString("AC_CwFrameComponent_OnCwFramButtGlazedClicked_Type_of_ARCHICAD_CW_Frame", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameComponent_RegisterOutputParams_Resulting_ARCHICAD_Curtain_Wall_Frame_Settings {
            get {
                return ResourceManager.GetString("AC_CwFrameComponent_RegisterOutputParams_Resulting_ARCHICAD_Curtain_Wall_Frame_Settin" +
                        "gs", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGDL_AC_CwFrameGDL_ {
            get {
                return ResourceManager.GetString("AC_CwFrameGDL_AC_CwFrameGDL_", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGDL_AC_CwFrameGDL_OS_ {
            get {
                return ResourceManager.GetString("AC_CwFrameGDL_AC_CwFrameGDL_OS_", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGDL_AC_CwFrameGDL_Override_Surface {
            get {
                return ResourceManager.GetString("AC_CwFrameGDL_AC_CwFrameGDL_Override_Surface", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGDL_Description_ {
            get {
                return ResourceManager.GetString("AC_CwFrameGDL_Description_", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGDL_Name_CW_Frame_Settings_LibPart {
            get {
                return ResourceManager.GetString("AC_CwFrameGDL_Name_CW_Frame_Settings_LibPart", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGDL_NickName_CWFSetL {
            get {
                return ResourceManager.GetString("AC_CwFrameGDL_NickName_CWFSetL", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_AC_CwFrameGeneric_D_b_ {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_AC_CwFrameGeneric_D_b_", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_AC_CwFrameGeneric_Depth__b_ {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_AC_CwFrameGeneric_Depth__b_", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_AC_CwFrameGeneric_Depth_of_ARCHICAD_Curtain_Wall_Frame {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_AC_CwFrameGeneric_Depth_of_ARCHICAD_Curtain_Wall_Frame", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_AC_CwFrameGeneric_Frame_back_s_offset_from_the_Panel_s_centerline_of_ARCHICAD_Curtain_Wall_Frame {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_AC_CwFrameGeneric_Frame_back_s_offset_from_the_Panel_s_centerline_of" +
                        "_ARCHICAD_Curtain_Wall_Frame", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_AC_CwFrameGeneric_Gap_Depth__d_ {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_AC_CwFrameGeneric_Gap_Depth__d_", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_AC_CwFrameGeneric_Gap_Width__w_ {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_AC_CwFrameGeneric_Gap_Width__w_", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_AC_CwFrameGeneric_GD_d_ {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_AC_CwFrameGeneric_GD_d_", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_AC_CwFrameGeneric_GW_w_ {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_AC_CwFrameGeneric_GW_w_", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_AC_CwFrameGeneric_O_h_ {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_AC_CwFrameGeneric_O_h_", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_AC_CwFrameGeneric_Offset__h_ {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_AC_CwFrameGeneric_Offset__h_", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_AC_CwFrameGeneric_Panel_insertion_gap_depth_of_ARCHICAD_Curtain_Wall_Frame {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_AC_CwFrameGeneric_Panel_insertion_gap_depth_of_ARCHICAD_Curtain_Wall" +
                        "_Frame", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_AC_CwFrameGeneric_Panel_insertion_gap_width_of_ARCHICAD_Curtain_Wall_Frame {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_AC_CwFrameGeneric_Panel_insertion_gap_width_of_ARCHICAD_Curtain_Wall_" +
                        "Frame", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_AC_CwFrameGeneric_SF {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_AC_CwFrameGeneric_SF", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_AC_CwFrameGeneric_Surface {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_AC_CwFrameGeneric_Surface", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_AC_CwFrameGeneric_Surface_override_of_ARCHICAD_Curtain_Wall_Frame {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_AC_CwFrameGeneric_Surface_override_of_ARCHICAD_Curtain_Wall_Frame", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_AC_CwFrameGeneric_W_a_ {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_AC_CwFrameGeneric_W_a_", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_AC_CwFrameGeneric_Width__a_ {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_AC_CwFrameGeneric_Width__a_", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_AC_CwFrameGeneric_Width_of_ARCHICAD_Curtain_Wall_Frame {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_AC_CwFrameGeneric_Width_of_ARCHICAD_Curtain_Wall_Frame", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_Description_ {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_Description_", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_Name_CW_Frame_Settings_Generic {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_Name_CW_Frame_Settings_Generic", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_NickName_CWFSetG {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_NickName_CWFSetG", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_SolveInstance_Invalid_Depth_value__It_must_be_positive_ {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_SolveInstance_Invalid_Depth_value__It_must_be_positive_", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_SolveInstance_Invalid_Offset_value__It_must_be_positive_ {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_SolveInstance_Invalid_Offset_value__It_must_be_positive_", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameGeneric_SolveInstance_Invalid_Width_value__It_must_be_positive_ {
            get {
                return ResourceManager.GetString("AC_CwFrameGeneric_SolveInstance_Invalid_Width_value__It_must_be_positive_", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameInvisible_Description_ {
            get {
                return ResourceManager.GetString("AC_CwFrameInvisible_Description_", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameInvisible_Name_CW_Frame_Settings_Invisible {
            get {
                return ResourceManager.GetString("AC_CwFrameInvisible_Name_CW_Frame_Settings_Invisible", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameInvisible_NickName_CWFSetI {
            get {
                return ResourceManager.GetString("AC_CwFrameInvisible_NickName_CWFSetI", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameInvisible_SolveInstance_Invalid_Gap_Depth_value__It_must_be_positive_ {
            get {
                return ResourceManager.GetString("AC_CwFrameInvisible_SolveInstance_Invalid_Gap_Depth_value__It_must_be_positive_", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameSettings_TypeDescription_CW_Frame_Settings {
            get {
                return ResourceManager.GetString("AC_CwFrameSettings_TypeDescription_CW_Frame_Settings", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameSettingsParam_AC_CwFrameSettingsParam_Contains_a_collection_of_ARCHICAD_Curtain_Wall_Frame_Settings_ {
            get {
                return ResourceManager.GetString("AC_CwFrameSettingsParam_AC_CwFrameSettingsParam_Contains_a_collection_of_ARCHICAD_Curtain" +
                        "_Wall_Frame_Settings_", resourceCulture);
            }
        }

        internal static string AC_CwFrameSettingsParam_AC_CwFrameSettingsParam_CWFrameSettings {
            get {
                return ResourceManager.GetString("AC_CwFrameSettingsParam_AC_CwFrameSettingsParam_CWFrameSettings", resourceCulture);
            }
        }

        internal static string AC_CwPanelComponent_AppendAdditionalComponentMenuItems_Generic {
            get {
                return ResourceManager.GetString("AC_CwPanelComponent_AppendAdditionalComponentMenuItems_Generic", resourceCulture);
            }
        }

        internal static string AC_CwPanelComponent_AppendAdditionalComponentMenuItems_Library_Part {
            get {
                return ResourceManager.GetString("AC_CwPanelComponent_AppendAdditionalComponentMenuItems_Library_Part", resourceCulture);
            }
        }

        internal static string AC_CwPanelComponent_AppendAdditionalComponentMenuItems_Select_ARCHICAD_Library_Part {
            get {
                return ResourceManager.GetString("AC_CwPanelComponent_AppendAdditionalComponentMenuItems_Select_ARCHICAD_Library_Part", resourceCulture);
            }
        }

        internal static string AC_CwPanelComponent_AppendAdditionalComponentMenuItems_Type_of_ARCHICAD_CW_Panel {
            get {
                return ResourceManager.GetString("AC_CwPanelComponent_AppendAdditionalComponentMenuItems_Type_of_ARCHICAD_CW_Panel", resourceCulture);
            }
        }

        internal static string AC_CwPanelComponent_FullNamesChanged_S {
            get {
                return ResourceManager.GetString("AC_CwPanelComponent_FullNamesChanged_S", resourceCulture);
            }
        }

        internal static string AC_CwPanelComponent_OnGenericCwPanelClicked_Structure {
            get {
                return ResourceManager.GetString("AC_CwPanelComponent_OnGenericCwPanelClicked_Structure", resourceCulture);
            }
        }

        internal static string AC_CwPanelComponent_RegisterOutputParams_Resulting_ARCHICAD_Curtain_Wall_Panel_Settings {
            get {
                return ResourceManager.GetString("AC_CwPanelComponent_RegisterOutputParams_Resulting_ARCHICAD_Curtain_Wall_Panel_Settings", resourceCulture);
            }
        }

        internal static string AC_CwPanelSettings_TypeDescription_CW_Panel_Settings {
            get {
                return ResourceManager.GetString("AC_CwPanelSettings_TypeDescription_CW_Panel_Settings", resourceCulture);
            }
        }

        internal static string AC_CwPanelSettingsParam_AC_CwPanelSettingsParam_Contains_a_collection_of_ARCHICAD_Curtain_Wall_Panel_Settings_ {
            get {
                return ResourceManager.GetString("AC_CwPanelSettingsParam_AC_CwPanelSettingsParam_Contains_a_collection_of_ARCHICAD_Curta" +
                        "in_Wall_Panel_Settings_", resourceCulture);
            }
        }

        internal static string AC_CwPanelSettingsParam_AC_CwPanelSettingsParam_CWPanelSettings {
            get {
                return ResourceManager.GetString("AC_CwPanelSettingsParam_AC_CwPanelSettingsParam_CWPanelSettings", resourceCulture);
            }
        }

        internal static string AC_CwSchemeComponent_AC_CwSchemeComponent_CW_Scheme {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_AC_CwSchemeComponent_CW_Scheme", resourceCulture);
            }
        }

        internal static string AC_CwSchemeComponent_AC_CwSchemeComponent_CWSch {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_AC_CwSchemeComponent_CWSch", resourceCulture);
            }
        }

        internal static string AC_CwSchemeComponent_AC_CwSchemeComponent_Define_Scheme_Settings_of_ARCHICAD_Curtain_Wall_ {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_AC_CwSchemeComponent_Define_Scheme_Settings_of_ARCHICAD_Curtain_W" +
                        "all_", resourceCulture);
            }
        }
    }
}
