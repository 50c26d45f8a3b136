namespace ArchiCAD.Resources {
    internal partial class Resources {
        
        internal static string AC_Elem_Settings_Comp_StoryItem_Slab_Description {
            get {
                return ResourceManager.GetString("AC_Elem_Settings_Comp_StoryItem_Slab_Description", resourceCulture);
            }
        }
        
        internal static string AC_Elem_Settings_Comp_StoryItem_Wall_Description {
            get {
                return ResourceManager.GetString("AC_Elem_Settings_Comp_StoryItem_Wall_Description", resourceCulture);
            }
        }
        
        internal static string AC_Elem_Settings_Comp_StoryItem_Zone_Description {
            get {
                return ResourceManager.GetString("AC_Elem_Settings_Comp_StoryItem_Zone_Description", resourceCulture);
            }
        }
        
        internal static string AC_Extract_PropertySelector {
            get {
                return ResourceManager.GetString("AC_Extract_PropertySelector", resourceCulture);
            }
        }
        
        internal static string AC_ExtrudedShell_ToString_Extruded_Shell {
            get {
                return ResourceManager.GetString("AC_ExtrudedShell_ToString_Extruded_Shell", resourceCulture);
            }
        }
        
        internal static string AC_ExtrudedShellComponent_SolveInstance_Invalid_Vector_value__The_given_Vector_is_NullVector {
            get {
                return ResourceManager.GetString("AC_ExtrudedShellComponent_SolveInstance_Invalid_Vector_value__The_given_Vector_is_NullV" +
                        "ector", resourceCulture);
            }
        }
        
        internal static string AC_ExtShellSettings_TypeDescription_Extruded_Shell_Settings {
            get {
                return ResourceManager.GetString("AC_ExtShellSettings_TypeDescription_Extruded_Shell_Settings", resourceCulture);
            }
        }
        
        internal static string AC_ExtShellSettingsComponent_AppendAdditionalComponentMenuItems_Basic {
            get {
                return ResourceManager.GetString("AC_ExtShellSettingsComponent_AppendAdditionalComponentMenuItems_Basic", resourceCulture);
            }
        }
        
        internal static string AC_ExtShellSettingsComponent_OnBasicExtShellClicked_Structure {
            get {
                return ResourceManager.GetString("AC_ExtShellSettingsComponent_OnBasicExtShellClicked_Structure", resourceCulture);
            }
        }
        
        internal static string AC_ExtShellSettingsParam_AC_ExtShellSettingsParam_Contains_a_collection_of_ARCHICAD_Extruded_Shell_settings_ {
            get {
                return ResourceManager.GetString("AC_ExtShellSettingsParam_AC_ExtShellSettingsParam_Contains_a_collection_of_ARCHICAD_Ext" +
                        "ruded_Shell_settings_", resourceCulture);
            }
        }
        
        internal static string AC_ExtShellSettingsParam_AC_ExtShellSettingsParam_ExtrudedShellSettings {
            get {
                return ResourceManager.GetString("AC_ExtShellSettingsParam_AC_ExtShellSettingsParam_ExtrudedShellSettings", resourceCulture);
            }
        }
        
        internal static string AC_Favorite_Type_Description {
            get {
                return ResourceManager.GetString("AC_Favorite_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Favorite_Type_Name {
            get {
                return ResourceManager.GetString("AC_Favorite_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_File_PersistentParam_Dialog_More {
            get {
                return ResourceManager.GetString("AC_File_PersistentParam_Dialog_More", resourceCulture);
            }
        }
        
        internal static string AC_File_PersistentParam_Dialog_One {
            get {
                return ResourceManager.GetString("AC_File_PersistentParam_Dialog_One", resourceCulture);
            }
        }
        
        internal static string AC_File_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_File_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_Fill_Settings_Comp_ID_Description {
            get {
                return ResourceManager.GetString("AC_Fill_Settings_Comp_ID_Description", resourceCulture);
            }
        }
        
        internal static string AC_Fill_Settings_Comp_RenovationStatus_Description {
            get {
                return ResourceManager.GetString("AC_Fill_Settings_Comp_RenovationStatus_Description", resourceCulture);
            }
        }
        
        internal static string AC_FillPattern_Param_Description {
            get {
                return ResourceManager.GetString("AC_FillPattern_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_FillPattern_Param_Html_Description {
            get {
                return ResourceManager.GetString("AC_FillPattern_Param_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_FillPattern_Param_Html_Remark {
            get {
                return ResourceManager.GetString("AC_FillPattern_Param_Html_Remark", resourceCulture);
            }
        }
        
        internal static string AC_FillPattern_Param_Html_Title {
            get {
                return ResourceManager.GetString("AC_FillPattern_Param_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_FillPattern_Param_Name {
            get {
                return ResourceManager.GetString("AC_FillPattern_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_FillPattern_Param_NickName {
            get {
                return ResourceManager.GetString("AC_FillPattern_Param_NickName", resourceCulture);
            }
        }
        
        internal static string AC_FillPattern_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_FillPattern_PersistentParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_FillPattern_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_FillPattern_PersistentParam_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_FillPattern_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_FillPattern_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_FillPattern_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_FillPattern_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string AC_FillPattern_PersistentParam_Html_Remark3 {
            get {
                return ResourceManager.GetString("AC_FillPattern_PersistentParam_Html_Remark3", resourceCulture);
            }
        }
        
        internal static string AC_FillPattern_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_FillPattern_PersistentParam_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_FillPattern_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_FillPattern_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_FillPattern_PersistentParam_Nickname {
            get {
                return ResourceManager.GetString("AC_FillPattern_PersistentParam_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_FillPattern_Type_Description {
            get {
                return ResourceManager.GetString("AC_FillPattern_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_FillPattern_Type_Name {
            get {
                return ResourceManager.GetString("AC_FillPattern_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_FillPatternParam_AC_FillPatternParam_FillPatt {
            get {
                return ResourceManager.GetString("AC_FillPatternParam_AC_FillPatternParam_FillPatt", resourceCulture);
            }
        }
        
        internal static string AC_FillPatternParam_AC_FillPatternParam_Represents_a_Fill_Pattern_of_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_FillPatternParam_AC_FillPatternParam_Represents_a_Fill_Pattern_of_your_current_ARCHIC" +
                        "AD_project_", resourceCulture);
            }
        }
        
        internal static string AC_FillPatternParam_HtmlHelp_Source_ARCHICAD_Fill_Pattern_Selector {
            get {
                return ResourceManager.GetString("AC_FillPatternParam_HtmlHelp_Source_ARCHICAD_Fill_Pattern_Selector", resourceCulture);
            }
        }
        
        internal static string AC_FillPatternParam_HtmlHelp_Source_By_using_the_Fill_Pattern_Selector_you_reference_a_pattern_loaded_into_the_Fill_Types_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_FillPatternParam_HtmlHelp_Source_By_using_the_Fill_Pattern_Selector_you_reference_a_" +
                        "pattern_loaded_into_the_Fill_Types_attribute_collection_of_your_current_ARCHICAD" +
                        "_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_curren" +
                        "t_ARCHICAD_project_", resourceCulture);
            }
        }
        
        internal static string AC_FillPatternParam_HtmlHelp_Source_Fill_Pattern_Selector_is_a_special_interface_object_that_provides_the_list_of_Fill_Pattern_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Fill_Patterns_is_ARCHICAD_ {
            get {
                return ResourceManager.GetString("AC_FillPatternParam_HtmlHelp_Source_Fill_Pattern_Selector_is_a_special_interface_object" +
                        "_that_provides_the_list_of_Fill_Pattern_attributes_available_in_your_current_ARC" +
                        "HICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_avai" +
                        "lable_Fill_Patterns_is_ARCHICAD_", resourceCulture);
            }
        }
        
        internal static string AC_Font_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_Font_PersistentParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_Font_PersistentParam_Filter_All {
            get {
                return ResourceManager.GetString("AC_Font_PersistentParam_Filter_All", resourceCulture);
            }
        }
        
        internal static string AC_Font_PersistentParam_Filter_ArchiCAD {
            get {
                return ResourceManager.GetString("AC_Font_PersistentParam_Filter_ArchiCAD", resourceCulture);
            }
        }
        
        internal static string AC_Font_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_Font_PersistentParam_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_Font_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Font_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_Font_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Font_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string AC_Font_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_Font_PersistentParam_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_Font_PersistentParam_Menu_GetSingle {
            get {
                return ResourceManager.GetString("AC_Font_PersistentParam_Menu_GetSingle", resourceCulture);
            }
        }
        
        internal static string AC_Font_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_Font_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_Font_PersistentParam_NickName {
            get {
                return ResourceManager.GetString("AC_Font_PersistentParam_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Font_Type_Description {
            get {
                return ResourceManager.GetString("AC_Font_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Font_Type_Name {
            get {
                return ResourceManager.GetString("AC_Font_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_FontName_ParamDescription {
            get {
                return ResourceManager.GetString("AC_FontName_ParamDescription", resourceCulture);
            }
        }
        
        internal static string AC_FontName_ParamHtml_Description {
            get {
                return ResourceManager.GetString("AC_FontName_ParamHtml_Description", resourceCulture);
            }
        }
        
        internal static string AC_FontName_ParamHtml_Remark {
            get {
                return ResourceManager.GetString("AC_FontName_ParamHtml_Remark", resourceCulture);
            }
        }
        
        internal static string AC_FontName_ParamHtml_Title {
            get {
                return ResourceManager.GetString("AC_FontName_ParamHtml_Title", resourceCulture);
            }
        }
        
        internal static string AC_FontName_ParamName {
            get {
                return ResourceManager.GetString("AC_FontName_ParamName", resourceCulture);
            }
        }
        
        internal static string AC_FontName_ParamNickName {
            get {
                return ResourceManager.GetString("AC_FontName_ParamNickName", resourceCulture);
            }
        }
        
        internal static string AC_GDL_Settings_Comp_ContextMenuSelectLibPart {
            get {
                return ResourceManager.GetString("AC_GDL_Settings_Comp_ContextMenuSelectLibPart", resourceCulture);
            }
        }
        
        internal static string AC_GDL_Settings_Comp_ContextMenuSelectProfile {
            get {
                return ResourceManager.GetString("AC_GDL_Settings_Comp_ContextMenuSelectProfile", resourceCulture);
            }
        }
        
        internal static string AC_GDL_Settings_Comp_InvalidLibPart {
            get {
                return ResourceManager.GetString("AC_GDL_Settings_Comp_InvalidLibPart", resourceCulture);
            }
        }
        
        internal static string AC_GDL_Settings_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_GDL_Settings_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_GDL_Settings_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_GDL_Settings_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_GDL_Settings_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_GDL_Settings_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_GDLSettingsComponent__Comp_OParams2_Description {
            get {
                return ResourceManager.GetString("AC_GDLSettingsComponent__Comp_OParams2_Description", resourceCulture);
            }
        }
        
        internal static string AC_GDLSettingsComponent_Missing_Library_Part {
            get {
                return ResourceManager.GetString("AC_GDLSettingsComponent_Missing_Library_Part", resourceCulture);
            }
        }
        
        internal static string AC_GDLSettingsComponent_RegisterLibPartParams_Unspecified_LibPart_param_type_ {
            get {
                return ResourceManager.GetString("AC_GDLSettingsComponent_RegisterLibPartParams_Unspecified_LibPart_param_type_", resourceCulture);
            }
        }
        
        internal static string AC_GDLSettingsGoo_TypeDescription_GDL_Settings {
            get {
                return ResourceManager.GetString("AC_GDLSettingsGoo_TypeDescription_GDL_Settings", resourceCulture);
            }
        }
        
        internal static string AC_GDLSubComponent_RegisterLibPartParams_Unspecified_LibPart_param_type_ {
            get {
                return ResourceManager.GetString("AC_GDLSubComponent_RegisterLibPartParams_Unspecified_LibPart_param_type_", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Base_Error_Curve1 {
            get {
                return ResourceManager.GetString("AC_Hatch_Base_Error_Curve1", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Base_Error_Curve2 {
            get {
                return ResourceManager.GetString("AC_Hatch_Base_Error_Curve2", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Base_Error_Curve3 {
            get {
                return ResourceManager.GetString("AC_Hatch_Base_Error_Curve3", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Comp_Html_Remark {
            get {
                return ResourceManager.GetString("AC_Hatch_Comp_Html_Remark", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Comp_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Comp_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Comp_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_PersistentParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_PersistentParam_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Hatch_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Hatch_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_Hatch_PersistentParam_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_PersistentParam_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_PersistentParam_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_PersistentParam_Set_Multiple {
            get {
                return ResourceManager.GetString("AC_Hatch_PersistentParam_Set_Multiple", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_PersistentParam_Set_One {
            get {
                return ResourceManager.GetString("AC_Hatch_PersistentParam_Set_One", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_ContextMenu {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_ContextMenu", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_ContextMenu_Cover {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_ContextMenu_Cover", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_ContextMenu_CoverFill {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_ContextMenu_CoverFill", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_ContextMenu_CutFill {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_ContextMenu_CutFill", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_ContextMenu_Drafting {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_ContextMenu_Drafting", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam5_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam5_Name", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam5_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam6_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam6_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam6_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam6_Name", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam6_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam6_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam7_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam7_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam7_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam7_Name", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam7_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam7_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam8_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam8_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam8_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam8_Name", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_IParam8_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_IParam8_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_Name", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_Cover_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cover_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam5_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam5_Name", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam5_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam6_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam6_Description", resourceCulture);
            }
        }
    }
}
