namespace PelbeRen.Resources {
    internal partial class Resources {
        
        internal static string AC_PenPersistentParam_HtmlHelp_Source_ARCHICAD_Pen_parameter {
            get {
                return ResourceManager.GetString("AC_PenPersistentParam_HtmlHelp_Source_ARCHICAD_Pen_parameter", resourceCulture);
            }
        }
        
        internal static string AC_PenPersistentParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_ {
            get {
                return ResourceManager.GetString("AC_PenPersistentParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_", resourceCulture);
            }
        }
        
        internal static string AC_PenPersistentParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Pen_attributes_ {
            get {
                return ResourceManager.GetString("AC_PenPersistentParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Pen_attributes_", resourceCulture);
            }
        }
        
        internal static string AC_PersistentGeometryParam_Menu_CustomMultiValueItem_Set_Multiple_ {
            get {
                return ResourceManager.GetString("AC_PersistentGeometryParam_Menu_CustomMultiValueItem_Set_Multiple_", resourceCulture);
            }
        }
        
        internal static string AC_PersistentGeometryParam_Menu_CustomSingleValueItem__in_ARCHICAD {
            get {
                return ResourceManager.GetString("AC_PersistentGeometryParam_Menu_CustomSingleValueItem__in_ARCHICAD", resourceCulture);
            }
        }
        
