namespace PelbeRen.Resources {
    internal partial class Resources {
        
        internal static string AC_CwSchemeComponent_RegisterInputParams_Panel_Pattern_Desc {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_RegisterInputParams_Panel_Pattern_Desc", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_RegisterInputParams_Panel_Position_Desc {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_RegisterInputParams_Panel_Position_Desc", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_RegisterInputParams_Angle_between_Mullion_and_Transom_Grid_Lines {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_RegisterInputParams_Angle_between_Mullion_and_Transom_Grid_Lines", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_RegisterInputParams_MP {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_RegisterInputParams_MP", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_RegisterInputParams_Mullion_Pattern {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_RegisterInputParams_Mullion_Pattern", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_RegisterInputParams_Mullion_Pattern__Primary_Grid_Lines__of_ARCHICAD_Curtain_Wall_System_ {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_RegisterInputParams_Mullion_Pattern__Primary_Grid_Lines__of_ARCHICAD_Cu" +
                        "rtain_Wall_System_", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_RegisterInputParams_Panel_Pattern {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_RegisterInputParams_Panel_Pattern", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_RegisterInputParams_Pattern_Position {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_RegisterInputParams_Pattern_Position", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_RegisterInputParams_PP {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_RegisterInputParams_PP", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_RegisterInputParams_Ps {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_RegisterInputParams_Ps", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_RegisterInputParams_TP {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_RegisterInputParams_TP", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_RegisterInputParams_TR {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_RegisterInputParams_TR", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_RegisterInputParams_Transom_Pattern {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_RegisterInputParams_Transom_Pattern", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_RegisterInputParams_Transom_Pattern__Secondary_Grid_Lines__of_ARCHICAD_Curtain_Wall_System_ {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_RegisterInputParams_Transom_Pattern__Secondary_Grid_Lines__of_ARCHICAD_" +
                        "Curtain_Wall_System_", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_RegisterInputParams_Transom_Rotation {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_RegisterInputParams_Transom_Rotation", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_SolveInstance_Invalid_Mullion_Pattern_value__It_must_be_greater_than_0_01_m_ {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_SolveInstance_Invalid_Mullion_Pattern_value__It_must_be_greater_than_0_" +
                        "01_m_", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_SolveInstance_Invalid_Pattern_Position_value__It_is_not_in_the__0__1__2__3__aggregation__Using_default_0_ {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_SolveInstance_Invalid_Pattern_Position_value__It_is_not_in_the__0__1__2" +
                        "__3__aggregation__Using_default_0_", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_SolveInstance_Invalid_Pattern_values__The_product_of_the_length_of_Mullion_and_Transom_Patterns_must_be_equal_of_the_length_of_the_Panel_Pattern_ {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_SolveInstance_Invalid_Pattern_values__The_product_of_the_length_of_Mull" +
                        "ion_and_Transom_Patterns_must_be_equal_of_the_length_of_the_Panel_Pattern_", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_SolveInstance_Invalid_Transom_Pattern_value__It_must_be_greater_than_0_01_m_ {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_SolveInstance_Invalid_Transom_Pattern_value__It_must_be_greater_than_0_" +
                        "01_m_", resourceCulture);
            }
        }
        
        internal static string AC_CwSchemeComponent_SolveInstance_Invalid_Transom_Rotation_value__Value_must_be_within_the_range__20_160__ {
            get {
                return ResourceManager.GetString("AC_CwSchemeComponent_SolveInstance_Invalid_Transom_Rotation_value__Value_must_be_within_the_r" +
                        "ange__20_160__", resourceCulture);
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
        
        internal static string AC_Design {
            get {
                return ResourceManager.GetString("AC_Design", resourceCulture);
            }
        }
        
        internal static string AC_Document {
            get {
                return ResourceManager.GetString("AC_Document", resourceCulture);
            }
        }
        
        internal static string AC_Door_ToString_Door {
            get {
                return ResourceManager.GetString("AC_Door_ToString_Door", resourceCulture);
            }
        }
        
        internal static string AC_DoorComponent_AC_DoorComponent_Insert_an_ARCHICAD_Door_into_a_selected_ARCHICAD_Wall_ {
            get {
                return ResourceManager.GetString("AC_DoorComponent_AC_DoorComponent_Insert_an_ARCHICAD_Door_into_a_selected_ARCHICAD_Wall_", resourceCulture);
            }
        }
        
        internal static string AC_DoorComponent_RegisterInputParams_Distance_between_the_Door_insertion_point_and_the_Wall_s_endpoint_along_the_Wall_reference_line_ {
            get {
                return ResourceManager.GetString("AC_DoorComponent_RegisterInputParams_Distance_between_the_Door_insertion_point_and_the_Wall_" +
                        "s_endpoint_along_the_Wall_reference_line_", resourceCulture);
            }
        }
        
        internal static string AC_DoorComponent_RegisterInputParams_Door_Settings {
            get {
                return ResourceManager.GetString("AC_DoorComponent_RegisterInputParams_Door_Settings", resourceCulture);
            }
        }
        
        internal static string AC_DoorComponent_RegisterInputParams_HD {
            get {
                return ResourceManager.GetString("AC_DoorComponent_RegisterInputParams_HD", resourceCulture);
            }
        }
        
        internal static string AC_DoorComponent_RegisterInputParams_Horizontal_Distance {
            get {
                return ResourceManager.GetString("AC_DoorComponent_RegisterInputParams_Horizontal_Distance", resourceCulture);
            }
        }
        
        internal static string AC_DoorComponent_RegisterInputParams_S {
            get {
                return ResourceManager.GetString("AC_DoorComponent_RegisterInputParams_S", resourceCulture);
            }
        }
        
        internal static string AC_DoorComponent_RegisterInputParams_Settings_of_ARCHICAD_Door_ {
            get {
                return ResourceManager.GetString("AC_DoorComponent_RegisterInputParams_Settings_of_ARCHICAD_Door_", resourceCulture);
            }
        }
        
        internal static string AC_DoorComponent_RegisterOutputParams_D {
            get {
                return ResourceManager.GetString("AC_DoorComponent_RegisterOutputParams_D", resourceCulture);
            }
        }
        
        internal static string AC_DoorComponent_RegisterOutputParams_Resulting_ARCHICAD_Door {
            get {
                return ResourceManager.GetString("AC_DoorComponent_RegisterOutputParams_Resulting_ARCHICAD_Door", resourceCulture);
            }
        }
        
        internal static string AC_DoorParam_AC_DoorParam_Contains_a_collection_of_ARCHICAD_Doors_ {
            get {
                return ResourceManager.GetString("AC_DoorParam_AC_DoorParam_Contains_a_collection_of_ARCHICAD_Doors_", resourceCulture);
            }
        }
        
        internal static string AC_DoorParam_HtmlHelp_Source_ARCHICAD_Door_data_can_either_be_produced_by_an_ARCHICAD_Door_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Door_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_ {
            get {
                return ResourceManager.GetString("AC_DoorParam_HtmlHelp_Source_ARCHICAD_Door_data_can_either_be_produced_by_an_ARCHICAD_Door_" +
                        "component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_" +
                        "reference_an_existing_ARCHICAD_Door_element__this_Grasshopper_Network_becomes" +
                        "_dependent_to_your_current_ARCHICAD_model_", resourceCulture);
            }
        }
        
        internal static string AC_DoorParam_HtmlHelp_Source_ARCHICAD_Door_parameter {
            get {
                return ResourceManager.GetString("AC_DoorParam_HtmlHelp_Source_ARCHICAD_Door_parameter", resourceCulture);
            }
        }
        
        internal static string AC_DoorParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_ {
            get {
                return ResourceManager.GetString("AC_DoorParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_" +
                        "an_error_message_for_each_failed_conversion_", resourceCulture);
            }
        }
        
        internal static string AC_DoorParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Door_geometry_ {
            get {
                return ResourceManager.GetString("AC_DoorParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Door_geometry_", resourceCulture);
            }
        }
        
        internal static string AC_DoorSettings_TypeDescription_Door_Settings {
            get {
                return ResourceManager.GetString("AC_DoorSettings_TypeDescription_Door_Settings", resourceCulture);
            }
        }
        
        internal static string AC_DoorSettingsComponent_AC_DoorSettingsComponent_Define_Settings_of_ARCHICAD_Door {
            get {
                return ResourceManager.GetString("AC_DoorSettingsComponent_AC_DoorSettingsComponent_Define_Settings_of_ARCHICAD_Door", resourceCulture);
            }
        }
        
        internal static string AC_DoorSettingsComponent_AC_DoorSettingsComponent_DoorSet {
            get {
                return ResourceManager.GetString("AC_DoorSettingsComponent_AC_DoorSettingsComponent_DoorSet", resourceCulture);
            }
        }
        
        internal static string AC_DoorSettingsComponent_RegisterInputParams_ {
            get {
                return ResourceManager.GetString("AC_DoorSettingsComponent_RegisterInputParams_", resourceCulture);
            }
        }
        
        internal static string AC_DoorSettingsComponent_RegisterInputParams_Anchor_Point {
            get {
                return ResourceManager.GetString("AC_DoorSettingsComponent_RegisterInputParams_Anchor_Point", resourceCulture);
            }
        }
        
        internal static string AC_DoorSettingsComponent_RegisterInputParams_AP {
            get {
                return ResourceManager.GetString("AC_DoorSettingsComponent_RegisterInputParams_AP", resourceCulture);
            }
        }
        
        internal static string AC_DoorSettingsComponent_RegisterInputParams_SH {
            get {
                return ResourceManager.GetString("AC_DoorSettingsComponent_RegisterInputParams_SH", resourceCulture);
            }
        }
        
        internal static string AC_DoorSettingsComponent_RegisterInputParams_Sill_Height {
            get {
                return ResourceManager.GetString("AC_DoorSettingsComponent_RegisterInputParams_Sill_Height", resourceCulture);
            }
        }
        
        internal static string AC_DoorSettingsComponent_RegisterInputParams_Sill_Height__vertical_position_from_the_Wall_base__of_ARCHICAD_Door {
            get {
                return ResourceManager.GetString("AC_DoorSettingsComponent_RegisterInputParams_Sill_Height__vertical_position_from_the_Wall_bas" +
                        "e__of_ARCHICAD_Door", resourceCulture);
            }
        }
        
        internal static string AC_DoorSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Door_Settings {
            get {
                return ResourceManager.GetString("AC_DoorSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Door_Settings", resourceCulture);
            }
        }
        
        internal static string AC_DoorSettingsComponent_RegisterOutputParams_S {
            get {
                return ResourceManager.GetString("AC_DoorSettingsComponent_RegisterOutputParams_S", resourceCulture);
            }
        }
        
        internal static string AC_DoorSettingsComponent_SolveInstance_Invalid_Anchor_Point_value__Must_be__1__0_or_1_ {
            get {
                return ResourceManager.GetString("AC_DoorSettingsComponent_SolveInstance_Invalid_Anchor_Point_value__Must_be__1__0_or_1_", resourceCulture);
            }
        }
        
        internal static string AC_DoorSettingsParam_AC_DoorSettingsParam_Contains_a_collection_of_ARCHICAD_Door {
            get {
                return ResourceManager.GetString("AC_DoorSettingsParam_AC_DoorSettingsParam_Contains_a_collection_of_ARCHICAD_Door", resourceCulture);
            }
        }
        
        internal static string AC_DoorSettingsParam_AC_DoorSettingsParam_DoorSettings {
            get {
                return ResourceManager.GetString("AC_DoorSettingsParam_AC_DoorSettingsParam_DoorSettings", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_AC_DraftingHatch_ {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_AC_DraftingHatch_A_ {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_A_", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_AC_DraftingHatch_Background_Pen {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Background_Pen", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_AC_DraftingHatch_Background_Pen_of_ARCHICAD_Fill_ {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Background_Pen_of_ARCHICAD_Fill_", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_AC_DraftingHatch_BP {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_BP", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_AC_DraftingHatch_Foreground_Pen {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Foreground_Pen", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_AC_DraftingHatch_Foreground_Pen_of_ARCHICAD_Fill_ {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Foreground_Pen_of_ARCHICAD_Fill_", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_AC_DraftingHatch_FP {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_FP", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_AC_DraftingHatch_Layer {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Layer", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_AC_DraftingHatch_Ly {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Ly", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_AC_DraftingHatch_O_ {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_O_", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_AC_DraftingHatch_OP {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_OP", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_AC_DraftingHatch_OT {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_OT", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_AC_DraftingHatch_Outline_Pen {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Outline_Pen", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_AC_DraftingHatch_Outline_Pen_of_ARCHICAD_Fill_ {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Outline_Pen_of_ARCHICAD_Fill_", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_AC_DraftingHatch_Outline_Type {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Outline_Type", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_AC_DraftingHatch_Outline_Type_of_ARCHICAD_Fill_ {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Outline_Type_of_ARCHICAD_Fill_", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_AC_DraftingHatch_P {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_P", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_AC_DraftingHatch_Pattern {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Pattern", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_AC_DraftingHatch_Pattern_of_ARCHICAD_Fill_ {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Pattern_of_ARCHICAD_Fill_", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_AC_DraftingHatch_Show_Area_Text {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Show_Area_Text", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_AC_DraftingHatch_Show_Outline {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Show_Outline", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_Description_Define_Settings_of_ARCHICAD_Drafting_Fill {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_Description_Define_Settings_of_ARCHICAD_Drafting_Fill", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_Name_Fill_Settings_Drafting {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_Name_Fill_Settings_Drafting", resourceCulture);
            }
        }
        
        internal static string AC_DraftingHatch_NickName_FillSetD {
            get {
                return ResourceManager.GetString("AC_DraftingHatch_NickName_FillSetD", resourceCulture);
            }
        }
        
        internal static string AC_ExtrudedShell_ToString_Extruded_Shell {
            get {
                return ResourceManager.GetString("AC_ExtrudedShell_ToString_Extruded_Shell", resourceCulture);
            }
        }
        
        internal static string AC_ExtrudedShellComponent_AC_ExtrudedShellComponent_Create_an_ARCHICAD_Extruded_Shell_defined_by_the_extrusion_profile_and_vector_ {
            get {
                return ResourceManager.GetString("AC_ExtrudedShellComponent_AC_ExtrudedShellComponent_Create_an_ARCHICAD_Extruded_Shell_define" +
                        "d_by_the_extrusion_profile_and_vector_", resourceCulture);
            }
        }
        
        internal static string AC_ExtrudedShellComponent_AC_ExtrudedShellComponent_Shell_Extruded {
            get {
                return ResourceManager.GetString("AC_ExtrudedShellComponent_AC_ExtrudedShellComponent_Shell_Extruded", resourceCulture);
            }
        }
        
        internal static string AC_ExtrudedShellComponent_AC_ExtrudedShellComponent_ShellEx {
            get {
                return ResourceManager.GetString("AC_ExtrudedShellComponent_AC_ExtrudedShellComponent_ShellEx", resourceCulture);
            }
        }
        
        internal static string AC_ExtrudedShellComponent_RegisterInputParams_C {
            get {
                return ResourceManager.GetString("AC_ExtrudedShellComponent_RegisterInputParams_C", resourceCulture);
            }
        }
        
        internal static string AC_ExtrudedShellComponent_RegisterInputParams_Extrusion_Vector {
            get {
                return ResourceManager.GetString("AC_ExtrudedShellComponent_RegisterInputParams_Extrusion_Vector", resourceCulture);
            }
        }
        
        internal static string AC_ExtrudedShellComponent_RegisterInputParams_Extrusion_Vector__it_must_be_perpendicular_to_the_plane_of_the_Profile_Curve__ {
            get {
                return ResourceManager.GetString("AC_ExtrudedShellComponent_RegisterInputParams_Extrusion_Vector__it_must_be_perpendicular_to_t" +
                        "he_plane_of_the_Profile_Curve__", resourceCulture);
            }
        }
        
        internal static string AC_ExtrudedShellComponent_RegisterInputParams_Profile_Curve {
            get {
                return ResourceManager.GetString("AC_ExtrudedShellComponent_RegisterInputParams_Profile_Curve", resourceCulture);
            }
        }
        
        internal static string AC_ExtrudedShellComponent_RegisterInputParams_Profile_curve_of_ARCHICAD_Extruded_Shell_ {
            get {
                return ResourceManager.GetString("AC_ExtrudedShellComponent_RegisterInputParams_Profile_curve_of_ARCHICAD_Extruded_Shell_", resourceCulture);
            }
        }
        
        internal static string AC_ExtrudedShellComponent_RegisterInputParams_S {
            get {
                return ResourceManager.GetString("AC_ExtrudedShellComponent_RegisterInputParams_S", resourceCulture);
            }
        }
        
        internal static string AC_ExtrudedShellComponent_RegisterInputParams_Settings_of_ARCHICAD_Extruded_Shell_ {
            get {
                return ResourceManager.GetString("AC_ExtrudedShellComponent_RegisterInputParams_Settings_of_ARCHICAD_Extruded_Shell_", resourceCulture);
            }
        }
        
        internal static string AC_ExtrudedShellComponent_RegisterInputParams_Shell_Ext__Settings {
            get {
                return ResourceManager.GetString("AC_ExtrudedShellComponent_RegisterInputParams_Shell_Ext__Settings", resourceCulture);
            }
        }
        
        internal static string AC_ExtrudedShellComponent_RegisterInputParams_V {
            get {
                return ResourceManager.GetString("AC_ExtrudedShellComponent_RegisterInputParams_V", resourceCulture);
            }
        }
        
        internal static string AC_ExtrudedShellComponent_RegisterOutputParams_Resulting_ARCHICAD_Shell {
            get {
                return ResourceManager.GetString("AC_ExtrudedShellComponent_RegisterOutputParams_Resulting_ARCHICAD_Shell", resourceCulture);
            }
        }
        
        internal static string AC_ExtrudedShellComponent_RegisterOutputParams_Shell {
            get {
                return ResourceManager.GetString("AC_ExtrudedShellComponent_RegisterOutputParams_Shell", resourceCulture);
            }
        }
        
        internal static string AC_ExtrudedShellComponent_SolveInstance_Invalid_Vector_value__The_given_Vector_is_NullVector {
            get {
                return ResourceManager.GetString("AC_ExtrudedShellComponent_SolveInstance_Invalid_Vector_value__The_given_Vector_is_NullVector", resourceCulture);
            }
        }
        
        internal static string AC_ExtShellSettings_TypeDescription_Extruded_Shell_Settings {
            get {
                return ResourceManager.GetString("AC_ExtShellSettings_TypeDescription_Extruded_Shell_Settings", resourceCulture);
            }
        }
        
        internal static string AC_ExtShellSettingsComponent_AC_ExtShellSettingsComponent_Shell_Ext__Settings {
            get {
                return ResourceManager.GetString("AC_ExtShellSettingsComponent_AC_ExtShellSettingsComponent_Shell_Ext__Settings", resourceCulture);
            }
        }
        
        internal static string AC_ExtShellSettingsComponent_AC_ExtShellSettingsComponent_ShellExSet {
            get {
                return ResourceManager.GetString("AC_ExtShellSettingsComponent_AC_ExtShellSettingsComponent_ShellExSet", resourceCulture);
            }
        }
        
        internal static string AC_ExtShellSettingsComponent_AppendAdditionalComponentMenuItems_Basic {
            get {
                return ResourceManager.GetString("AC_ExtShellSettingsComponent_AppendAdditionalComponentMenuItems_Basic", resourceCulture);
            }
        }
        
        internal static string AC_ExtShellSettingsComponent_AppendAdditionalComponentMenuItems_Structure_of_ARCHICAD_Shell {
            get {
                return ResourceManager.GetString("AC_ExtShellSettingsComponent_AppendAdditionalComponentMenuItems_Structure_of_ARCHICAD_Shell", resourceCulture);
            }
        }
        
        internal static string AC_ExtShellSettingsComponent_FullNamesChanged_S {
            get {
                return ResourceManager.GetString("AC_ExtShellSettingsComponent_FullNamesChanged_S", resourceCulture);
            }
        }
        
        internal static string AC_ExtShellSettingsComponent_FullNamesChanged_Shell_Settings {
            get {
                return ResourceManager.GetString("AC_ExtShellSettingsComponent_FullNamesChanged_Shell_Settings", resourceCulture);
            }
        }
        
        internal static string AC_ExtShellSettingsComponent_OnBasicExtShellClicked_Structure {
            get {
                return ResourceManager.GetString("AC_ExtShellSettingsComponent_OnBasicExtShellClicked_Structure", resourceCulture);
            }
        }
        
        internal static string AC_ExtShellSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Shell_Settings {
            get {
                return ResourceManager.GetString("AC_ExtShellSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Shell_Settings", resourceCulture);
            }
        }
        
        internal static string AC_ExtShellSettingsParam_AC_ExtShellSettingsParam_Contains_a_collection_of_ARCHICAD_Extruded_Shell_settings_ {
            get {
                return ResourceManager.GetString("AC_ExtShellSettingsParam_AC_ExtShellSettingsParam_Contains_a_collection_of_ARCHICAD_Extruded" +
                        "_Shell_settings_", resourceCulture);
            }
        }
        
        internal static string AC_ExtShellSettingsParam_AC_ExtShellSettingsParam_ExtrudedShellSettings {
            get {
                return ResourceManager.GetString("AC_ExtShellSettingsParam_AC_ExtShellSettingsParam_ExtrudedShellSettings", resourceCulture);
            }
        }
        
        internal static string AC_FillPattern_TypeDescription_Fill_Pattern {
            get {
                return ResourceManager.GetString("AC_FillPattern_TypeDescription_Fill_Pattern", resourceCulture);
            }
        }
        
        internal static string AC_FillPatternParam_AC_FillPatternParam_FillPatt {
            get {
                return ResourceManager.GetString("AC_FillPatternParam_AC_FillPatternParam_FillPatt", resourceCulture);
            }
        }
        
        internal static string AC_FillPatternParam_AC_FillPatternParam_Represents_a_Fill_Pattern_of_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_FillPatternParam_AC_FillPatternParam_Represents_a_Fill_Pattern_of_your_current_ARCHICAD_p" +
                        "roject_", resourceCulture);
            }
        }
        
        internal static string AC_FillPatternParam_HtmlHelp_Source_ARCHICAD_Fill_Pattern_Selector {
            get {
                return ResourceManager.GetString("AC_FillPatternParam_HtmlHelp_Source_ARCHICAD_Fill_Pattern_Selector", resourceCulture);
            }
        }
        
        internal static string AC_FillPatternParam_HtmlHelp_Source_By_using_the_Fill_Pattern_Selector_you_reference_a_pattern_loaded_into_the_Fill_Types_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_FillPatternParam_HtmlHelp_Source_By_using_the_Fill_Pattern_Selector_you_reference_a_patt" +
                        "ern_loaded_into_the_Fill_Types_attribute_collection_of_your_current_ARCHICAD_" +
                        "project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_curr" +
                        "ent_ARCHICAD_project_", resourceCulture);
            }
        }
        
        internal static string AC_FillPatternParam_HtmlHelp_Source_Fill_Pattern_Selector_is_a_special_interface_object_that_provides_the_list_of_Fill_Pattern_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Fill_Patterns_is_ARCHICAD_ {
            get {
                return ResourceManager.GetString("AC_FillPatternParam_HtmlHelp_Source_Fill_Pattern_Selector_is_a_special_interface_object_tha" +
                        "t_provides_the_list_of_Fill_Pattern_attributes_available_in_your_current_ARCH" +
                        "ICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_av" +
                        "ailable_Fill_Patterns_is_ARCHICAD_", resourceCulture);
            }
        }
        
        internal static string AC_FillPatternPersistentParam_AC_FillPatternPersistentParam_Contains_a_collection_of_ARCHICAD_Fill_Pattern_attributes_ {
            get {
                return ResourceManager.GetString("AC_FillPatternPersistentParam_AC_FillPatternPersistentParam_Contains_a_collection_of_ARCHICAD" +
                        "_Fill_Pattern_attributes_", resourceCulture);
            }
        }
    }
}
