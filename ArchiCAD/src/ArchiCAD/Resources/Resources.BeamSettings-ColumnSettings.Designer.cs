namespace ArchiCAD.Resources {
    internal partial class Resources {
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam7_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam7_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam7_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam7_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam7_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam7_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam8_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam8_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam8_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam8_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam8_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam8_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_Error1 {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_Error2 {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_Error2", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam5_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam5_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam5_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_IParam6_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam6_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_IParam6_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam6_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_IParam6_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam6_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_IParam7_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam7_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_IParam7_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam7_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_IParam7_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam7_NickName", resourceCulture);
            }
        }

        internal static string AC_Beam_Settings_Comp_Rectangular_IParam8_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam8_NickName", resourceCulture);
            }
        }

        internal static string AC_Beam_Settings_Comp_Rectangular_IParam8_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam8_Description", resourceCulture);
            }
        }

        internal static string AC_Beam_Settings_Comp_Rectangular_IParam8_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_IParam8_Name", resourceCulture);
            }
        }

        internal static string AC_Beam_Settings_Comp_Rectangular_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Rectangular_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Rectangular_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_Error1 {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_IParam5_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_IParam5_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_IParam5_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_IParam6_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_IParam6_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_IParam6_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_IParam6_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_IParam6_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_IParam6_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Circular_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Circular_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_ContextMenu_Circular {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_ContextMenu_Circular", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_RenovationStatus_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_RenovationStatus_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_StructuralFunction_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_StructuralFunction_Description", resourceCulture);
            }
        }

        internal static string AC_Beam_Settings_Comp_TopEndCut {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_TopEndCut", resourceCulture);
            }
        }

        internal static string AC_Beam_Settings_Comp_BottomEndCut {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_BottomEndCut", resourceCulture);
            }
        }

        internal static string AC_Beam_Settings_Base_CutAngle_Error1 {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Base_CutAngle_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Structure {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Structure", resourceCulture);
            }
        }
        
        internal static string AC_Beam_ToString_Beam {
            get {
                return ResourceManager.GetString("AC_Beam_ToString_Beam", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Type_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Type_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_BeamSettings_IsValidWhyNot_Null_Element {
            get {
                return ResourceManager.GetString("AC_BeamSettings_IsValidWhyNot_Null_Element", resourceCulture);
            }
        }
        
        internal static string AC_BeamSettingsComponent_AC_BeamSettingsComponent_BeamSet {
            get {
                return ResourceManager.GetString("AC_BeamSettingsComponent_AC_BeamSettingsComponent_BeamSet", resourceCulture);
            }
        }
        
        internal static string AC_BeamSettingsComponent_AC_BeamSettingsComponent_Define_Settings_of_ARCHICAD_Beam {
            get {
                return ResourceManager.GetString("AC_BeamSettingsComponent_AC_BeamSettingsComponent_Define_Settings_of_ARCHICAD_Beam", resourceCulture);
            }
        }
        
        internal static string AC_BeamSettingsComponent_FullNamesChanged_S {
            get {
                return ResourceManager.GetString("AC_BeamSettingsComponent_FullNamesChanged_S", resourceCulture);
            }
        }
        
        internal static string AC_BeamSettingsParam_AC_BeamSettingsParam_Contains_a_collection_of_ARCHICAD_Beams {
            get {
                return ResourceManager.GetString("AC_BeamSettingsParam_AC_BeamSettingsParam_Contains_a_collection_of_ARCHICAD_Beams", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMat_Param_Description {
            get {
                return ResourceManager.GetString("AC_BuildingMat_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMat_Param_Html_Description {
            get {
                return ResourceManager.GetString("AC_BuildingMat_Param_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMat_Param_Html_Remark {
            get {
                return ResourceManager.GetString("AC_BuildingMat_Param_Html_Remark", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMat_Param_Html_Title {
            get {
                return ResourceManager.GetString("AC_BuildingMat_Param_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMat_Param_Name {
            get {
                return ResourceManager.GetString("AC_BuildingMat_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMat_Param_NickName {
            get {
                return ResourceManager.GetString("AC_BuildingMat_Param_NickName", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMat_Type_Name {
            get {
                return ResourceManager.GetString("AC_BuildingMat_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMat_Type_Description {
            get {
                return ResourceManager.GetString("AC_BuildingMat_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterial_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_BuildingMaterial_PersistentParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterial_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_BuildingMaterial_PersistentParam_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterial_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_BuildingMaterial_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterial_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_BuildingMaterial_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterial_PersistentParam_Html_Remark3 {
            get {
                return ResourceManager.GetString("AC_BuildingMaterial_PersistentParam_Html_Remark3", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterial_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_BuildingMaterial_PersistentParam_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterial_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_BuildingMaterial_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterial_PersistentParam_Nickname {
            get {
                return ResourceManager.GetString("AC_BuildingMaterial_PersistentParam_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterialParam_AC_BuildingMaterialParam_BuildMat {
            get {
                return ResourceManager.GetString("AC_BuildingMaterialParam_AC_BuildingMaterialParam_BuildMat", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterialParam_AC_BuildingMaterialParam_Represents_a_Building_Material_of_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_BuildingMaterialParam_AC_BuildingMaterialParam_Represents_a_Building_Material_of_your_current_ARCHICAD_project_", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterialParam_HtmlHelp_Source_ARCHICAD_Building_Material_Selector {
            get {
                return ResourceManager.GetString("AC_BuildingMaterialParam_HtmlHelp_Source_ARCHICAD_Building_Material_Selector", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterialParam_HtmlHelp_Source_Building_Material_Selector_is_a_special_interface_object_that_provides_a_list_of_Building_Material_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Building_Materials_in_ARCHICAD_ {
            get {
                return ResourceManager.GetString("AC_BuildingMaterialParam_HtmlHelp_Source_Building_Material_Selector_is_a_special_interface_object_that_provides_a_list_of_Building_Material_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Building_Materials_in_ARCHICAD_", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterialParam_HtmlHelp_Source_By_using_the_Building_Material_Selector_you_reference_a_material_loaded_into_the_Building_Material_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_BuildingMaterialParam_HtmlHelp_Source_By_using_the_Building_Material_Selector_you_reference_a_material_loaded_into_the_Building_Material_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_", resourceCulture);
            }
        }
        
        internal static string AC_Cancel_Button {
            get {
                return ResourceManager.GetString("AC_Cancel_Button", resourceCulture);
            }
        }
        
        internal static string AC_Column_Base_Height_Error1 {
            get {
                return ResourceManager.GetString("AC_Column_Base_Height_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Column_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Column_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Comp_Html_Remark {
            get {
                return ResourceManager.GetString("AC_Column_Comp_Html_Remark", resourceCulture);
            }
        }
        
        internal static string AC_Column_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Column_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Column_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Column_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Column_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Column_Comp_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Column_Comp_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Comp_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Column_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Column_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Column_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_Column_PersistentParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_Column_PersistentParam_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Column_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_Column_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Column_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string AC_Column_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_Column_PersistentParam_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_Column_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_Column_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_PersistentParam_NickName {
            get {
                return ResourceManager.GetString("AC_Column_PersistentParam_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_PersistentParam_Set_Multiple {
            get {
                return ResourceManager.GetString("AC_Column_PersistentParam_Set_Multiple", resourceCulture);
            }
        }
        
        internal static string AC_Column_PersistentParam_Set_One {
            get {
                return ResourceManager.GetString("AC_Column_PersistentParam_Set_One", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Base_AnchorPoint_Error1 {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Base_AnchorPoint_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Base_Depth_Error1 {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Base_Depth_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_TopEndCut {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_TopEndCut", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_BottomEndCut {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_BottomEndCut", resourceCulture);
            }
        }

        internal static string AC_Column_Settings_Base_CutAngle_Error1 {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Base_CutAngle_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_Error1 {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_BuildingMaterial_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_BuildingMaterial_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_BuildingMaterial_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_BuildingMaterial_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_BuildingMaterial_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_BuildingMaterial_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_Profile_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_Profile_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_Profile_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_Profile_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_Profile_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_Profile_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_Depth_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_Depth_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_Depth_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_Depth_NickName", resourceCulture);
            }
        }
    }
}