        internal static string AC_PersistentGeometryParam_Menu_CustomSingleValueItem_Set_one_ {
            get {
                return ResourceManager.GetString("AC_PersistentGeometryParam_Menu_CustomSingleValueItem_Set_one_", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoof_ToString_PlaneRoof {
            get {
                return ResourceManager.GetString("AC_PlaneRoof_ToString_PlaneRoof", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofComponent_AC_PlaneRoofComponent_Create_an_ARCHICAD_Single_plane_Roof_defined_by_a_closed_curve_ {
            get {
                return ResourceManager.GetString("AC_PlaneRoofComponent_AC_PlaneRoofComponent_Create_an_ARCHICAD_Single_plane_Roof_defined_by_a_closed_curve_", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofComponent_AC_PlaneRoofComponent_Roof_Single_plane {
            get {
                return ResourceManager.GetString("AC_PlaneRoofComponent_AC_PlaneRoofComponent_Roof_Single_plane", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofComponent_AC_PlaneRoofComponent_RoofS {
            get {
                return ResourceManager.GetString("AC_PlaneRoofComponent_AC_PlaneRoofComponent_RoofS", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofComponent_HtmlHelp_Source_Input_parameter_Curve_determines_the_shape__elevation_and_angle_of_the_resulting_ARCHICAD_Single_plane_Roof_element__It_must_be_a_closed__planar_curve_that_is_not_self_intersecting_ {
            get {
                return ResourceManager.GetString("AC_PlaneRoofComponent_HtmlHelp_Source_Input_parameter_Curve_determines_the_shape__elevation_and_angle_of_the_resulting_ARCHICAD_Single_plane_Roof_element__It_must_be_a_closed__planar_curve_that_is_not_self_intersecting_", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofComponent_RegisterInputParams_C {
            get {
                return ResourceManager.GetString("AC_PlaneRoofComponent_RegisterInputParams_C", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofComponent_RegisterInputParams_Curve {
            get {
                return ResourceManager.GetString("AC_PlaneRoofComponent_RegisterInputParams_Curve", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofComponent_RegisterInputParams_Curve_defining_the_plane_and_outline_of_ARCHICAD_Single_plane_Roof {
            get {
                return ResourceManager.GetString("AC_PlaneRoofComponent_RegisterInputParams_Curve_defining_the_plane_and_outline_of_ARCHICAD_Single_plane_Roof", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofComponent_RegisterInputParams_Roof_Settings {
            get {
                return ResourceManager.GetString("AC_PlaneRoofComponent_RegisterInputParams_Roof_Settings", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofComponent_RegisterInputParams_S {
            get {
                return ResourceManager.GetString("AC_PlaneRoofComponent_RegisterInputParams_S", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofComponent_RegisterInputParams_Settings_of_ARCHICAD_Roof_ {
            get {
                return ResourceManager.GetString("AC_PlaneRoofComponent_RegisterInputParams_Settings_of_ARCHICAD_Roof_", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofComponent_RegisterOutputParams_R {
            get {
                return ResourceManager.GetString("AC_PlaneRoofComponent_RegisterOutputParams_R", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofComponent_RegisterOutputParams_Resulting_ARCHICAD_Single_plane_Roof {
            get {
                return ResourceManager.GetString("AC_PlaneRoofComponent_RegisterOutputParams_Resulting_ARCHICAD_Single_plane_Roof", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofComponent_SolveInstance_Invalid_Angle_value__All_values_must_be_in_range___89_89__ {
            get {
                return ResourceManager.GetString("AC_PlaneRoofComponent_SolveInstance_Invalid_Angle_value__All_values_must_be_in_range___89_89__", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofComponent_ValidateCurve_Invalid_Curve_value__Curve_must_be_planar_ {
            get {
                return ResourceManager.GetString("AC_PlaneRoofComponent_ValidateCurve_Invalid_Curve_value__Curve_must_be_planar_", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofComponent_ValidateCurve_Invalid_Curve_value__Outline_Curve_is_self_intersecting_ {
            get {
                return ResourceManager.GetString("AC_PlaneRoofComponent_ValidateCurve_Invalid_Curve_value__Outline_Curve_is_self_intersecting_", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofComponent_ValidateCurve_Invalid_Curve_value__Outline_Curve_must_be_closed_ {
            get {
                return ResourceManager.GetString("AC_PlaneRoofComponent_ValidateCurve_Invalid_Curve_value__Outline_Curve_must_be_closed_", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofPersistentGeometryParam_AC_PlaneRoofPersistentGeometryParam_Contains_a_collection_of_ARCHICAD_Single_plain_Roofs_ {
            get {
                return ResourceManager.GetString("AC_PlaneRoofPersistentGeometryParam_AC_PlaneRoofPersistentGeometryParam_Contains_a_collection_of_ARCHICAD_Single_plain_Roofs_", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofPersistentGeometryParam_AC_PlaneRoofPersistentGeometryParam_Roof {
            get {
                return ResourceManager.GetString("AC_PlaneRoofPersistentGeometryParam_AC_PlaneRoofPersistentGeometryParam_Roof", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Single_plane_Roof_data_can_either_be_produced_by_an_ARCHICAD_Single_plane_Roof_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Single_plane_Roof_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_ {
            get {
                return ResourceManager.GetString("AC_PlaneRoofPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Single_plane_Roof_data_can_either_be_produced_by_an_ARCHICAD_Single_plane_Roof_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Single_plane_Roof_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Single_plane_Roof_parameter {
            get {
                return ResourceManager.GetString("AC_PlaneRoofPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Single_plane_Roof_parameter", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_ {
            get {
                return ResourceManager.GetString("AC_PlaneRoofPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Single_plane_Roof_geometry_ {
            get {
                return ResourceManager.GetString("AC_PlaneRoofPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Single_plane_Roof_geometry_", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofSettings_ToString_PlaneRoof_Settings {
            get {
                return ResourceManager.GetString("AC_PlaneRoofSettings_ToString_PlaneRoof_Settings", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofSettings_TypeDescription_Roof_Settings {
            get {
                return ResourceManager.GetString("AC_PlaneRoofSettings_TypeDescription_Roof_Settings", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofSettingsComponent_AC_PlaneRoofSettingsComponent_Define_Settings_of_ARCHICAD_Roof {
            get {
                return ResourceManager.GetString("AC_PlaneRoofSettingsComponent_AC_PlaneRoofSettingsComponent_Define_Settings_of_ARCHICAD_Roof", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofSettingsComponent_AC_PlaneRoofSettingsComponent_RoofSet {
            get {
                return ResourceManager.GetString("AC_PlaneRoofSettingsComponent_AC_PlaneRoofSettingsComponent_RoofSet", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofSettingsComponent_AppendAdditionalComponentMenuItems_Basic {
            get {
                return ResourceManager.GetString("AC_PlaneRoofSettingsComponent_AppendAdditionalComponentMenuItems_Basic", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofSettingsComponent_AppendAdditionalComponentMenuItems_Structure_of_ARCHICAD_Roof {
            get {
                return ResourceManager.GetString("AC_PlaneRoofSettingsComponent_AppendAdditionalComponentMenuItems_Structure_of_ARCHICAD_Roof", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofSettingsComponent_FullNamesChanged_S {
            get {
                return ResourceManager.GetString("AC_PlaneRoofSettingsComponent_FullNamesChanged_S", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofSettingsComponent_OnBasicPlaneRoofClicked_Structure {
            get {
                return ResourceManager.GetString("AC_PlaneRoofSettingsComponent_OnBasicPlaneRoofClicked_Structure", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoofSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Roof_Settings {
            get {
                return ResourceManager.GetString("AC_PlaneRoofSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Roof_Settings", resourceCulture);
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
        
        internal static string AC_Polyline_ToString__2D_Curve {
            get {
                return ResourceManager.GetString("AC_Polyline_ToString__2D_Curve", resourceCulture);
            }
        }
        
        internal static string AC_Polyline_TypeDescription_Contains_a_collection_of_plane_ARCHICAD_curves {
            get {
                return ResourceManager.GetString("AC_Polyline_TypeDescription_Contains_a_collection_of_plane_ARCHICAD_curves", resourceCulture);
            }
        }
        
        internal static string AC_PolylineComponent_AC_PolylineComponent_Create_a_plane_curve_in_an_ARCHICAD_document {
            get {
                return ResourceManager.GetString("AC_PolylineComponent_AC_PolylineComponent_Create_a_plane_curve_in_an_ARCHICAD_document", resourceCulture);
            }
        }
        
        internal static string AC_PolylineComponent_RegisterInputParams__2D_Viewpoint {
            get {
                return ResourceManager.GetString("AC_PolylineComponent_RegisterInputParams__2D_Viewpoint", resourceCulture);
            }
        }
        
        internal static string AC_PolylineComponent_RegisterInputParams_ARCHICAD_2D_Viewpoint_where_the_resulting_curve_will_be_pasted__Floor_Plan___Section___Elevation___Interior_Elevation___etc___ {
            get {
                return ResourceManager.GetString("AC_PolylineComponent_RegisterInputParams_ARCHICAD_2D_Viewpoint_where_the_resulting_curve_will_be_pasted__Floor_Plan___Section___Elevation___Interior_Elevation___etc___", resourceCulture);
            }
        }
        
        internal static string AC_PolylineComponent_RegisterInputParams_C {
            get {
                return ResourceManager.GetString("AC_PolylineComponent_RegisterInputParams_C", resourceCulture);
            }
        }
        
        internal static string AC_PolylineComponent_RegisterInputParams_Curve {
            get {
                return ResourceManager.GetString("AC_PolylineComponent_RegisterInputParams_Curve", resourceCulture);
            }
        }
        
        internal static string AC_PolylineComponent_RegisterInputParams_Plane_curve_ {
            get {
                return ResourceManager.GetString("AC_PolylineComponent_RegisterInputParams_Plane_curve_", resourceCulture);
            }
        }
        
        internal static string AC_PolylineComponent_RegisterInputParams_Polyline_Settings {
            get {
                return ResourceManager.GetString("AC_PolylineComponent_RegisterInputParams_Polyline_Settings", resourceCulture);
            }
        }
        
        internal static string AC_PolylineComponent_RegisterInputParams_S {
            get {
                return ResourceManager.GetString("AC_PolylineComponent_RegisterInputParams_S", resourceCulture);
            }
        }
        
        internal static string AC_PolylineComponent_RegisterInputParams_Settings_of_ARCHICAD_Polyline_ {
            get {
                return ResourceManager.GetString("AC_PolylineComponent_RegisterInputParams_Settings_of_ARCHICAD_Polyline_", resourceCulture);
            }
        }
        
        internal static string AC_PolylineComponent_RegisterInputParams_V {
            get {
                return ResourceManager.GetString("AC_PolylineComponent_RegisterInputParams_V", resourceCulture);
            }
        }
        
        internal static string AC_PolylineComponent_ValidateCurve_The_selected_curve_is_not_planar_ {
            get {
                return ResourceManager.GetString("AC_PolylineComponent_ValidateCurve_The_selected_curve_is_not_planar_", resourceCulture);
            }
        }
        
        internal static string AC_PolylinePersistentGeometryParam_AC_PolylinePersistentGeometryParam__2DC {
            get {
                return ResourceManager.GetString("AC_PolylinePersistentGeometryParam_AC_PolylinePersistentGeometryParam__2DC", resourceCulture);
            }
        }
        
        internal static string AC_PolylinePersistentGeometryParam_AC_PolylinePersistentGeometryParam_Contains_a_collection_of_plane_ARCHICAD_curves_ {
            get {
                return ResourceManager.GetString("AC_PolylinePersistentGeometryParam_AC_PolylinePersistentGeometryParam_Contains_a_collection_of_plane_ARCHICAD_curves_", resourceCulture);
            }
        }
        
        internal static string AC_PolylinePersistentGeometryParam_HtmlHelp_Source_ARCHICAD_2D_Curve_data_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Curve_element__Polyline__Line_or_Circle___this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_ {
            get {
                return ResourceManager.GetString("AC_PolylinePersistentGeometryParam_HtmlHelp_Source_ARCHICAD_2D_Curve_data_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Curve_element__Polyline__Line_or_Circle___this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_", resourceCulture);
            }
        }
        
        internal static string AC_PolylinePersistentGeometryParam_HtmlHelp_Source_ARCHICAD_2D_Curve_data_is_compatible_with_Grasshopper_Curve_data__This_means_you_can_feed_ARCHICAD_2D_Curve_data_into_components_that_accept_Grasshopper_Curve_geometry_ {
            get {
                return ResourceManager.GetString("AC_PolylinePersistentGeometryParam_HtmlHelp_Source_ARCHICAD_2D_Curve_data_is_compatible_with_Grasshopper_Curve_data__This_means_you_can_feed_ARCHICAD_2D_Curve_data_into_components_that_accept_Grasshopper_Curve_geometry_", resourceCulture);
            }
        }
        
        internal static string AC_PolylinePersistentGeometryParam_HtmlHelp_Source_ARCHICAD_2D_Curve_parameter {
            get {
                return ResourceManager.GetString("AC_PolylinePersistentGeometryParam_HtmlHelp_Source_ARCHICAD_2D_Curve_parameter", resourceCulture);
            }
        }
        
        internal static string AC_PolylinePersistentGeometryParam_HtmlHelp_Source_Existing_2D_elements_referenced_in_ARCHICAD_will_always_be_placed_on_the_xy_plane_in_Grasshopper_regardless_of_which_ARCHICAD_Viewpoint_they_are_originally_part_of_ {
            get {
                return ResourceManager.GetString("AC_PolylinePersistentGeometryParam_HtmlHelp_Source_Existing_2D_elements_referenced_in_ARCHICAD_will_always_be_placed_on_the_xy_plane_in_Grasshopper_regardless_of_which_ARCHICAD_Viewpoint_they_are_originally_part_of_", resourceCulture);
            }
        }
        
        internal static string AC_PolylinePersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_ {
            get {
                return ResourceManager.GetString("AC_PolylinePersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_", resourceCulture);
            }
        }
        
        internal static string AC_PolylinePersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_2D_Curve_geometry_ {
            get {
                return ResourceManager.GetString("AC_PolylinePersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_2D_Curve_geometry_", resourceCulture);
            }
        }
        
        internal static string AC_PolylineSettings_TypeDescription_Polyline_Settings {
            get {
                return ResourceManager.GetString("AC_PolylineSettings_TypeDescription_Polyline_Settings", resourceCulture);
            }
        }
        
        internal static string AC_PolylineSettingsComponent_AC_PolylineSettingsComponent_Define_Settings_of_ARCHICAD_Polyline {
            get {
                return ResourceManager.GetString("AC_PolylineSettingsComponent_AC_PolylineSettingsComponent_Define_Settings_of_ARCHICAD_Polyline", resourceCulture);
            }
        }
        
        internal static string AC_PolylineSettingsComponent_AC_PolylineSettingsComponent_PlineSet {
            get {
                return ResourceManager.GetString("AC_PolylineSettingsComponent_AC_PolylineSettingsComponent_PlineSet", resourceCulture);
            }
        }
        
        internal static string AC_PolylineSettingsComponent_RegisterInputParams_Layer {
            get {
                return ResourceManager.GetString("AC_PolylineSettingsComponent_RegisterInputParams_Layer", resourceCulture);
            }
        }
        
        internal static string AC_PolylineSettingsComponent_RegisterInputParams_Line_Pen {
            get {
                return ResourceManager.GetString("AC_PolylineSettingsComponent_RegisterInputParams_Line_Pen", resourceCulture);
            }
        }
        
        internal static string AC_PolylineSettingsComponent_RegisterInputParams_Line_Type {
            get {
                return ResourceManager.GetString("AC_PolylineSettingsComponent_RegisterInputParams_Line_Type", resourceCulture);
            }
        }
        
        internal static string AC_PolylineSettingsComponent_RegisterInputParams_Line_Type_of_ARCHICAD_Polyline_ {
            get {
                return ResourceManager.GetString("AC_PolylineSettingsComponent_RegisterInputParams_Line_Type_of_ARCHICAD_Polyline_", resourceCulture);
            }
        }
        
        internal static string AC_PolylineSettingsComponent_RegisterInputParams_LP {
            get {
                return ResourceManager.GetString("AC_PolylineSettingsComponent_RegisterInputParams_LP", resourceCulture);
            }
        }
        
        internal static string AC_PolylineSettingsComponent_RegisterInputParams_LT {
            get {
                return ResourceManager.GetString("AC_PolylineSettingsComponent_RegisterInputParams_LT", resourceCulture);
            }
        }
        
        internal static string AC_PolylineSettingsComponent_RegisterInputParams_Ly {
            get {
                return ResourceManager.GetString("AC_PolylineSettingsComponent_RegisterInputParams_Ly", resourceCulture);
            }
        }
        
        internal static string AC_PolylineSettingsComponent_RegisterInputParams_Pen_of_ARCHICAD_Polyline_ {
            get {
                return ResourceManager.GetString("AC_PolylineSettingsComponent_RegisterInputParams_Pen_of_ARCHICAD_Polyline_", resourceCulture);
            }
        }
        
        internal static string AC_PolylineSettingsComponent_RegisterInputParams_The_resulting_ARCHICAD_Polyline_will_be_generated_onto_this_Layer {
            get {
                return ResourceManager.GetString("AC_PolylineSettingsComponent_RegisterInputParams_The_resulting_ARCHICAD_Polyline_will_be_generated_onto_this_Layer", resourceCulture);
            }
        }
        
        internal static string AC_PolylineSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Polyline_Settings {
            get {
                return ResourceManager.GetString("AC_PolylineSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Polyline_Settings", resourceCulture);
            }
        }
        
        internal static string AC_PolylineSettingsParam_AC_PolylineSettingsParam_Resulting_ARCHICAD_Polyline_Settings_ {
            get {
                return ResourceManager.GetString("AC_PolylineSettingsParam_AC_PolylineSettingsParam_Resulting_ARCHICAD_Polyline_Settings_", resourceCulture);
            }
        }
        
        internal static string AC_PolylineSettingsParam_AC_PolylineSettingsParam_S {
            get {
                return ResourceManager.GetString("AC_PolylineSettingsParam_AC_PolylineSettingsParam_S", resourceCulture);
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
        
        internal static string AC_Profile_TypeDescription_Profile {
            get {
                return ResourceManager.GetString("AC_Profile_TypeDescription_Profile", resourceCulture);
            }
        }
        
        internal static string AC_ProfileBeam_AC_ProfileBeam_P {
            get {
                return ResourceManager.GetString("AC_ProfileBeam_AC_ProfileBeam_P", resourceCulture);
            }
        }
        
        internal static string AC_ProfileBeam_AC_ProfileBeam_PR {
            get {
                return ResourceManager.GetString("AC_ProfileBeam_AC_ProfileBeam_PR", resourceCulture);
            }
        }
        
        internal static string AC_ProfileBeam_AC_ProfileBeam_Profile {
            get {
                return ResourceManager.GetString("AC_ProfileBeam_AC_ProfileBeam_Profile", resourceCulture);
            }
        }
        
        internal static string AC_ProfileBeam_AC_ProfileBeam_Profile_of_ARCHICAD_Beam {
            get {
                return ResourceManager.GetString("AC_ProfileBeam_AC_ProfileBeam_Profile_of_ARCHICAD_Beam", resourceCulture);
            }
        }
        
        internal static string AC_ProfileBeam_AC_ProfileBeam_Profile_Rotation {
            get {
                return ResourceManager.GetString("AC_ProfileBeam_AC_ProfileBeam_Profile_Rotation", resourceCulture);
            }
        }
        
        internal static string AC_ProfileBeam_AC_ProfileBeam_Profile_Rotation_of_ARCHICAD_Beam {
            get {
                return ResourceManager.GetString("AC_ProfileBeam_AC_ProfileBeam_Profile_Rotation_of_ARCHICAD_Beam", resourceCulture);
            }
        }
        
        internal static string AC_ProfileBeam_Description_Define_Settings_of_ARCHICAD_Profile_Beam {
            get {
                return ResourceManager.GetString("AC_ProfileBeam_Description_Define_Settings_of_ARCHICAD_Profile_Beam", resourceCulture);
            }
        }
        
        internal static string AC_ProfileBeam_Name_Beam_Settings_Profile {
            get {
                return ResourceManager.GetString("AC_ProfileBeam_Name_Beam_Settings_Profile", resourceCulture);
            }
        }
        
        internal static string AC_ProfileBeam_NickName_BeamSetP {
            get {
                return ResourceManager.GetString("AC_ProfileBeam_NickName_BeamSetP", resourceCulture);
            }
        }
        
        internal static string AC_ProfileBeam_SolveInstance_Invalid_Height_value__Height_must_equal_or_be_larger_than_the_profile_s_height_ {
            get {
                return ResourceManager.GetString("AC_ProfileBeam_SolveInstance_Invalid_Height_value__Height_must_equal_or_be_larger_than_the_profile_s_height_", resourceCulture);
            }
        }
        
        internal static string AC_ProfileBeam_SolveInstance_Invalid_Height_value__The_value_of_input_parameter_Height_is_incompatible_with_the_Beam_profile__Clear_values_of_parameter_Height_or_modify_values_of_parameter_Profile_ {
            get {
                return ResourceManager.GetString("AC_ProfileBeam_SolveInstance_Invalid_Height_value__The_value_of_input_parameter_Height_is_incompatible_with_the_Beam_profile__Clear_values_of_parameter_Height_or_modify_values_of_parameter_Profile_", resourceCulture);
            }
        }
        
        internal static string AC_ProfileBeam_SolveInstance_Invalid_Profile_Rotation_value__It_must_be_in_range__0_360__ {
            get {
                return ResourceManager.GetString("AC_ProfileBeam_SolveInstance_Invalid_Profile_Rotation_value__It_must_be_in_range__0_360__", resourceCulture);
            }
        }
        
        internal static string AC_ProfileBeam_SolveInstance_Invalid_Profile_value__The_selected_Profile_is_incompatible_with_ARCHICAD_Beams_ {
            get {
                return ResourceManager.GetString("AC_ProfileBeam_SolveInstance_Invalid_Profile_value__The_selected_Profile_is_incompatible_with_ARCHICAD_Beams_", resourceCulture);
            }
        }
        
        internal static string AC_ProfileBeam_SolveInstance_Invalid_Width_value__The_value_of_input_parameter_Width_is_incompatible_with_the_Beam_profile__Clear_values_of_parameter_Width_or_modify_values_of_parameter_Profile_ {
            get {
                return ResourceManager.GetString("AC_ProfileBeam_SolveInstance_Invalid_Width_value__The_value_of_input_parameter_Width_is_incompatible_with_the_Beam_profile__Clear_values_of_parameter_Width_or_modify_values_of_parameter_Profile_", resourceCulture);
            }
        }
        
        internal static string AC_ProfileBeam_SolveInstance_Invalid_Width_value__Width_must_equal_or_be_larger_than_the_profile_s_width_ {
            get {
                return ResourceManager.GetString("AC_ProfileBeam_SolveInstance_Invalid_Width_value__Width_must_equal_or_be_larger_than_the_profile_s_width_", resourceCulture);
            }
        }
        
        internal static string AC_ProfileColumn_AC_ProfileColumn_Profile_of_ARCHICAD_Column {
            get {
                return ResourceManager.GetString("AC_ProfileColumn_AC_ProfileColumn_Profile_of_ARCHICAD_Column", resourceCulture);
            }
        }
        
        internal static string AC_ProfileColumn_Description_Define_Settings_of_ARCHICAD_Profile_Column {
            get {
                return ResourceManager.GetString("AC_ProfileColumn_Description_Define_Settings_of_ARCHICAD_Profile_Column", resourceCulture);
            }
        }
        
        internal static string AC_ProfileColumn_Name_Column_Settings_Profile {
            get {
                return ResourceManager.GetString("AC_ProfileColumn_Name_Column_Settings_Profile", resourceCulture);
            }
        }
        
        internal static string AC_ProfileColumn_NickName_ColumnSetP {
            get {
                return ResourceManager.GetString("AC_ProfileColumn_NickName_ColumnSetP", resourceCulture);
            }
        }
        
        internal static string AC_ProfileColumn_SolveInstance_Invalid_Core_Dimension_1_value__Depth_must_equal_or_be_larger_than_the_profile_s_depth_ {
            get {
                return ResourceManager.GetString("AC_ProfileColumn_SolveInstance_Invalid_Core_Dimension_1_value__Depth_must_equal_or_be_larger_than_the_profile_s_depth_", resourceCulture);
            }
        }
        
        internal static string AC_ProfileColumn_SolveInstance_Invalid_Core_Dimension_1_value__It_must_be_positive_ {
            get {
                return ResourceManager.GetString("AC_ProfileColumn_SolveInstance_Invalid_Core_Dimension_1_value__It_must_be_positive_", resourceCulture);
            }
        }
    }
}
