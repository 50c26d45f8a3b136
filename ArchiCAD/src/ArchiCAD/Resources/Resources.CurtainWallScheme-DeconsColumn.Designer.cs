namespace ArchiCAD.Resources {
    internal partial class Resources {
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam11_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam11_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam12_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam12_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam12_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam12_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam12_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam12_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam13_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam13_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam13_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam13_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam13_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam13_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam14_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam14_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam14_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam14_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam14_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam14_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam15_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam15_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam15_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam15_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam15_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam15_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam16_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam16_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam16_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam16_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam16_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam16_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam5_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam5_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam5_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam6_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam6_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam6_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam6_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam6_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam6_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam7_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam7_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam7_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam7_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam7_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam7_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam8_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam8_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam8_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam8_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam8_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam8_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam9_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam9_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam9_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam9_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam9_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam9_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Segment_Comp_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Segment_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Segment_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Segment_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Segment_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Segment_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Segment_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Segment_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Segment_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Segment_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Segment_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Segment_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Segment_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Segment_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Segment_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Segment_Comp_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Segment_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Segment_Comp_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Segment_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Segment_Comp_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Segment_Comp_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Segment_Comp_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Segment_Comp_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Segment_Comp_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Segment_Comp_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Segment_Comp_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Segment_Comp_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Segment_Comp_IParam5_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Segment_Comp_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Segment_Comp_IParam5_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Segment_Comp_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Segment_Comp_IParam5_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Segment_Comp_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Segment_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Segment_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Segment_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Segment_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Segment_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Segment_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Segment_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Segment_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Segment_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Settings_Comp_ID_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Settings_Comp_ID_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Settings_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Settings_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Settings_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Settings_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Settings_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Settings_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Settings_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Settings_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Settings_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Settings_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Settings_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Settings_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Settings_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Settings_Comp_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Settings_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Settings_Comp_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Settings_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Settings_Comp_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Settings_Comp_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Settings_Comp_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Settings_Comp_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Settings_Comp_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Settings_Comp_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Settings_Comp_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Settings_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Settings_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Settings_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Settings_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Settings_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Settings_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Settings_Comp_Position_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Settings_Comp_Position_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Settings_Comp_RenovationStatus_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Settings_Comp_RenovationStatus_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Settings_Comp_StructuralFunction_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Settings_Comp_StructuralFunction_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_ToString_Curtain_Wall {
            get {
                return ResourceManager.GetString("AC_CurtainWall_ToString_Curtain_Wall", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Type_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Type_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Type_Name", resourceCulture);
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
        
        internal static string AC_Curve_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_Curve_PersistentParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_Curve_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_Curve_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_Curve_PersistentParam_NickName {
            get {
                return ResourceManager.GetString("AC_Curve_PersistentParam_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Curve_Type_Description {
            get {
                return ResourceManager.GetString("AC_Curve_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Curve_Type_Name {
            get {
                return ResourceManager.GetString("AC_Curve_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_CutMatHatch_AC_CutMatHatch_Building_Material_of_ARCHICAD_Fill_ {
            get {
                return ResourceManager.GetString("AC_CutMatHatch_AC_CutMatHatch_Building_Material_of_ARCHICAD_Fill_", resourceCulture);
            }
        }
        
        internal static string AC_CWFrame_Settings_Comp_ID_Description {
            get {
                return ResourceManager.GetString("AC_CWFrame_Settings_Comp_ID_Description", resourceCulture);
            }
        }
        
        internal static string AC_CWFrame_Settings_Comp_RenovationStatus_Description {
            get {
                return ResourceManager.GetString("AC_CWFrame_Settings_Comp_RenovationStatus_Description", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameSettingsParam_AC_CwFrameSettingsParam_Contains_a_collection_of_ARCHICAD_Curtain_Wall_Frame_Settings_ {
            get {
                return ResourceManager.GetString("AC_CwFrameSettingsParam_AC_CwFrameSettingsParam_Contains_a_collection_of_ARCHICAD_Curtain_Wall_Frame_Settings_", resourceCulture);
            }
        }
        
        internal static string AC_CwFrameSettingsParam_AC_CwFrameSettingsParam_CWFrameSettings {
            get {
                return ResourceManager.GetString("AC_CwFrameSettingsParam_AC_CwFrameSettingsParam_CWFrameSettings", resourceCulture);
            }
        }
        
        internal static string AC_CWPanel_Settings_Comp_ID_Description {
            get {
                return ResourceManager.GetString("AC_CWPanel_Settings_Comp_ID_Description", resourceCulture);
            }
        }
        
        internal static string AC_CWPanel_Settings_Comp_RenovationStatus_Description {
            get {
                return ResourceManager.GetString("AC_CWPanel_Settings_Comp_RenovationStatus_Description", resourceCulture);
            }
        }
        
        internal static string AC_CwPanelComponent_FullNamesChanged_S {
            get {
                return ResourceManager.GetString("AC_CwPanelComponent_FullNamesChanged_S", resourceCulture);
            }
        }
        
        internal static string AC_CwPanelComponent_RegisterOutputParams_Resulting_ARCHICAD_Curtain_Wall_Panel_Settings {
            get {
                return ResourceManager.GetString("AC_CwPanelComponent_RegisterOutputParams_Resulting_ARCHICAD_Curtain_Wall_Panel_Settings", resourceCulture);
            }
        }
        
        internal static string AC_CwPanelSettingsParam_AC_CwPanelSettingsParam_Contains_a_collection_of_ARCHICAD_Curtain_Wall_Panel_Settings_ {
            get {
                return ResourceManager.GetString("AC_CwPanelSettingsParam_AC_CwPanelSettingsParam_Contains_a_collection_of_ARCHICAD_Curtain_Wall_Panel_Settings_", resourceCulture);
            }
        }
        
        internal static string AC_CwPanelSettingsParam_AC_CwPanelSettingsParam_CWPanelSettings {
            get {
                return ResourceManager.GetString("AC_CwPanelSettingsParam_AC_CwPanelSettingsParam_CWPanelSettings", resourceCulture);
            }
        }
        
        internal static string AC_CWScheme_Settings_Comp_ID_Description {
            get {
                return ResourceManager.GetString("AC_CWScheme_Settings_Comp_ID_Description", resourceCulture);
            }
        }
        
        internal static string AC_CWScheme_Settings_Comp_RenovationStatus_Description {
            get {
                return ResourceManager.GetString("AC_CWScheme_Settings_Comp_RenovationStatus_Description", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_RegisterInputParams_ {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_RegisterInputParams_", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_SolveInstance_Invalid_Pattern_Position_value__It_is_not_in_the__0__1__2__3__aggregation__Using_default_0_ {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_SolveInstance_Invalid_Pattern_Position_value__It_is_not_in_the__0__1__2__3__aggregation__Using_default_0_", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_SolveInstance_Invalid_Pattern_values {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_SolveInstance_Invalid_Pattern_values", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_SolveInstance_Invalid_Pattern_values__Either_all_three_or_neither_of_them_should_be_specified_ {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_SolveInstance_Invalid_Pattern_values__Either_all_three_or_neither_of_them_should_be_specified_", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_SolveInstance_Invalid_Pattern_values__The_product_of_the_length_of_Mullion_and_Transom_Patterns_must_be_equal_of_the_length_of_the_Panel_Pattern_ {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_SolveInstance_Invalid_Pattern_values__The_product_of_the_length_of_Mullion_and_Transom_Patterns_must_be_equal_of_the_length_of_the_Panel_Pattern_", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeSettings_ToString_CurtainWallScheme {
            get {
                return ResourceManager.GetString("AC_CwSchemeSettings_ToString_CurtainWallScheme", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeSettings_TypeDescription_CW_Scheme_Settings {
            get {
                return ResourceManager.GetString("AC_CwSchemeSettings_TypeDescription_CW_Scheme_Settings", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeSettingsParam_AC_CwSchemeSettingsParam_S {
            get {
                return ResourceManager.GetString("AC_CwSchemeSettingsParam_AC_CwSchemeSettingsParam_S", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Beam_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Beam_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Beam_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Beam_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Beam_Comp_OParam2_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Beam_Comp_OParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Beam_Comp_OParam2_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Beam_Comp_OParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Beam_Comp_OParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Beam_Comp_OParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Beam_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Beam_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Beam_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Beam_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Beam_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Beam_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Beam_Settings_Comp_Profile_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Beam_Settings_Comp_Profile_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Beam_Settings_Comp_Profile_OParam6_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Beam_Settings_Comp_Profile_OParam6_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Beam_Settings_Comp_Structure_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Beam_Settings_Comp_Structure_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Column_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Column_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Column_Comp_OParam3_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Column_Comp_OParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Column_Comp_OParam3_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Column_Comp_OParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Column_Comp_OParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Column_Comp_OParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Column_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Column_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Column_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Column_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Column_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Column_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Column_Settings_Comp_Rectangular_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Column_Settings_Comp_Rectangular_IParam1_Description", resourceCulture);
            }
        }
    }
}
