namespace PelbeRen.Resources
{
    internal partial class Resources {

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string AC_ProfileColumn_SolveInstance_Invalid_Core_Dimension_1_value__The_value_of_input_parameter_Core_Dimension_1_is_incompatible_with_the_Column_profile__Clear_values_of_parameter_Core_Dimension_1_or_modify_values_of_parameter_Profile_ {
            get {
                return ResourceManager.GetString("AC_ProfileColumn_SolveInstance_Invalid_Core_Dimension_1_value__The_value_of_input_parameter_Core_Dimension_1_is_incompatible_with_the_Column_profile__Clear_values_of_parameter_Core_Dimension_1_or_modify_values_of_parameter_Profile_", resourceCulture);
            }
        }
        
        internal static string AC_ProfileColumn_SolveInstance_Invalid_Core_Dimension_2_value__It_must_be_positive_ {
            get {
                return ResourceManager.GetString("AC_ProfileColumn_SolveInstance_Invalid_Core_Dimension_2_value__It_must_be_positive_", resourceCulture);
            }
        }
        
        internal static string AC_ProfileColumn_SolveInstance_Invalid_Core_Dimension_2_value__The_value_of_input_parameter_Core_Dimension_2_is_incompatible_with_the_Column_profile__Clear_values_of_parameter_Core_Dimension_2_or_modify_values_of_parameter_Profile_ {
            get {
                return ResourceManager.GetString("AC_ProfileColumn_SolveInstance_Invalid_Core_Dimension_2_value__The_value_of_input_parameter_Core_Dimension_2_is_incompatible_with_the_Column_profile__Clear_values_of_parameter_Core_Dimension_2_or_modify_values_of_parameter_Profile_", resourceCulture);
            }
        }
        
        internal static string AC_ProfileColumn_SolveInstance_Invalid_Core_Dimension_2_value__Width_must_equal_or_be_larger_than_the_profile_s_width_ {
            get {
                return ResourceManager.GetString("AC_ProfileColumn_SolveInstance_Invalid_Core_Dimension_2_value__Width_must_equal_or_be_larger_than_the_profile_s_width_", resourceCulture);
            }
        }
        
        internal static string AC_ProfileColumn_SolveInstance_Invalid_Profile_value__The_selected_Profile_is_incompatible_with_ARCHICAD_Columns_ {
            get {
                return ResourceManager.GetString("AC_ProfileColumn_SolveInstance_Invalid_Profile_value__The_selected_Profile_is_incompatible_with_ARCHICAD_Columns_", resourceCulture);
            }
        }
        
