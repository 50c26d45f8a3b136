namespace ArchiCAD.Resources {
    internal partial class Resources {
        internal static string AC_PlaneRoofPersistentGeometryParam_AC_PlaneRoofPersistentGeometryParam_Roof {
            get {
                return ResourceManager.GetString("AC_PlaneRoofPersistentGeometryParam_AC_PlaneRoofPersistentGeometryParam_Roof", resourceCulture);
            }
        }
        internal static string AC_PlaneRoofSettings_ToString_PlaneRoof_Settings {
            get {
                return ResourceManager.GetString("AC_PlaneRoofSettings_ToString_PlaneRoof_Settings", resourceCulture);
            }
        }
        internal static string AC_PlaneRoofSettingsParam_AC_PlaneRoofSettingsParam_Contains_a_collection_of_ARCHICAD_PlaneRoof_Settings_ {
            get {
                return ResourceManager.GetString("AC_PlaneRoofSettingsParam_AC_PlaneRoofSettingsParam_Contains_a_collection_of_ARCHICAD_PlaneRoof_Settings_", resourceCulture);
            }
        }
        internal static string AC_PlaneRoofSettingsParam_AC_PlaneRoofSettingsParam_PlaneRoofSettings {
            get {
                return ResourceManager.GetString("AC_PlaneRoofSettingsParam_AC_PlaneRoofSettingsParam_PlaneRoofSettings", resourceCulture);
            }
        }
        internal static string AC_Polyline_Base_Curve_Error1 {
            get {
                return ResourceManager.GetString("AC_Polyline_Base_Curve_Error1", resourceCulture);
            }
        }
        internal static string AC_Polyline_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Polyline_Comp_Description", resourceCulture);
            }
        }
        internal static string AC_Polyline_Comp_Html_Remark {
            get {
                return ResourceManager.GetString("AC_Polyline_Comp_Html_Remark", resourceCulture);
            }
        }
        internal static string AC_Polyline_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Polyline_Comp_IParam1_Description", resourceCulture);
            }
        }
        internal static string AC_Polyline_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Polyline_Comp_IParam1_Name", resourceCulture);
            }
        }
        internal static string AC_Polyline_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Polyline_Comp_IParam1_NickName", resourceCulture);
            }
        }
        internal static string AC_Polyline_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Polyline_Comp_IParam2_Description", resourceCulture);
            }
        }
        internal static string AC_Polyline_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Polyline_Comp_IParam2_Name", resourceCulture);
            }
        }
        internal static string AC_Polyline_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Polyline_Comp_IParam2_NickName", resourceCulture);
            }
        }
        internal static string AC_Polyline_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Polyline_Comp_IParam3_Description", resourceCulture);
            }
        }
        internal static string AC_Polyline_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Polyline_Comp_IParam3_Name", resourceCulture);
            }
        }
        internal static string AC_Polyline_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Polyline_Comp_IParam3_NickName", resourceCulture);
            }
        }
        internal static string AC_Polyline_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Polyline_Comp_Name", resourceCulture);
            }
        }
        internal static string AC_Polyline_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Polyline_Comp_NickName", resourceCulture);
            }
        }
        internal static string AC_Polyline_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Polyline_Comp_OParam1_Description", resourceCulture);
            }
        }
        internal static string AC_Polyline_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Polyline_Comp_OParam1_Name", resourceCulture);
            }
        }
        internal static string AC_Polyline_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Polyline_Comp_OParam1_NickName", resourceCulture);
            }
        }
        internal static string AC_Polyline_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_Polyline_PersistentParam_Description", resourceCulture);
            }
        }
        internal static string AC_Polyline_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_Polyline_PersistentParam_Html_Description", resourceCulture);
            }
        }
        internal static string AC_Polyline_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Polyline_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        internal static string AC_Polyline_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Polyline_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        internal static string AC_Polyline_PersistentParam_Html_Remark3 {
            get {
                return ResourceManager.GetString("AC_Polyline_PersistentParam_Html_Remark3", resourceCulture);
            }
        }
        internal static string AC_Polyline_PersistentParam_Html_Remark4 {
            get {
                return ResourceManager.GetString("AC_Polyline_PersistentParam_Html_Remark4", resourceCulture);
            }
        }
        internal static string AC_Polyline_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_Polyline_PersistentParam_Html_Title", resourceCulture);
            }
        }
        internal static string AC_Polyline_PersistentParam_Menu_GetMultiple {
            get {
                return ResourceManager.GetString("AC_Polyline_PersistentParam_Menu_GetMultiple", resourceCulture);
            }
        }
        internal static string AC_Polyline_PersistentParam_Menu_GetSingle {
            get {
                return ResourceManager.GetString("AC_Polyline_PersistentParam_Menu_GetSingle", resourceCulture);
            }
        }
        internal static string AC_Polyline_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_Polyline_PersistentParam_Name", resourceCulture);
            }
        }
        internal static string AC_Polyline_PersistentParam_NickName {
            get {
                return ResourceManager.GetString("AC_Polyline_PersistentParam_NickName", resourceCulture);
            }
        }
        internal static string AC_Polyline_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Polyline_Settings_Comp_Description", resourceCulture);
            }
        }
        internal static string AC_Polyline_Settings_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Polyline_Settings_Comp_IParam1_Description", resourceCulture);
            }
        }
        internal static string AC_Polyline_Settings_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Polyline_Settings_Comp_IParam1_Name", resourceCulture);
            }
        }
        internal static string AC_Polyline_Settings_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Polyline_Settings_Comp_IParam1_NickName", resourceCulture);
            }
        }
        internal static string AC_Polyline_Settings_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Polyline_Settings_Comp_IParam2_Description", resourceCulture);
            }
        }
        internal static string AC_Polyline_Settings_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Polyline_Settings_Comp_IParam2_Name", resourceCulture);
            }
        }
        internal static string AC_Polyline_Settings_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Polyline_Settings_Comp_IParam2_NickName", resourceCulture);
            }
        }
        internal static string AC_Polyline_Settings_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Polyline_Settings_Comp_IParam3_Description", resourceCulture);
            }
        }
        internal static string AC_Polyline_Settings_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Polyline_Settings_Comp_IParam3_Name", resourceCulture);
            }
        }
        internal static string AC_Polyline_Settings_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Polyline_Settings_Comp_IParam3_NickName", resourceCulture);
            }
        }
        internal static string AC_Polyline_Settings_Comp_LineCategory_Description {
            get {
                return ResourceManager.GetString("AC_Polyline_Settings_Comp_LineCategory_Description", resourceCulture);
            }
        }
        internal static string AC_Polyline_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Polyline_Settings_Comp_Name", resourceCulture);
            }
        }
        internal static string AC_Polyline_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Polyline_Settings_Comp_NickName", resourceCulture);
            }
        }
        internal static string AC_Polyline_Settings_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Polyline_Settings_Comp_OParam1_Description", resourceCulture);
            }
        }
        internal static string AC_Polyline_Settings_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Polyline_Settings_Comp_OParam1_Name", resourceCulture);
            }
        }
        internal static string AC_Polyline_Settings_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Polyline_Settings_Comp_OParam1_NickName", resourceCulture);
            }
        }
        internal static string AC_Polyline_Settings_Comp_RenovationStatus_Description {
            get {
                return ResourceManager.GetString("AC_Polyline_Settings_Comp_RenovationStatus_Description", resourceCulture);
            }
        }
        internal static string AC_Polyline_ToString__2D_Curve {
            get {
                return ResourceManager.GetString("AC_Polyline_ToString__2D_Curve", resourceCulture);
            }
        }
        internal static string AC_Polyline_Type_Description {
            get {
                return ResourceManager.GetString("AC_Polyline_Type_Description", resourceCulture);
            }
        }
        internal static string AC_Polyline_Type_Name {
            get {
                return ResourceManager.GetString("AC_Polyline_Type_Name", resourceCulture);
            }
        }
        internal static string AC_Polyline_TypeDescription_Contains_a_collection_of_plane_ARCHICAD_curves {
            get {
                return ResourceManager.GetString("AC_Polyline_TypeDescription_Contains_a_collection_of_plane_ARCHICAD_curves", resourceCulture);
            }
        }
        internal static string AC_PolylineCurve_Base_Curve_Error1 {
            get {
                return ResourceManager.GetString("AC_PolylineCurve_Base_Curve_Error1", resourceCulture);
            }
        }
        internal static string AC_PolylineCurve_Base_Curve_Error2 {
            get {
                return ResourceManager.GetString("AC_PolylineCurve_Base_Curve_Error2", resourceCulture);
            }
        }
        internal static string AC_PolylineSettingsParam_AC_PolylineSettingsParam_Resulting_ARCHICAD_Polyline_Settings_ {
            get {
                return ResourceManager.GetString("AC_PolylineSettingsParam_AC_PolylineSettingsParam_Resulting_ARCHICAD_Polyline_Settings_", resourceCulture);
            }
        }
        internal static string AC_Preview_Selector_Menu {
            get {
                return ResourceManager.GetString("AC_Preview_Selector_Menu", resourceCulture);
            }
        }
        internal static string AC_Preview_Selector_Menu_ToolTip {
            get {
                return ResourceManager.GetString("AC_Preview_Selector_Menu_ToolTip", resourceCulture);
            }
        }
        internal static string AC_Preview_Type_Description {
            get {
                return ResourceManager.GetString("AC_Preview_Type_Description", resourceCulture);
            }
        }
        internal static string AC_Preview_Type_Name {
            get {
                return ResourceManager.GetString("AC_Preview_Type_Name", resourceCulture);
            }
        }
        internal static string AC_Profile {
            get {
                return ResourceManager.GetString("AC_Profile", resourceCulture);
            }
        }
        internal static string AC_Profile_P {
            get {
                return ResourceManager.GetString("AC_Profile_P", resourceCulture);
            }
        }
        internal static string AC_Profile_Param_Description {
            get {
                return ResourceManager.GetString("AC_Profile_Param_Description", resourceCulture);
            }
        }
        internal static string AC_Profile_Param_Name {
            get {
                return ResourceManager.GetString("AC_Profile_Param_Name", resourceCulture);
            }
        }
        internal static string AC_Profile_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Profile_Param_Nickname", resourceCulture);
            }
        }
        internal static string AC_Profile_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_Profile_PersistentParam_Description", resourceCulture);
            }
        }
        internal static string AC_Profile_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_Profile_PersistentParam_Html_Description", resourceCulture);
            }
        }
        internal static string AC_Profile_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Profile_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        internal static string AC_Profile_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Profile_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        internal static string AC_Profile_PersistentParam_Html_Remark3 {
            get {
                return ResourceManager.GetString("AC_Profile_PersistentParam_Html_Remark3", resourceCulture);
            }
        }
        internal static string AC_Profile_PersistentParam_Html_Remark4 {
            get {
                return ResourceManager.GetString("AC_Profile_PersistentParam_Html_Remark4", resourceCulture);
            }
        }
        internal static string AC_Profile_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_Profile_PersistentParam_Html_Title", resourceCulture);
            }
        }
        internal static string AC_Profile_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_Profile_PersistentParam_Name", resourceCulture);
            }
        }
        internal static string AC_Profile_PersistentParam_Nickname {
            get {
                return ResourceManager.GetString("AC_Profile_PersistentParam_Nickname", resourceCulture);
            }
        }
        internal static string AC_Profile_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Profile_Settings_Comp_Description", resourceCulture);
            }
        }
        internal static string AC_Profile_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Profile_Settings_Comp_Name", resourceCulture);
            }
        }
        internal static string AC_Profile_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Profile_Settings_Comp_NickName", resourceCulture);
            }
        }
        internal static string AC_Profile_Settings_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Profile_Settings_Comp_OParam1_Description", resourceCulture);
            }
        }
        internal static string AC_Profile_Settings_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Profile_Settings_Comp_OParam1_Name", resourceCulture);
            }
        }
        internal static string AC_Profile_Settings_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Profile_Settings_Comp_OParam1_NickName", resourceCulture);
            }
        }
        internal static string AC_Profile_Type_Description {
            get {
                return ResourceManager.GetString("AC_Profile_Type_Description", resourceCulture);
            }
        }
        internal static string AC_Profile_Type_Name {
            get {
                return ResourceManager.GetString("AC_Profile_Type_Name", resourceCulture);
            }
        }
        internal static string AC_ProfileColumn_AC_ProfileColumn_Profile_of_ARCHICAD_Column {
            get {
                return ResourceManager.GetString("AC_ProfileColumn_AC_ProfileColumn_Profile_of_ARCHICAD_Column", resourceCulture);
            }
        }
        internal static string AC_ProfileParam_HtmlHelp_Source_ARCHICAD_Profile_Selector {
            get {
                return ResourceManager.GetString("AC_ProfileParam_HtmlHelp_Source_ARCHICAD_Profile_Selector", resourceCulture);
            }
        }
        internal static string AC_ProfileParam_HtmlHelp_Source_By_using_the_Profile_Selector_you_reference_a_profile_loaded_into_the_Profile_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_ProfileParam_HtmlHelp_Source_By_using_the_Profile_Selector_you_reference_a_profile_loaded_into_the_Profile_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_", resourceCulture);
            }
        }
        internal static string AC_ProfileParam_HtmlHelp_Source_Profile_Selector_is_a_special_interface_object_that_provides_a_list_of_Profile_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Profiles_in_ARCHICAD_ {
            get {
                return ResourceManager.GetString("AC_ProfileParam_HtmlHelp_Source_Profile_Selector_is_a_special_interface_object_that_provides_a_list_of_Profile_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Profiles_in_ARCHICAD_", resourceCulture);
            }
        }
        internal static string AC_ProfileSelector_Error_Invalid_Profile {
            get {
                return ResourceManager.GetString("AC_ProfileSelector_Error_Invalid_Profile", resourceCulture);
            }
        }
        internal static string AC_ProfileWall_SolveInstance_Invalid_Height_value__Height_must_equal_or_be_larger_than_the_profile_s_height_ {
            get {
                return ResourceManager.GetString("AC_ProfileWall_SolveInstance_Invalid_Height_value__Height_must_equal_or_be_larger_than_the_profile_s_height_", resourceCulture);
            }
        }
        internal static string AC_ProfileWall_SolveInstance_Invalid_Height_value__The_value_of_input_parameter_Height_is_incompatible_with_the_Wall_profile__Clear_values_of_parameter_Height_or_modify_values_of_parameter_Profile_ {
            get {
                return ResourceManager.GetString("AC_ProfileWall_SolveInstance_Invalid_Height_value__The_value_of_input_parameter_Height_is_incompatible_with_the_Wall_profile__Clear_values_of_parameter_Height_or_modify_values_of_parameter_Profile_", resourceCulture);
            }
        }
        internal static string AC_Property_Settings_Element_Classification_Error {
            get {
                return ResourceManager.GetString("AC_Property_Settings_Element_Classification_Error", resourceCulture);
            }
        }
        internal static string AC_PropertySelector {
            get {
                return ResourceManager.GetString("AC_PropertySelector", resourceCulture);
            }
        }
        internal static string AC_PropertySelector_ElementClassificationLabel {
            get {
                return ResourceManager.GetString("AC_PropertySelector_ElementClassificationLabel", resourceCulture);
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
        internal static string PropertyDefinitionTypeName_Angle {
            get {
                return ResourceManager.GetString("AC_PropertySelector_PropertyType_Angle", resourceCulture);
            }
        }
        internal static string PropertyDefinitionTypeName_Area {
            get {
                return ResourceManager.GetString("AC_PropertySelector_PropertyType_Area", resourceCulture);
            }
        }
        internal static string PropertyDefinitionTypeName_String {
            get {
                return ResourceManager.GetString("AC_PropertySelector_PropertyType_General", resourceCulture);
            }
        }
        internal static string PropertyDefinitionTypeName_TagsList {
            get {
                return ResourceManager.GetString("AC_PropertySelector_PropertyType_TagsList", resourceCulture);
            }
        }
        internal static string PropertyDefinitionTypeName_Integer {
            get {
                return ResourceManager.GetString("AC_PropertySelector_PropertyType_Integer", resourceCulture);
            }
        }
        internal static string PropertyDefinitionTypeName_Length {
            get {
                return ResourceManager.GetString("AC_PropertySelector_PropertyType_Length", resourceCulture);
            }
        }
        internal static string PropertyDefinitionTypeName_Number {
            get {
                return ResourceManager.GetString("AC_PropertySelector_PropertyType_Number", resourceCulture);
            }
        }
        internal static string PropertyDefinitionTypeName_OptionSet {
            get {
                return ResourceManager.GetString("AC_PropertySelector_PropertyType_Option_Set", resourceCulture);
            }
        }
        internal static string AC_PropertySelector_PropertyType_Option_Set_Multiple {
            get {
                return ResourceManager.GetString("AC_PropertySelector_PropertyType_Option_Set_Multiple", resourceCulture);
            }
        }
        internal static string AC_PropertySelector_PropertyType_Option_Set_Single {
            get {
                return ResourceManager.GetString("AC_PropertySelector_PropertyType_Option_Set_Single", resourceCulture);
            }
        }
        internal static string AC_PropertySelector_PropertyType_Tags_List {
            get {
                return ResourceManager.GetString("AC_PropertySelector_PropertyType_Tags_List", resourceCulture);
            }
        }
        internal static string PropertyDefinitionTypeName_Boolean {
            get {
                return ResourceManager.GetString("AC_PropertySelector_PropertyType_True_False", resourceCulture);
            }
        }
        internal static string PropertyDefinitionTypeName_Volume {
            get {
                return ResourceManager.GetString("AC_PropertySelector_PropertyType_Volume", resourceCulture);
            }
        }
        internal static string PropertyDefinitionType_ReadOnly {
            get {
                return ResourceManager.GetString("AC_PropertySelector_ReadOnly", resourceCulture);
            }
        }
        internal static string AC_PropertySelector_SearchPropertyLabel {
            get {
                return ResourceManager.GetString("AC_PropertySelector_SearchPropertyLabel", resourceCulture);
            }
        }
        internal static string AC_PropertySettings_Type_Description {
            get {
                return ResourceManager.GetString("AC_PropertySettings_Type_Description", resourceCulture);
            }
        }
        internal static string AC_PropertySettings_Type_Name {
            get {
                return ResourceManager.GetString("AC_PropertySettings_Type_Name", resourceCulture);
            }
        }
        internal static string AC_PropertySettingsComponent_AppendAdditionalComponentMenuItems_Select_ARCHICAD_Properties {
            get {
                return ResourceManager.GetString("AC_PropertySettingsComponent_AppendAdditionalComponentMenuItems_Select_ARCHICAD_Properties", resourceCulture);
            }
        }
        internal static string AC_PropertySettingsComponent_Description {
            get {
                return ResourceManager.GetString("AC_PropertySettingsComponent_Description", resourceCulture);
            }
        }
        internal static string AC_PropertySettingsComponent_EmptyCategory_Name {
            get {
                return ResourceManager.GetString("AC_PropertySettingsComponent_EmptyCategory_Name", resourceCulture);
            }
        }
        internal static string AC_PropertySettingsComponent_Error_Invalid_Property_Value {
            get {
                return ResourceManager.GetString("AC_PropertySettingsComponent_Error_Invalid_Property_Value", resourceCulture);
            }
        }
        internal static string AC_PropertySettingsComponent_Name {
            get {
                return ResourceManager.GetString("AC_PropertySettingsComponent_Name", resourceCulture);
            }
        }
        internal static string AC_PropertySettingsComponent_NickName {
            get {
                return ResourceManager.GetString("AC_PropertySettingsComponent_NickName", resourceCulture);
            }
        }
        internal static string AC_PropertySettingsComponent_Param_Tooltip {
            get {
                return ResourceManager.GetString("AC_PropertySettingsComponent_Param_Tooltip", resourceCulture);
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
        internal static string AC_RectangularColumn_AC_RectangularColumn_Anchor_Position_of_ARCHICAD_Column {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_Anchor_Position_of_ARCHICAD_Column", resourceCulture);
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
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_Core_Dimension_2_or_Diameter_of_ARCHICAD_Column", resourceCulture);
            }
        }
        internal static string AC_RectangularColumn_AC_RectangularColumn_D2 {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_D2", resourceCulture);
            }
        }
        internal static string AC_RectangularColumn_AC_RectangularColumn_Rotation_Angle_about_Axis_of_ARCHICAD_Column {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_Rotation_Angle_about_Axis_of_ARCHICAD_Column", resourceCulture);
            }
        }
        internal static string AC_RectangularColumn_AC_RectangularColumn_Veneer_Thickness_of_ARCHICAD_Column {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_AC_RectangularColumn_Veneer_Thickness_of_ARCHICAD_Column", resourceCulture);
            }
        }
        internal static string AC_RectangularColumn_NickName_ColumnSetR {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_NickName_ColumnSetR", resourceCulture);
            }
        }
        internal static string AC_RectangularColumn_SolveInstance_Invalid_Anchor_Point_value__It_must_be_in_range__0_8__ {
            get {
                return ResourceManager.GetString("AC_RectangularColumn_SolveInstance_Invalid_Anchor_Point_value__It_must_be_in_range__0_8__", resourceCulture);
            }
        }
        internal static string AC_Reshape {
            get {
                return ResourceManager.GetString("AC_Reshape", resourceCulture);
            }
        }
        internal static string AC_ReshapeComponent_Obsolete {
            get {
                return ResourceManager.GetString("AC_ReshapeComponent_Obsolete", resourceCulture);
            }
        }
        internal static string AC_RevolvedShell_ToString_Revolved_Shell {
            get {
                return ResourceManager.GetString("AC_RevolvedShell_ToString_Revolved_Shell", resourceCulture);
            }
        }
        internal static string AC_RevolvedShellComponent_IsValidArc_Invalid_Axis_Value__Axis_must_not_intersect_the_Profile_Curve {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_IsValidArc_Invalid_Axis_Value__Axis_must_not_intersect_the_Profile_Curve", resourceCulture);
            }
        }
        internal static string AC_RevolvedShellComponent_IsValidLine_Invalid_Axis_value__Axis_must_not_intersect_the_Profile_Curve {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_IsValidLine_Invalid_Axis_value__Axis_must_not_intersect_the_Profile_Curve", resourceCulture);
            }
        }
        internal static string AC_RevolvedShellComponent_SolveInstance_Axis_line_and_Profile_Curve_must_be_in_the_same_plane_ {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_SolveInstance_Axis_line_and_Profile_Curve_must_be_in_the_same_plane_", resourceCulture);
            }
        }
        internal static string AC_RevolvedShellComponent_SolveInstance_Could_not_segment_the_input_Curve_ {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_SolveInstance_Could_not_segment_the_input_Curve_", resourceCulture);
            }
        }
        internal static string AC_RevolvedShellComponent_SolveInstance_Invalid_Axis_or_Curve___Probable_cause__the_Curve_or_the_Axis_has_zero_length_ {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_SolveInstance_Invalid_Axis_or_Curve___Probable_cause__the_Curve_or_the_Axis_has_zero_length_", resourceCulture);
            }
        }
        internal static string AC_RevolvedShellComponent_SolveInstance_Invalid_Axis_or_Curve___Probable_cause__the_Curve_or_the_line_of_the_Axis_has_zero_length_ {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_SolveInstance_Invalid_Axis_or_Curve___Probable_cause__the_Curve_or_the_line_of_the_Axis_has_zero_length_", resourceCulture);
            }
        }
        internal static string AC_RevolvedShellComponent_SolveInstance_Invalid_Axis_or_Curve___Probable_cause__the_Curve_or_the_line_of_the_Axis_has_zero_length_or_they_are_overlapping__ {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_SolveInstance_Invalid_Axis_or_Curve___Probable_cause__the_Curve_or_the_line_of_the_Axis_has_zero_length_or_they_are_overlapping__", resourceCulture);
            }
        }
    }
}
