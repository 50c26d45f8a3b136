namespace PelbeRen.Resources {
    using System;
    
    
    internal partial class Resources {
        
        /// <summary>
        ///   Returns the cached string for Bézier Spline, localized.
        /// </summary>
        internal static string AC_SplineSettingsComponent_RegisterInputParams_Bézier_Spline {
            get {
                return ResourceManager.GetString("AC_SplineSettingsComponent_RegisterInputParams_Bézier_Spline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for C, localized.
        /// </summary>
        internal static string AC_SplineSettingsComponent_RegisterInputParams_C {
            get {
                return ResourceManager.GetString("AC_SplineSettingsComponent_RegisterInputParams_C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Closed, localized.
        /// </summary>
        internal static string AC_SplineSettingsComponent_RegisterInputParams_Closed {
            get {
                return ResourceManager.GetString("AC_SplineSettingsComponent_RegisterInputParams_Closed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Layer, localized.
        /// </summary>
        internal static string AC_SplineSettingsComponent_RegisterInputParams_Layer {
            get {
                return ResourceManager.GetString("AC_SplineSettingsComponent_RegisterInputParams_Layer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Line Pen, localized.
        /// </summary>
        internal static string AC_SplineSettingsComponent_RegisterInputParams_Line_Pen {
            get {
                return ResourceManager.GetString("AC_SplineSettingsComponent_RegisterInputParams_Line_Pen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Line Type, localized.
        /// </summary>
        internal static string AC_SplineSettingsComponent_RegisterInputParams_Line_Type {
            get {
                return ResourceManager.GetString("AC_SplineSettingsComponent_RegisterInputParams_Line_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Line Type of ARCHICAD Spline..
        /// </summary>
        internal static string AC_SplineSettingsComponent_RegisterInputParams_Line_Type_of_ARCHICAD_Spline_ {
            get {
                return ResourceManager.GetString("AC_SplineSettingsComponent_RegisterInputParams_Line_Type_of_ARCHICAD_Spline_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for LP, localized.
        /// </summary>
        internal static string AC_SplineSettingsComponent_RegisterInputParams_LP {
            get {
                return ResourceManager.GetString("AC_SplineSettingsComponent_RegisterInputParams_LP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for LT, localized.
        /// </summary>
        internal static string AC_SplineSettingsComponent_RegisterInputParams_LT {
            get {
                return ResourceManager.GetString("AC_SplineSettingsComponent_RegisterInputParams_LT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Ly, localized.
        /// </summary>
        internal static string AC_SplineSettingsComponent_RegisterInputParams_Ly {
            get {
                return ResourceManager.GetString("AC_SplineSettingsComponent_RegisterInputParams_Ly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Pen of ARCHICAD Spline..
        /// </summary>
        internal static string AC_SplineSettingsComponent_RegisterInputParams_Pen_of_ARCHICAD_Spline_ {
            get {
                return ResourceManager.GetString("AC_SplineSettingsComponent_RegisterInputParams_Pen_of_ARCHICAD_Spline_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for The resulting ARCHICAD Spline will be generated onto this Layer..
        /// </summary>
        internal static string AC_SplineSettingsComponent_RegisterInputParams_The_resulting_ARCHICAD_Spline_will_be_generated_onto_this_Layer {
            get {
                return ResourceManager.GetString("AC_SplineSettingsComponent_RegisterInputParams_The_resulting_ARCHICAD_Spline_will_be_gen" +
                        "erated_onto_this_Layer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Resulting ARCHICAD Spline Settings, localized.
        /// </summary>
        internal static string AC_SplineSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Spline_Settings {
            get {
                return ResourceManager.GetString("AC_SplineSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Spline_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Resulting ARCHICAD Spline Settings., localized.
        /// </summary>
        internal static string AC_SplineSettingsParam_AC_SplineSettingsParam_Resulting_ARCHICAD_Spline_Settings_ {
            get {
                return ResourceManager.GetString("AC_SplineSettingsParam_AC_SplineSettingsParam_Resulting_ARCHICAD_Spline_Settings_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for S, localized.
        /// </summary>
        internal static string AC_SplineSettingsParam_AC_SplineSettingsParam_S {
            get {
                return ResourceManager.GetString("AC_SplineSettingsParam_AC_SplineSettingsParam_S", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Wall, localized.
        /// </summary>
        internal static string AC_Wall_ToString_Wall {
            get {
                return ResourceManager.GetString("AC_Wall_ToString_Wall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Create an ARCHICAD Wall along a reference line., localized.
        /// </summary>
        internal static string AC_WallComponent_AC_WallComponent_Create_an_ARCHICAD_Wall_along_a_reference_line_ {
            get {
                return ResourceManager.GetString("AC_WallComponent_AC_WallComponent_Create_an_ARCHICAD_Wall_along_a_reference_line_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for C, localized.
        /// </summary>
        internal static string AC_WallComponent_RegisterInputParams_C {
            get {
                return ResourceManager.GetString("AC_WallComponent_RegisterInputParams_C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Curve, localized.
        /// </summary>
        internal static string AC_WallComponent_RegisterInputParams_Curve {
            get {
                return ResourceManager.GetString("AC_WallComponent_RegisterInputParams_Curve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Reference line or curve of ARCHICAD Wall. Must be in a horizontal plane!, localized.
        /// </summary>
        internal static string AC_WallComponent_RegisterInputParams_Reference_line_or_curve_of_ARCHICAD_Wall__Must_be_in_a_horizontal_plane_ {
            get {
                return ResourceManager.GetString("AC_WallComponent_RegisterInputParams_Reference_line_or_curve_of_ARCHICAD_Wall__Must_be_i" +
                        "n_a_horizontal_plane_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for S, localized.
        /// </summary>
        internal static string AC_WallComponent_RegisterInputParams_S {
            get {
                return ResourceManager.GetString("AC_WallComponent_RegisterInputParams_S", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Settings of ARCHICAD Wall., localized.
        /// </summary>
        internal static string AC_WallComponent_RegisterInputParams_Settings_of_ARCHICAD_Wall_ {
            get {
                return ResourceManager.GetString("AC_WallComponent_RegisterInputParams_Settings_of_ARCHICAD_Wall_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Wall Settings, localized.
        /// </summary>
        internal static string AC_WallComponent_RegisterInputParams_Wall_Settings {
            get {
                return ResourceManager.GetString("AC_WallComponent_RegisterInputParams_Wall_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Resulting ARCHICAD Wall, localized.
        /// </summary>
        internal static string AC_WallComponent_RegisterOutputParams_Resulting_ARCHICAD_Wall {
            get {
                return ResourceManager.GetString("AC_WallComponent_RegisterOutputParams_Resulting_ARCHICAD_Wall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for W, localized.
        /// </summary>
        internal static string AC_WallComponent_RegisterOutputParams_W {
            get {
                return ResourceManager.GetString("AC_WallComponent_RegisterOutputParams_W", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Invalid Curve value. Reference Curve must be in a horizontal plane!, localized.
        /// </summary>
        internal static string AC_WallComponent_ValidateCurve_Invalid_Curve_value__Reference_Curve_must_be_in_a_horizontal_plane_ {
            get {
                return ResourceManager.GetString("AC_WallComponent_ValidateCurve_Invalid_Curve_value__Reference_Curve_must_be_in_a_horizont" +
                        "al_plane_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Contains a collection of ARCHICAD Walls., localized.
        /// </summary>
        internal static string AC_WallPersistentGeometryParam_AC_WallPersistentGeometryParam_Contains_a_collection_of_ARCHICAD_Walls_ {
            get {
                return ResourceManager.GetString("AC_WallPersistentGeometryParam_AC_WallPersistentGeometryParam_Contains_a_collection_of_AR" +
                        "CHICAD_Walls_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Parameters, localized.
        /// </summary>
        internal static string AC_WallPersistentGeometryParam_AC_WallPersistentGeometryParam_Parameters {
            get {
                return ResourceManager.GetString("AC_WallPersistentGeometryParam_AC_WallPersistentGeometryParam_Parameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for ARCHICAD Wall data can either be produced by an ARCHICAD Wall component, 
        ///or they can be referenced objects in the ARCHICAD model.
        ///If you reference an existing ARCHICAD Wall element, this Grasshopper Network becomes dependent to your current ARCHICAD model.
        ///.
        /// </summary>
        internal static string AC_WallPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Wall_data_can_either_be_produced_by_an_ARCHICAD_Wall_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Wall_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_ {
            get {
                return ResourceManager.GetString("AC_WallPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Wall_data_can_either_be_produced" +
                        "_by_an_ARCHICAD_Wall_component__or_they_can_be_referenced_objects_in_the_ARCHICA" +
                        "D_model__If_you_reference_an_existing_ARCHICAD_Wall_element__this_Grasshopper_N" +
                        "etwork_becomes_dependent_to_your_current_ARCHICAD_model_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for ARCHICAD Wall parameter.
        /// </summary>
        internal static string AC_WallPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Wall_parameter {
            get {
                return ResourceManager.GetString("AC_WallPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Wall_parameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for If confronted with un-castable data, the parameter will contain an error message for each failed conversion.
        /// </summary>
        internal static string AC_WallPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_ {
            get {
                return ResourceManager.GetString("AC_WallPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_pa" +
                        "rameter_will_contain_an_error_message_for_each_failed_conversion_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Represents a collection of ARCHICAD Wall geometry..
        /// </summary>
        internal static string AC_WallPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Wall_geometry_ {
            get {
                return ResourceManager.GetString("AC_WallPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Wall_" +
                        "geometry_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Wall Settings, localized.
        /// </summary>
        internal static string AC_WallSettings_TypeDescription_Wall_Settings {
            get {
                return ResourceManager.GetString("AC_WallSettings_TypeDescription_Wall_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Define Settings of ARCHICAD Wall, localized.
        /// </summary>
        internal static string AC_WallSettingsComponent_AC_WallSettingsComponent_Define_Settings_of_ARCHICAD_Wall {
            get {
                return ResourceManager.GetString("AC_WallSettingsComponent_AC_WallSettingsComponent_Define_Settings_of_ARCHICAD_Wall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for WallSet, localized.
        /// </summary>
        internal static string AC_WallSettingsComponent_AC_WallSettingsComponent_WallSet {
            get {
                return ResourceManager.GetString("AC_WallSettingsComponent_AC_WallSettingsComponent_WallSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Basic, localized.
        /// </summary>
        internal static string AC_WallSettingsComponent_AppendAdditionalComponentMenuItems_Basic {
            get {
                return ResourceManager.GetString("AC_WallSettingsComponent_AppendAdditionalComponentMenuItems_Basic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Complex Profile, localized.
        /// </summary>
        internal static string AC_WallSettingsComponent_AppendAdditionalComponentMenuItems_Complex_Profile {
            get {
                return ResourceManager.GetString("AC_WallSettingsComponent_AppendAdditionalComponentMenuItems_Complex_Profile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Geometry Method of ARCHICAD Wall, localized.
        /// </summary>
        internal static string AC_WallSettingsComponent_AppendAdditionalComponentMenuItems_Geometry_Method_of_ARCHICAD_Wall {
            get {
                return ResourceManager.GetString("AC_WallSettingsComponent_AppendAdditionalComponentMenuItems_Geometry_Method_of_ARCHICAD_Wa" +
                        "ll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Straight, localized.
        /// </summary>
        internal static string AC_WallSettingsComponent_AppendAdditionalComponentMenuItems_Straight {
            get {
                return ResourceManager.GetString("AC_WallSettingsComponent_AppendAdditionalComponentMenuItems_Straight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Trapezoid, localized.
        /// </summary>
        internal static string AC_WallSettingsComponent_AppendAdditionalComponentMenuItems_Trapezoid {
            get {
                return ResourceManager.GetString("AC_WallSettingsComponent_AppendAdditionalComponentMenuItems_Trapezoid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for S, localized.
        /// </summary>
        internal static string AC_WallSettingsComponent_FullNamesChanged_S {
            get {
                return ResourceManager.GetString("AC_WallSettingsComponent_FullNamesChanged_S", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Structure, localized.
        /// </summary>
        internal static string AC_WallSettingsComponent_OnBasicWallClicked_Structure {
            get {
                return ResourceManager.GetString("AC_WallSettingsComponent_OnBasicWallClicked_Structure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Geometry Method, localized.
        /// </summary>
        internal static string AC_WallSettingsComponent_OnStraightWallClicked_Geometry_Method {
            get {
                return ResourceManager.GetString("AC_WallSettingsComponent_OnStraightWallClicked_Geometry_Method", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Resulting ARCHICAD Wall Settings, localized.
        /// </summary>
        internal static string AC_WallSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Wall_Settings {
            get {
                return ResourceManager.GetString("AC_WallSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Wall_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Contains a collection of ARCHICAD Walls., localized.
        /// </summary>
        internal static string AC_WallSettingsParam_AC_WallSettingsParam_Contains_a_collection_of_ARCHICAD_Walls {
            get {
                return ResourceManager.GetString("AC_WallSettingsParam_AC_WallSettingsParam_Contains_a_collection_of_ARCHICAD_Walls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for WS, localized.
        /// </summary>
        internal static string AC_WallSettingsParam_AC_WallSettingsParam_WallSettings {
            get {
                return ResourceManager.GetString("AC_WallSettingsParam_AC_WallSettingsParam_WallSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Window, localized.
        /// </summary>
        internal static string AC_Window_ToString_Window {
            get {
                return ResourceManager.GetString("AC_Window_ToString_Window", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Insert an ARCHICAD Window into a selected ARCHICAD Wall., localized.
        /// </summary>
        internal static string AC_WindowComponent_AC_WindowComponent_Insert_an_ARCHICAD_Window_into_a_selected_ARCHICAD_Wall_ {
            get {
                return ResourceManager.GetString("AC_WindowComponent_AC_WindowComponent_Insert_an_ARCHICAD_Window_into_a_selected_ARCHICAD_W" +
                        "all_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Distance between the Window insertion point and the Wall&apos;s endpoint along the Wall reference line., localized.
        /// </summary>
        internal static string AC_WindowComponent_RegisterInputParams_Distance_between_the_Window_insertion_point_and_the_Wall_s_endpoint_along_the_Wall_reference_line_ {
            get {
                return ResourceManager.GetString("AC_WindowComponent_RegisterInputParams_Distance_between_the_Window_insertion_point_and_th" +
                        "e_Wall_s_endpoint_along_the_Wall_reference_line_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for HD, localized.
        /// </summary>
        internal static string AC_WindowComponent_RegisterInputParams_HD {
            get {
                return ResourceManager.GetString("AC_WindowComponent_RegisterInputParams_HD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Horizontal Distance, localized.
        /// </summary>
        internal static string AC_WindowComponent_RegisterInputParams_Horizontal_Distance {
            get {
                return ResourceManager.GetString("AC_WindowComponent_RegisterInputParams_Horizontal_Distance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for S, localized.
        /// </summary>
        internal static string AC_WindowComponent_RegisterInputParams_S {
            get {
                return ResourceManager.GetString("AC_WindowComponent_RegisterInputParams_S", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Settings of ARCHICAD Window., localized.
        /// </summary>
        internal static string AC_WindowComponent_RegisterInputParams_Settings_of_ARCHICAD_Window_ {
            get {
                return ResourceManager.GetString("AC_WindowComponent_RegisterInputParams_Settings_of_ARCHICAD_Window_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Window Settings, localized.
        /// </summary>
        internal static string AC_WindowComponent_RegisterInputParams_Window_Settings {
            get {
                return ResourceManager.GetString("AC_WindowComponent_RegisterInputParams_Window_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Resulting ARCHICAD Window, localized.
        /// </summary>
        internal static string AC_WindowComponent_RegisterOutputParams_Resulting_ARCHICAD_Window {
            get {
                return ResourceManager.GetString("AC_WindowComponent_RegisterOutputParams_Resulting_ARCHICAD_Window", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for W, localized.
        /// </summary>
        internal static string AC_WindowComponent_RegisterOutputParams_W {
            get {
                return ResourceManager.GetString("AC_WindowComponent_RegisterOutputParams_W", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Contains a collection of ARCHICAD Windows., localized.
        /// </summary>
        internal static string AC_WindowParam_AC_WindowParam_Contains_a_collection_of_ARCHICAD_Windows_ {
            get {
                return ResourceManager.GetString("AC_WindowParam_AC_WindowParam_Contains_a_collection_of_ARCHICAD_Windows_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Win, localized.
        /// </summary>
        internal static string AC_WindowParam_AC_WindowParam_Win {
            get {
                return ResourceManager.GetString("AC_WindowParam_AC_WindowParam_Win", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for ARCHICAD Window data can either be produced by an ARCHICAD Window component, 
        ///or they can be referenced objects in the ARCHICAD model.
        ///If you reference an existing ARCHICAD Window element, this Grasshopper Network becomes dependent to your current ARCHICAD model.
        ///.
        /// </summary>
        internal static string AC_WindowParam_HtmlHelp_Source_ARCHICAD_Window_data_can_either_be_produced_by_an_ARCHICAD_Window_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Window_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_ {
            get {
                return ResourceManager.GetString("AC_WindowParam_HtmlHelp_Source_ARCHICAD_Window_data_can_either_be_produced_by_an_ARCHICAD" +
                        "_Window_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_" +
                        "you_reference_an_existing_ARCHICAD_Window_element__this_Grasshopper_Network_beco" +
                        "mes_dependent_to_your_current_ARCHICAD_model_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for ARCHICAD Window parameter.
        /// </summary>
        internal static string AC_WindowParam_HtmlHelp_Source_ARCHICAD_Window_parameter {
            get {
                return ResourceManager.GetString("AC_WindowParam_HtmlHelp_Source_ARCHICAD_Window_parameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for If confronted with un-castable data, the parameter will contain an error message for each failed conversion.
        /// </summary>
        internal static string AC_WindowParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_ {
            get {
                return ResourceManager.GetString("AC_WindowParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_co" +
                        "ntain_an_error_message_for_each_failed_conversion_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Represents a collection of ARCHICAD Window geometry..
        /// </summary>
        internal static string AC_WindowParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Window_geometry_ {
            get {
                return ResourceManager.GetString("AC_WindowParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Window_geometry_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Window Settings, localized.
        /// </summary>
        internal static string AC_WindowSettings_TypeDescription_Window_Settings {
            get {
                return ResourceManager.GetString("AC_WindowSettings_TypeDescription_Window_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Define Settings of ARCHICAD Window, localized.
        /// </summary>
        internal static string AC_WindowSettingsComponent_AC_WindowSettingsComponent_Define_Settings_of_ARCHICAD_Window {
            get {
                return ResourceManager.GetString("AC_WindowSettingsComponent_AC_WindowSettingsComponent_Define_Settings_of_ARCHICAD_Window", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for WindowSet, localized.
        /// </summary>
        internal static string AC_WindowSettingsComponent_AC_WindowSettingsComponent_WindowSet {
            get {
                return ResourceManager.GetString("AC_WindowSettingsComponent_AC_WindowSettingsComponent_WindowSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for 
        ///WS, localized.
        /// </summary>
        internal static string AC_WindowSettingsComponent_RegisterInputParams_ {
            get {
                return ResourceManager.GetString("AC_WindowSettingsComponent_RegisterInputParams_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Anchor Point, localized.
        /// </summary>
        internal static string AC_WindowSettingsComponent_RegisterInputParams_Anchor_Point {
            get {
                return ResourceManager.GetString("AC_WindowSettingsComponent_RegisterInputParams_Anchor_Point", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for AP, localized.
        /// </summary>
        internal static string AC_WindowSettingsComponent_RegisterInputParams_AP {
            get {
                return ResourceManager.GetString("AC_WindowSettingsComponent_RegisterInputParams_AP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for SH, localized.
        /// </summary>
        internal static string AC_WindowSettingsComponent_RegisterInputParams_SH {
            get {
                return ResourceManager.GetString("AC_WindowSettingsComponent_RegisterInputParams_SH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Sill Height, localized.
        /// </summary>
        internal static string AC_WindowSettingsComponent_RegisterInputParams_Sill_Height {
            get {
                return ResourceManager.GetString("AC_WindowSettingsComponent_RegisterInputParams_Sill_Height", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Sill Height, vertical position from the Wall base, of ARCHICAD Window., localized.
        /// </summary>
        internal static string AC_WindowSettingsComponent_RegisterInputParams_Sill_Height__vertical_position_from_the_Wall_base__of_ARCHICAD_Window {
            get {
                return ResourceManager.GetString("AC_WindowSettingsComponent_RegisterInputParams_Sill_Height__vertical_position_from_the_Wa" +
                        "ll_base__of_ARCHICAD_Window", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Resulting ARCHICAD Window Settings, localized.
        /// </summary>
        internal static string AC_WindowSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Window_Settings {
            get {
                return ResourceManager.GetString("AC_WindowSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Window_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for S, localized.
        /// </summary>
        internal static string AC_WindowSettingsComponent_RegisterOutputParams_S {
            get {
                return ResourceManager.GetString("AC_WindowSettingsComponent_RegisterOutputParams_S", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Invalid Anchor Point value. Must be -1, 0, or 1., localized.
        /// </summary>
        internal static string AC_WindowSettingsComponent_SolveInstance_Invalid_Anchor_Point_value__Must_be__1__0_or_1_ {
            get {
                return ResourceManager.GetString("AC_WindowSettingsComponent_SolveInstance_Invalid_Anchor_Point_value__Must_be__1__0_or_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Contains a collection of ARCHICAD Window., localized.
        /// </summary>
        internal static string AC_WindowSettingsParam_AC_WindowSettingsParam_Contains_a_collection_of_ARCHICAD_Window {
            get {
                return ResourceManager.GetString("AC_WindowSettingsParam_AC_WindowSettingsParam_Contains_a_collection_of_ARCHICAD_Window", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for WindowSettings, localized.
        /// </summary>
        internal static string AC_WindowSettingsParam_AC_WindowSettingsParam_WindowSettings {
            get {
                return ResourceManager.GetString("AC_WindowSettingsParam_AC_WindowSettingsParam_WindowSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for As the result of changing the NAMETEMPLATE, any nodes connected to the following input parameters will be disconnected:, localized.
        /// </summary>
        internal static string ACComponentConnectionBreaker_InitializeComponent_As_the_result_of_changing_the_NAMETEMPLATE__any_nodes_connected_to_the_following_input_parameters_will_be_disconnected_ {
            get {
                return ResourceManager.GetString("ACComponentConnectionBreaker_InitializeComponent_As_the_result_of_changing_the_NAMETEMPLA" +
                        "TE__any_nodes_connected_to_the_following_input_parameters_will_be_disconnected_" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Break Connections, localized.
        /// </summary>
        internal static string ACComponentConnectionBreaker_InitializeComponent_Break_Connections {
            get {
                return ResourceManager.GetString("ACComponentConnectionBreaker_InitializeComponent_Break_Connections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Continue, localized.
        /// </summary>
        internal static string ACComponentConnectionBreaker_InitializeComponent_Continue {
            get {
                return ResourceManager.GetString("ACComponentConnectionBreaker_InitializeComponent_Continue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Display Mode : List + Icons, localized.
        /// </summary>
        internal static string ACCompositeSelector_InitializeComponent_Display_Mode__List__Icons {
            get {
                return ResourceManager.GetString("ACCompositeSelector_InitializeComponent_Display_Mode__List__Icons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Show composites available for Roof elements, localized.
        /// </summary>
        internal static string ACCompositeSelector_InitializeComponent_Show_composites_available_for_Roof_elements {
            get {
                return ResourceManager.GetString("ACCompositeSelector_InitializeComponent_Show_composites_available_for_Roof_elements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Show composites available for Shell elements, localized.
        /// </summary>
        internal static string ACCompositeSelector_InitializeComponent_Show_composites_available_for_Shell_elements {
            get {
                return ResourceManager.GetString("ACCompositeSelector_InitializeComponent_Show_composites_available_for_Shell_elements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Show composites available for Slab elements, localized.
        /// </summary>
        internal static string ACCompositeSelector_InitializeComponent_Show_composites_available_for_Slab_elements {
            get {
                return ResourceManager.GetString("ACCompositeSelector_InitializeComponent_Show_composites_available_for_Slab_elements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Show composites available for Wall elements, localized.
        /// </summary>
        internal static string ACCompositeSelector_InitializeComponent_Show_composites_available_for_Wall_elements {
            get {
                return ResourceManager.GetString("ACCompositeSelector_InitializeComponent_Show_composites_available_for_Wall_elements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for » Show Wall Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_InitializeComponent____Show_Wall_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent____Show_Wall_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for ACFavoriteSelector, localized.
        /// </summary>
        internal static string ACFavoriteSelector_InitializeComponent_ACFavoriteSelector {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_ACFavoriteSelector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Column Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_InitializeComponent_Column_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_Column_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Curtain Wall Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_InitializeComponent_Curtain_Wall_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_Curtain_Wall_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for CW Frame Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_InitializeComponent_CW_Frame_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_CW_Frame_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for CW Panel Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_InitializeComponent_CW_Panel_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_CW_Panel_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for CW Scheme Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_InitializeComponent_CW_Scheme_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_CW_Scheme_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Door Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_InitializeComponent_Door_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_Door_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Fill Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_InitializeComponent_Fill_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_Fill_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Icon, localized.
        /// </summary>
        internal static string ACFavoriteSelector_InitializeComponent_Icon {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_Icon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Mesh Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_InitializeComponent_Mesh_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_Mesh_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Morph Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_InitializeComponent_Morph_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_Morph_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Name, localized.
        /// </summary>
        internal static string ACFavoriteSelector_InitializeComponent_Name {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Object Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_InitializeComponent_Object_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_Object_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for PolyLine Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_InitializeComponent_PolyLine_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_PolyLine_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Roof Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_InitializeComponent_Roof_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_Roof_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Shell Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_InitializeComponent_Shell_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_Shell_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Slab Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_InitializeComponent_Slab_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_Slab_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Spline Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_InitializeComponent_Spline_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_Spline_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Wall Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_InitializeComponent_Wall_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_Wall_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for Window Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_InitializeComponent_Window_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_Window_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for « Show Curtain Wall Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_SelectContextMenuFavorite_____Show_Curtain_Wall_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_SelectContextMenuFavorite_____Show_Curtain_Wall_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for « Show CW Frame Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_SelectContextMenuFavorite_____Show_CW_Frame_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_SelectContextMenuFavorite_____Show_CW_Frame_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for « Show CW Panel Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_SelectContextMenuFavorite_____Show_CW_Panel_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_SelectContextMenuFavorite_____Show_CW_Panel_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for « Show CW Scheme Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_SelectContextMenuFavorite_____Show_CW_Scheme_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_SelectContextMenuFavorite_____Show_CW_Scheme_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for « Show Spline Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_SelectContextMenuFavorite_____Show_Spline_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_SelectContextMenuFavorite_____Show_Spline_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for « Show Beam Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_SelectContextMenuFavorite____Show_Beam_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_SelectContextMenuFavorite____Show_Beam_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for « Show Column Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_SelectContextMenuFavorite____Show_Column_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_SelectContextMenuFavorite____Show_Column_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for « Show Door Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_SelectContextMenuFavorite____Show_Door_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_SelectContextMenuFavorite____Show_Door_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for « Show Fill Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_SelectContextMenuFavorite____Show_Fill_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_SelectContextMenuFavorite____Show_Fill_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for « Show Mesh Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_SelectContextMenuFavorite____Show_Mesh_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_SelectContextMenuFavorite____Show_Mesh_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for « Show Morph Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_SelectContextMenuFavorite____Show_Morph_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_SelectContextMenuFavorite____Show_Morph_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for « Show Object Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_SelectContextMenuFavorite____Show_Object_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_SelectContextMenuFavorite____Show_Object_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the cached string for « Show Polyline Favorites, localized.
        /// </summary>
        internal static string ACFavoriteSelector_SelectContextMenuFavorite____Show_Polyline_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_SelectContextMenuFavorite____Show_Polyline_Favorites", resourceCulture);
            }
        }
    }
}