        internal static string AC_ProfileParam_AC_ProfileParam_Represents_a_Profile_of_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_ProfileParam_AC_ProfileParam_Represents_a_Profile_of_your_current_ARCHICAD_project" +
                        "_", resourceCulture);
            }
        }
        
        internal static string AC_ProfileParam_HtmlHelp_Source_ARCHICAD_Profile_Selector {
            get {
                return ResourceManager.GetString("AC_ProfileParam_HtmlHelp_Source_ARCHICAD_Profile_Selector", resourceCulture);
            }
        }
        
        internal static string AC_ProfileParam_HtmlHelp_Source_By_using_the_Profile_Selector_you_reference_a_profile_loaded_into_the_Profile_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_ProfileParam_HtmlHelp_Source_By_using_the_Profile_Selector_you_reference_a_profil" +
                        "e_loaded_into_the_Profile_attribute_collection_of_your_current_ARCHICAD_project" +
                        "__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHI" +
                        "CAD_project_", resourceCulture);
            }
        }
        
        internal static string AC_ProfileParam_HtmlHelp_Source_Profile_Selector_is_a_special_interface_object_that_provides_a_list_of_Profile_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Profiles_in_ARCHICAD_ {
            get {
                return ResourceManager.GetString("AC_ProfileParam_HtmlHelp_Source_Profile_Selector_is_a_special_interface_object_that_" +
                        "provides_a_list_of_Profile_attributes_available_in_your_current_ARCHICAD_projec" +
                        "t__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Profi" +
                        "les_in_ARCHICAD_", resourceCulture);
            }
        }
        
        internal static string AC_ProfilePersistentParam_AC_ProfilePersistentParam_Contains_a_collection_of_ARCHICAD_Profile_attributes_ {
            get {
                return ResourceManager.GetString("AC_ProfilePersistentParam_AC_ProfilePersistentParam_Contains_a_collection_of_ARCHICAD" +
                        "_Profile_attributes_", resourceCulture);
            }
        }
        
        internal static string AC_ProfilePersistentParam_HtmlHelp_Source_ARCHICAD_Profile_data_can_be_provided_by_the_ARCHICAD_Profile_Selector_node_ {
            get {
                return ResourceManager.GetString("AC_ProfilePersistentParam_HtmlHelp_Source_ARCHICAD_Profile_data_can_be_provided_by_th" +
                        "e_ARCHICAD_Profile_Selector_node_", resourceCulture);
            }
        }
        
        internal static string AC_ProfilePersistentParam_HtmlHelp_Source_ARCHICAD_Profile_data_references_a_Profile_loaded_into_the_Profile_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_ProfilePersistentParam_HtmlHelp_Source_ARCHICAD_Profile_data_references_a_Profile" +
                        "_loaded_into_the_Profile_attribute_collection_of_your_current_ARCHICAD_project_" +
                        "_As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICA" +
                        "D_project_", resourceCulture);
            }
        }
        
        internal static string AC_ProfilePersistentParam_HtmlHelp_Source_ARCHICAD_Profile_parameter {
            get {
                return ResourceManager.GetString("AC_ProfilePersistentParam_HtmlHelp_Source_ARCHICAD_Profile_parameter", resourceCulture);
            }
        }
        
        internal static string AC_ProfilePersistentParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_ {
            get {
                return ResourceManager.GetString("AC_ProfilePersistentParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_pa" +
                        "rameter_will_contain_an_error_message_for_each_failed_conversion_", resourceCulture);
            }
        }
        
        internal static string AC_ProfilePersistentParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Profile_attributes_ {
            get {
                return ResourceManager.GetString("AC_ProfilePersistentParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Profile" +
                        "_attributes_", resourceCulture);
            }
        }
        
        internal static string AC_ProfileSelector_Error_Invalid_Profile {
            get {
                return ResourceManager.GetString("AC_ProfileSelector_Error_Invalid_Profile", resourceCulture);
            }
        }
        
        internal static string AC_ProfileWall_AC_ProfileWall_Profile_of_ARCHICAD_Wall {
            get {
                return ResourceManager.GetString("AC_ProfileWall_AC_ProfileWall_Profile_of_ARCHICAD_Wall", resourceCulture);
            }
        }
        
        internal static string AC_ProfileWall_Description_Define_Settings_of_ARCHICAD_Profile_Wall {
            get {
                return ResourceManager.GetString("AC_ProfileWall_Description_Define_Settings_of_ARCHICAD_Profile_Wall", resourceCulture);
            }
        }
        
        internal static string AC_ProfileWall_Name_Wall_Settings_Profile {
            get {
                return ResourceManager.GetString("AC_ProfileWall_Name_Wall_Settings_Profile", resourceCulture);
            }
        }
        
        internal static string AC_ProfileWall_NickName_WallSetP {
            get {
                return ResourceManager.GetString("AC_ProfileWall_NickName_WallSetP", resourceCulture);
            }
        }
        
        internal static string AC_ProfileWall_SolveInstance_Invalid_Height_value__Height_must_equal_or_be_larger_than_the_profile_s_height_ {
            get {
                return ResourceManager.GetString("AC_ProfileWall_SolveInstance_Invalid_Height_value__Height_must_equal_or_be_larger_th" +
                        "an_the_profile_s_height_", resourceCulture);
            }
        }
        
        internal static string AC_ProfileWall_SolveInstance_Invalid_Height_value__The_value_of_input_parameter_Height_is_incompatible_with_the_Wall_profile__Clear_values_of_parameter_Height_or_modify_values_of_parameter_Profile_ {
            get {
                return ResourceManager.GetString("AC_ProfileWall_SolveInstance_Invalid_Height_value__The_value_of_input_parameter_Heig" +
                        "ht_is_incompatible_with_the_Wall_profile__Clear_values_of_parameter_Height_or_m" +
                        "odify_values_of_parameter_Profile_", resourceCulture);
            }
        }
        
        internal static string AC_ProfileWall_SolveInstance_Invalid_Profile_value__The_selected_Profile_is_incompatible_with_ARCHICAD_Walls_ {
            get {
                return ResourceManager.GetString("AC_ProfileWall_SolveInstance_Invalid_Profile_value__The_selected_Profile_is_incompati" +
                        "ble_with_ARCHICAD_Walls_", resourceCulture);
            }
        }
        
        internal static string AC_ProfileWall_SolveInstance_Invalid_Thickness_value__Height_must_equal_or_be_larger_than_the_profile_s_thickness_ {
            get {
                return ResourceManager.GetString("AC_ProfileWall_SolveInstance_Invalid_Thickness_value__Height_must_equal_or_be_larger" +
                        "_than_the_profile_s_thickness_", resourceCulture);
            }
        }
        
        internal static string AC_ProfileWall_SolveInstance_Invalid_Thickness_value__The_value_of_input_parameter_Thickness_is_incompatible_with_the_Wall_profile__Clear_values_of_parameter_Thickness_or_modify_values_of_parameter_Profile_ {
            get {
                return ResourceManager.GetString("AC_ProfileWall_SolveInstance_Invalid_Thickness_value__The_value_of_input_parameter_T" +
                        "hickness_is_incompatible_with_the_Wall_profile__Clear_values_of_parameter_Thick" +
                        "ness_or_modify_values_of_parameter_Profile_", resourceCulture);
            }
        }
        
        internal static string AC_PropertySettingsComponent_AppendAdditionalComponentMenuItems_Select_ARCHICAD_Properties {
            get {
                return ResourceManager.GetString("AC_PropertySettingsComponent_AppendAdditionalComponentMenuItems_Select_ARCHICAD_Proper" +
                        "ties", resourceCulture);
            }
        }
        
        internal static string AC_PropertySettingsComponent_Warning_Add_Input {
            get {
                return ResourceManager.GetString("AC_PropertySettingsComponent_Warning_Add_Input", resourceCulture);
            }
        }
        
        internal static string AC_PropertySettingsComponent_Warning_ConnectionBreaker {
            get {
                return ResourceManager.GetString("AC_PropertySettingsComponent_Warning_ConnectionBreaker", resourceCulture);
            }
        }
        
        internal static string AC_PropertySettingsComponent_Param_Tooltip {
            get {
                return ResourceManager.GetString("AC_PropertySettingsComponent_Param_Tooltip", resourceCulture);
            }
        }
        
        internal static string AC_PropertySelector_ElementClassificationLabel {
            get {
                return ResourceManager.GetString("AC_PropertySelector_ElementClassificationLabel", resourceCulture);
            }
        }
        
        internal static string AC_PropertySelector_SearchPropertyLabel {
            get {
                return ResourceManager.GetString("AC_PropertySelector_SearchPropertyLabel", resourceCulture);
            }
        }
        
        internal static string AC_PropertySelector {
            get {
                return ResourceManager.GetString("AC_PropertySelector", resourceCulture);
            }
        }
        
        internal static string AC_PropertySelector_ListView_Column_Name {
            get {
                return ResourceManager.GetString("AC_PropertySelector_ListView_Column_Name", resourceCulture);
            }
        }
        
        internal static string AC_PropertySelector_ListView_Column_Type {
            get {
                return ResourceManager.GetString("AC_PropertySelector_ListView_Column_Type", resourceCulture);
            }
        }
        
        internal static string AC_PropertySelector_PropertyType_Tags_List {
            get {
                return ResourceManager.GetString("AC_PropertySelector_PropertyType_Tags_List", resourceCulture);
            }
        }
        
        internal static string AC_PropertySelector_PropertyType_Option_Set {
            get {
                return ResourceManager.GetString("AC_PropertySelector_PropertyType_Option_Set", resourceCulture);
            }
        }
        
        internal static string AC_PropertySelector_PropertyType_Option_Set_Single {
            get {
                return ResourceManager.GetString("AC_PropertySelector_PropertyType_Option_Set_Single", resourceCulture);
            }
        }
        
        internal static string AC_PropertySelector_PropertyType_Option_Set_Multiple {
            get {
                return ResourceManager.GetString("AC_PropertySelector_PropertyType_Option_Set_Multiple", resourceCulture);
            }
        }
        
        internal static string AC_PropertySelector_PropertyType_Integer {
            get {
                return ResourceManager.GetString("AC_PropertySelector_PropertyType_Integer", resourceCulture);
            }
        }
        
        internal static string AC_PropertySelector_PropertyType_Number {
            get {
                return ResourceManager.GetString("AC_PropertySelector_PropertyType_Number", resourceCulture);
            }
        }
        
        internal static string AC_PropertySelector_PropertyType_True_False {
            get {
                return ResourceManager.GetString("AC_PropertySelector_PropertyType_True_False", resourceCulture);
            }
        }
        
        internal static string AC_PropertySelector_PropertyType_General {
            get {
                return ResourceManager.GetString("AC_PropertySelector_PropertyType_General", resourceCulture);
            }
        }
        
        internal static string AC_PropertySettingsParamType_Name {
            get {
                return ResourceManager.GetString("AC_PropertySettingsParamType_Name", resourceCulture);
            }
        }
        
        internal static string AC_PropertySettingsParamType_Description {
            get {
                return ResourceManager.GetString("AC_PropertySettingsParamType_Description", resourceCulture);
            }
        }
        
        internal static string AC_PropertySettingsComponent_EmptyCategory_Name {
            get {
                return ResourceManager.GetString("AC_PropertySettingsComponent_EmptyCategory_Name", resourceCulture);
            }
        }
        
        internal static string AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value {
            get {
                return ResourceManager.GetString("AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value", resourceCulture);
            }
        }
        
        internal static string AC_PropertySettingsComponent_Error_Invalid_Position_Value {
            get {
                return ResourceManager.GetString("AC_PropertySettingsComponent_Error_Invalid_Position_Value", resourceCulture);
            }
        }
        
        internal static string AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value {
            get {
                return ResourceManager.GetString("AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value", resourceCulture);
            }
        }
        
        internal static string AC_PropertySettingsComponent_Error_Invalid_Property_Value {
            get {
                return ResourceManager.GetString("AC_PropertySettingsComponent_Error_Invalid_Property_Value", resourceCulture);
            }
        }
        
        internal static string AC_RectangularBeam_AC_RectangularBeam_AO {
            get {
                return ResourceManager.GetString("AC_RectangularBeam_AC_RectangularBeam_AO", resourceCulture);
            }
        }
        
        internal static string AC_RectangularBeam_AC_RectangularBeam_Axis_Offset {
            get {
                return ResourceManager.GetString("AC_RectangularBeam_AC_RectangularBeam_Axis_Offset", resourceCulture);
            }
        }
        
        internal static string AC_RectangularBeam_AC_RectangularBeam_BM {
            get {
                return ResourceManager.GetString("AC_RectangularBeam_AC_RectangularBeam_BM", resourceCulture);
            }
        }
        
        internal static string AC_RectangularBeam_AC_RectangularBeam_Building_Material {
            get {
                return ResourceManager.GetString("AC_RectangularBeam_AC_RectangularBeam_Building_Material", resourceCulture);
            }
        }
        
        internal static string AC_RectangularBeam_AC_RectangularBeam_Building_Material_of_ARCHICAD_Beam {
            get {
                return ResourceManager.GetString("AC_RectangularBeam_AC_RectangularBeam_Building_Material_of_ARCHICAD_Beam", resourceCulture);
            }
        }
        
        internal static string AC_RectangularBeam_AC_RectangularBeam_H {
            get {
                return ResourceManager.GetString("AC_RectangularBeam_AC_RectangularBeam_H", resourceCulture);
            }
        }
        
        internal static string AC_RectangularBeam_AC_RectangularBeam_Height {
            get {
                return ResourceManager.GetString("AC_RectangularBeam_AC_RectangularBeam_Height", resourceCulture);
            }
        }
        
        internal static string AC_RectangularBeam_AC_RectangularBeam_Layer {
            get {
                return ResourceManager.GetString("AC_RectangularBeam_AC_RectangularBeam_Layer", resourceCulture);
            }
        }
        
        internal static string AC_RectangularBeam_AC_RectangularBeam_Ly {
            get {
                return ResourceManager.GetString("AC_RectangularBeam_AC_RectangularBeam_Ly", resourceCulture);
            }
        }
        
        internal static string AC_RectangularBeam_AC_RectangularBeam_Profile_Height_of_ARCHICAD_Beam {
            get {
                return ResourceManager.GetString("AC_RectangularBeam_AC_RectangularBeam_Profile_Height_of_ARCHICAD_Beam", resourceCulture);
            }
        }
        
        internal static string AC_RectangularBeam_AC_RectangularBeam_Profile_Width_of_ARCHICAD_Beam {
            get {
                return ResourceManager.GetString("AC_RectangularBeam_AC_RectangularBeam_Profile_Width_of_ARCHICAD_Beam", resourceCulture);
            }
        }
        
        internal static string AC_RectangularBeam_AC_RectangularBeam_Reference_Axis_Offset_of_ARCHICAD_Beam {
            get {
                return ResourceManager.GetString("AC_RectangularBeam_AC_RectangularBeam_Reference_Axis_Offset_of_ARCHICAD_Beam", resourceCulture);
            }
        }
        
        internal static string AC_RectangularBeam_AC_RectangularBeam_The_resulting_ARCHICAD_element_will_be_generated_onto_this_Layer {
            get {
                return ResourceManager.GetString("AC_RectangularBeam_AC_RectangularBeam_The_resulting_ARCHICAD_element_will_be_generated" +
                        "_onto_this_Layer", resourceCulture);
            }
        }
        
        internal static string AC_RectangularBeam_AC_RectangularBeam_W {
            get {
                return ResourceManager.GetString("AC_RectangularBeam_AC_RectangularBeam_W", resourceCulture);
            }
        }
        
        internal static string AC_RectangularBeam_AC_RectangularBeam_Width {
            get {
                return ResourceManager.GetString("AC_RectangularBeam_AC_RectangularBeam_Width", resourceCulture);
            }
        }
        
        internal static string AC_RectangularBeam_Description_Define_Settings_of_ARCHICAD_Rectangular_Beam {
            get {
                return ResourceManager.GetString("AC_RectangularBeam_Description_Define_Settings_of_ARCHICAD_Rectangular_Beam", resourceCulture);
            }
        }
        
        internal static string AC_RectangularBeam_Name_Beam_Settings_Rectangular {
            get {
                return ResourceManager.GetString("AC_RectangularBeam_Name_Beam_Settings_Rectangular", resourceCulture);
            }
        }
        
        internal static string AC_RectangularBeam_NickName_BeamSetR {
            get {
                return ResourceManager.GetString("AC_RectangularBeam_NickName_BeamSetR", resourceCulture);
            }
        }
        
        internal static string AC_RectangularBeam_SolveInstance_Invalid_Height_value__It_must_be_positive_ {
            get {
                return ResourceManager.GetString("AC_RectangularBeam_SolveInstance_Invalid_Height_value__It_must_be_positive_", resourceCulture);
            }
        }
        
        internal static string AC_RectangularBeam_SolveInstance_Invalid_Width_value__It_must_be_positive_ {
            get {
                return ResourceManager.GetString("AC_RectangularBeam_SolveInstance_Invalid_Width_value__It_must_be_positive_", resourceCulture);
            }
        }
        
        internal static string AC_RectangularBeam_SolveInstance_Selected_Layer_is_currently_hidden_in_ARCHICAD_ {
            get {
                return ResourceManager.GetString("AC_RectangularBeam_SolveInstance_Selected_Layer_is_currently_hidden_in_ARCHICAD_", resourceCulture);
            }
        }
        
        internal static string AC_RectangularBeam_SolveInstance_Selected_Layer_is_currently_locked_in_ARCHICAD_ {
            get {
                return ResourceManager.GetString("AC_RectangularBeam_SolveInstance_Selected_Layer_is_currently_locked_in_ARCHICAD_", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_A {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_A", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_Anchor_Position {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_Anchor_Position", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_Anchor_Position_of_ARCHICAD_Column {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_Anchor_Position_of_ARCHICAD_Column", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_BM {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_BM", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_Building_Material {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_Building_Material", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_Building_Material_of_ARCHICAD_Column {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_Building_Material_of_ARCHICAD_Column", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_Building_Material_of_Column_Veneer {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_Building_Material_of_Column_Veneer", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_Core_Dimension_1 {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_Core_Dimension_1", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_Core_Dimension_1_of_ARCHICAD_Column {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_Core_Dimension_1_of_ARCHICAD_Column", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_Core_Dimension_2 {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_Core_Dimension_2", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_Core_Dimension_2_or_Diameter_of_ARCHICAD_Column {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_Core_Dimension_2_or_Diameter_of_ARCHICAD_Col" +
                        "umn", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_D1 {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_D1", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_D2 {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_D2", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_Layer {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_Layer", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_Ly {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_Ly", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_RA {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_RA", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_Rotation_Angle {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_Rotation_Angle", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_Rotation_Angle_about_Axis_of_ARCHICAD_Column {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_Rotation_Angle_about_Axis_of_ARCHICAD_Colu" +
                        "mn", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_The_resulting_ARCHICAD_element_will_be_generated_onto_this_Layer {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_The_resulting_ARCHICAD_element_will_be_gene" +
                        "rated_onto_this_Layer", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_V {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_V", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_Veneer_Material {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_Veneer_Material", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_Veneer_Thickness {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_Veneer_Thickness", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_Veneer_Thickness_of_ARCHICAD_Column {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_Veneer_Thickness_of_ARCHICAD_Column", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_AC_RectangularColumn_VM {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_VM", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_Description_Define_Settings_of_ARCHICAD_Rectangular_Column {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_Description_Define_Settings_of_ARCHICAD_Rectangular_Column", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_Name_Column_Settings_Rectangular {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_Name_Column_Settings_Rectangular", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_NickName_ColumnSetR {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_NickName_ColumnSetR", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_SolveInstance_Invalid_Anchor_Point_value__It_must_be_in_range__0_8__ {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_SolveInstance_Invalid_Anchor_Point_value__It_must_be_in_range__0_8" +
                        "__", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_SolveInstance_Invalid_Core_Dimension_1_value__Must_be_positive_ {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_SolveInstance_Invalid_Core_Dimension_1_value__Must_be_positive_", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_SolveInstance_Invalid_Core_Dimension_2_value__Must_be_positive_ {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_SolveInstance_Invalid_Core_Dimension_2_value__Must_be_positive_", resourceCulture);
            }
        }
        
        internal static string AC_RectangularColumn_SolveInstance_Invalid_Veneer_Thickness_value__It_must_be_positive_ {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_SolveInstance_Invalid_Veneer_Thickness_value__It_must_be_positive" +
                        "_", resourceCulture);
            }
        }
        
        internal static string AC_Reshape {
            get {
                return ResourceManager.GetString("AC_Reshape", resourceCulture);
            }
        }
        
        internal static string AC_RevolvedShell_ToString_Revolved_Shell {
            get {
                return ResourceManager.GetString("AC_RevolvedShell_ToString_Revolved_Shell", resourceCulture);
            }
        }
        
        internal static string AC_RevolvedShellComponent_AC_RevolvedShellComponent_Create_an_ARCHICAD_Revolved_Shell_defined_by_the_revolution_profile_and_axis_ {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_AC_RevolvedShellComponent_Create_an_ARCHICAD_Revolved_Shell" +
                        "_defined_by_the_revolution_profile_and_axis_", resourceCulture);
            }
        }
        
        internal static string AC_RevolvedShellComponent_AC_RevolvedShellComponent_Shell_Revolved {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_AC_RevolvedShellComponent_Shell_Revolved", resourceCulture);
            }
        }
        
        internal static string AC_RevolvedShellComponent_AC_RevolvedShellComponent_ShellRv {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_AC_RevolvedShellComponent_ShellRv", resourceCulture);
            }
        }
        
        internal static string AC_RevolvedShellComponent_IsValidArc_Invalid_Axis_Value__Axis_must_not_intersect_the_Profile_Curve {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_IsValidArc_Invalid_Axis_Value__Axis_must_not_intersect_the_P" +
                        "rofile_Curve", resourceCulture);
            }
        }
        
        internal static string AC_RevolvedShellComponent_IsValidLine_Invalid_Axis_value__Axis_must_not_intersect_the_Profile_Curve {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_IsValidLine_Invalid_Axis_value__Axis_must_not_intersect_the_" +
                        "Profile_Curve", resourceCulture);
            }
        }
        
        internal static string AC_RevolvedShellComponent_RegisterInputParams_A {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_RegisterInputParams_A", resourceCulture);
            }
        }

        internal static string AC_RevolvedShellComponent_RegisterInputParams_Axis_of_ARCHICAD_Revolved_Shell_ {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_RegisterInputParams_Axis_of_ARCHICAD_Revolved_Shell_", resourceCulture);
            }
        }

        internal static string AC_RevolvedShellComponent_RegisterInputParams_C {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_RegisterInputParams_C", resourceCulture);
            }
        }

        internal static string AC_RevolvedShellComponent_RegisterInputParams_Profile_Curve {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_RegisterInputParams_Profile_Curve", resourceCulture);
            }
        }
    }
}
