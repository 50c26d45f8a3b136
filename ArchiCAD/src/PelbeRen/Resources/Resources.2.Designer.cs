namespace PelbeRen.Resources {
    internal partial class Resources {
        
        internal static string AC_BasicSlantedWall_SolveInstance_Invalid_Outside_Slant_Angle_value__It_must_be_in_range__1_179__ {
            get {
                return ResourceManager.GetString("AC_BasicSlantedWall_SolveInstance_Invalid_Outside_Slant_Angle_value__It_must_be_" +
                        "in_range__1_179__", resourceCulture);
            }
        }
        
        internal static string AC_BasicSlantedWall_SolveInstance_Invalid_Thickness_value__It_must_be_positive_ {
            get {
                return ResourceManager.GetString("AC_BasicSlantedWall_SolveInstance_Invalid_Thickness_value__It_must_be_positive_", resourceCulture);
            }
        }
        
        internal static string AC_BasicTrapezoidWall_AC_BasicTrapezoidWall_Second_Thickness_of_Trapezoid_ARCHICAD_Wall {
            get {
                return ResourceManager.GetString("AC_BasicTrapezoidWall_AC_BasicTrapezoidWall_Second_Thickness_of_Trapezoid_ARCHICAD" +
                        "_Wall", resourceCulture);
            }
        }
        
        internal static string AC_BasicTrapezoidWall_AC_BasicTrapezoidWall_Thickness_Trapezoid {
            get {
                return ResourceManager.GetString("AC_BasicTrapezoidWall_AC_BasicTrapezoidWall_Thickness_Trapezoid", resourceCulture);
            }
        }
        
        internal static string AC_BasicTrapezoidWall_AC_BasicTrapezoidWall_ThT {
            get {
                return ResourceManager.GetString("AC_BasicTrapezoidWall_AC_BasicTrapezoidWall_ThT", resourceCulture);
            }
        }
        
        internal static string AC_BasicTrapezoidWall_SolveInstance_Invalid_Thickness_Trapezoid_value__It_must_be_positive_ {
            get {
                return ResourceManager.GetString("AC_BasicTrapezoidWall_SolveInstance_Invalid_Thickness_Trapezoid_value__It_must_be_" +
                        "positive_", resourceCulture);
            }
        }
        
        internal static string AC_Beam_ToString_Beam {
            get {
                return ResourceManager.GetString("AC_Beam_ToString_Beam", resourceCulture);
            }
        }
        
        internal static string AC_BeamComponent_AC_BeamComponent_Create_an_ARCHICAD_Beam_defined_by_a_curve_ {
            get {
                return ResourceManager.GetString("AC_BeamComponent_AC_BeamComponent_Create_an_ARCHICAD_Beam_defined_by_a_curve_", resourceCulture);
            }
        }
        
        internal static string AC_BeamComponent_RegisterInputParams_Axis_curve_of_ARCHICAD_Beam {
            get {
                return ResourceManager.GetString("AC_BeamComponent_RegisterInputParams_Axis_curve_of_ARCHICAD_Beam", resourceCulture);
            }
        }
        
        internal static string AC_BeamComponent_RegisterInputParams_Beam_Settings {
            get {
                return ResourceManager.GetString("AC_BeamComponent_RegisterInputParams_Beam_Settings", resourceCulture);
            }
        }
        
        internal static string AC_BeamComponent_RegisterInputParams_C {
            get {
                return ResourceManager.GetString("AC_BeamComponent_RegisterInputParams_C", resourceCulture);
            }
        }
        
        internal static string AC_BeamComponent_RegisterInputParams_Curve {
            get {
                return ResourceManager.GetString("AC_BeamComponent_RegisterInputParams_Curve", resourceCulture);
            }
        }
        
        internal static string AC_BeamComponent_RegisterInputParams_S {
            get {
                return ResourceManager.GetString("AC_BeamComponent_RegisterInputParams_S", resourceCulture);
            }
        }
        
        internal static string AC_BeamComponent_RegisterInputParams_Settings_of_ARCHICAD_Beam_ {
            get {
                return ResourceManager.GetString("AC_BeamComponent_RegisterInputParams_Settings_of_ARCHICAD_Beam_", resourceCulture);
            }
        }
        
        internal static string AC_BeamComponent_RegisterOutputParams_B {
            get {
                return ResourceManager.GetString("AC_BeamComponent_RegisterOutputParams_B", resourceCulture);
            }
        }
        
        internal static string AC_BeamComponent_RegisterOutputParams_Resulting_ARCHICAD_Beam {
            get {
                return ResourceManager.GetString("AC_BeamComponent_RegisterOutputParams_Resulting_ARCHICAD_Beam", resourceCulture);
            }
        }
        
        internal static string AC_BeamComponent_SolveInstance_Invalid_Inside_Slant_Angle_value__It_must_be_in_range___89__89__ {
            get {
                return ResourceManager.GetString("AC_BeamComponent_SolveInstance_Invalid_Inside_Slant_Angle_value__It_must_be_in_rang" +
                        "e___89__89__", resourceCulture);
            }
        }
        
        internal static string AC_BeamComponent_SolveInstance_Non_linear_curve_segments_need_to_be_on_the_XY_plane_ {
            get {
                return ResourceManager.GetString("AC_BeamComponent_SolveInstance_Non_linear_curve_segments_need_to_be_on_the_XY_plane_", resourceCulture);
            }
        }
        
        internal static string AC_BeamPersistentGeometryParam_AC_BeamPersistentGeometryParam_Contains_a_collection_of_ARCHICAD_Beams_ {
            get {
                return ResourceManager.GetString("AC_BeamPersistentGeometryParam_AC_BeamPersistentGeometryParam_Contains_a_collection" +
                        "_of_ARCHICAD_Beams_", resourceCulture);
            }
        }
        
        internal static string AC_BeamPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Beam_data_can_either_be_produced_by_an_ARCHICAD_Beam_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Beam_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_ {
            get {
                return ResourceManager.GetString("AC_BeamPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Beam_data_can_either_be_pr" +
                        "oduced_by_an_ARCHICAD_Beam_component__or_they_can_be_referenced_objects_in_the_A" +
                        "RCHICAD_model__If_you_reference_an_existing_ARCHICAD_Beam_element__this_Grasshop" +
                        "per_Network_becomes_dependent_to_your_current_ARCHICAD_model_", resourceCulture);
            }
        }
        
        internal static string AC_BeamPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Beam_parameter {
            get {
                return ResourceManager.GetString("AC_BeamPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Beam_parameter", resourceCulture);
            }
        }
        
        internal static string AC_BeamPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_ {
            get {
                return ResourceManager.GetString("AC_BeamPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__" +
                        "the_parameter_will_contain_an_error_message_for_each_failed_conversion_", resourceCulture);
            }
        }
        
        internal static string AC_BeamPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Beam_geometry_ {
            get {
                return ResourceManager.GetString("AC_BeamPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD" +
                        "_Beam_geometry_", resourceCulture);
            }
        }
        
        internal static string AC_BeamSettings_IsValidWhyNot_Null_Element {
            get {
                return ResourceManager.GetString("AC_BeamSettings_IsValidWhyNot_Null_Element", resourceCulture);
            }
        }
        
        internal static string AC_BeamSettings_TypeDescription_Beam_Settings {
            get {
                return ResourceManager.GetString("AC_BeamSettings_TypeDescription_Beam_Settings", resourceCulture);
            }
        }
        
        internal static string AC_BeamSettingsComponent_AC_BeamSettingsComponent_BeamSet {
            get {
                return ResourceManager.GetString("AC_BeamSettingsComponent_AC_BeamSettingsComponent_BeamSet", resourceCulture);
            }
        }
        
        internal static string AC_BeamSettingsComponent_AC_BeamSettingsComponent_Define_Settings_of_ARCHICAD_Beam {
            get {
                return ResourceManager.GetString("AC_BeamSettingsComponent_AC_BeamSettingsComponent_Define_Settings_of_ARCHICAD_Beam" +
                        "", resourceCulture);
            }
        }
        
        internal static string AC_BeamSettingsComponent_AppendAdditionalComponentMenuItems_Complex_Profile {
            get {
                return ResourceManager.GetString("AC_BeamSettingsComponent_AppendAdditionalComponentMenuItems_Complex_Profile", resourceCulture);
            }
        }
        
        internal static string AC_BeamSettingsComponent_AppendAdditionalComponentMenuItems_Rectangular {
            get {
                return ResourceManager.GetString("AC_BeamSettingsComponent_AppendAdditionalComponentMenuItems_Rectangular", resourceCulture);
            }
        }
        
        internal static string AC_BeamSettingsComponent_AppendAdditionalComponentMenuItems_Structure_of_ARCHICAD_Beam {
            get {
                return ResourceManager.GetString("AC_BeamSettingsComponent_AppendAdditionalComponentMenuItems_Structure_of_ARCHICAD_B" +
                        "eam", resourceCulture);
            }
        }
        
        internal static string AC_BeamSettingsComponent_FullNamesChanged_S {
            get {
                return ResourceManager.GetString("AC_BeamSettingsComponent_FullNamesChanged_S", resourceCulture);
            }
        }
        
        internal static string AC_BeamSettingsComponent_OnRectangularBeamClicked_Structure {
            get {
                return ResourceManager.GetString("AC_BeamSettingsComponent_OnRectangularBeamClicked_Structure", resourceCulture);
            }
        }
        
        internal static string AC_BeamSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Beam_Settings {
            get {
                return ResourceManager.GetString("AC_BeamSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Beam_Settings", resourceCulture);
            }
        }
        
        internal static string AC_BeamSettingsParam_AC_BeamSettingsParam_BeamSettings {
            get {
                return ResourceManager.GetString("AC_BeamSettingsParam_AC_BeamSettingsParam_BeamSettings", resourceCulture);
            }
        }
        
        internal static string AC_BeamSettingsParam_AC_BeamSettingsParam_Contains_a_collection_of_ARCHICAD_Beams {
            get {
                return ResourceManager.GetString("AC_BeamSettingsParam_AC_BeamSettingsParam_Contains_a_collection_of_ARCHICAD_Beams" +
                        "", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterial_TypeDescription_Building_Material {
            get {
                return ResourceManager.GetString("AC_BuildingMaterial_TypeDescription_Building_Material", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterialParam_AC_BuildingMaterialParam_BuildMat {
            get {
                return ResourceManager.GetString("AC_BuildingMaterialParam_AC_BuildingMaterialParam_BuildMat", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterialParam_AC_BuildingMaterialParam_Represents_a_Building_Material_of_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_BuildingMaterialParam_AC_BuildingMaterialParam_Represents_a_Building_Material_of" +
                        "_your_current_ARCHICAD_project_", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterialParam_HtmlHelp_Source_ARCHICAD_Building_Material_Selector {
            get {
                return ResourceManager.GetString("AC_BuildingMaterialParam_HtmlHelp_Source_ARCHICAD_Building_Material_Selector", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterialParam_HtmlHelp_Source_Building_Material_Selector_is_a_special_interface_object_that_provides_a_list_of_Building_Material_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Building_Materials_in_ARCHICAD_ {
            get {
                return ResourceManager.GetString("AC_BuildingMaterialParam_HtmlHelp_Source_Building_Material_Selector_is_a_special_i" +
                        "nterface_object_that_provides_a_list_of_Building_Material_attributes_available" +
                        "_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_chang" +
                        "e_in_the_set_of_available_Building_Materials_in_ARCHICAD_", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterialParam_HtmlHelp_Source_By_using_the_Building_Material_Selector_you_reference_a_material_loaded_into_the_Building_Material_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_BuildingMaterialParam_HtmlHelp_Source_By_using_the_Building_Material_Selector_y" +
                        "ou_reference_a_material_loaded_into_the_Building_Material_attribute_collection_" +
                        "of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes" +
                        "_dependent_on_your_current_ARCHICAD_project_", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterialPersistentParam_AC_BuildingMaterialPersistentParam_Contains_a_collection_of_ARCHICAD_Building_Material_attributes_ {
            get {
                return ResourceManager.GetString("AC_BuildingMaterialPersistentParam_AC_BuildingMaterialPersistentParam_Contains_a_col" +
                        "lection_of_ARCHICAD_Building_Material_attributes_", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterialPersistentParam_AC_BuildingMaterialPersistentParam_Material {
            get {
                return ResourceManager.GetString("AC_BuildingMaterialPersistentParam_AC_BuildingMaterialPersistentParam_Material", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterialPersistentParam_HtmlHelp_Source_ARCHICAD_Building_Material_data_can_be_provided_by_the_ARCHICAD_Building_Material_Selector_node_ {
            get {
                return ResourceManager.GetString("AC_BuildingMaterialPersistentParam_HtmlHelp_Source_ARCHICAD_Building_Material_data" +
                        "_can_be_provided_by_the_ARCHICAD_Building_Material_Selector_node_", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterialPersistentParam_HtmlHelp_Source_ARCHICAD_Building_Material_data_references_a_Building_Material_loaded_into_the_Building_Material_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_BuildingMaterialPersistentParam_HtmlHelp_Source_ARCHICAD_Building_Material_data" +
                        "_references_a_Building_Material_loaded_into_the_Building_Material_attribute_co" +
                        "llection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_networ" +
                        "k_becomes_dependent_on_your_current_ARCHICAD_project_", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterialPersistentParam_HtmlHelp_Source_ARCHICAD_Building_Material_parameter {
            get {
                return ResourceManager.GetString("AC_BuildingMaterialPersistentParam_HtmlHelp_Source_ARCHICAD_Building_Material_param" +
                        "eter", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterialPersistentParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_ {
            get {
                return ResourceManager.GetString("AC_BuildingMaterialPersistentParam_HtmlHelp_Source_If_confronted_with_uncastable_dat" +
                        "a__the_parameter_will_contain_an_error_message_for_each_failed_conversion_", resourceCulture);
            }
        }
        
        internal static string AC_BuildingMaterialPersistentParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Building_Material_attributes_ {
            get {
                return ResourceManager.GetString("AC_BuildingMaterialPersistentParam_HtmlHelp_Source_Represents_a_collection_of_ARCHI" +
                        "CAD_Building_Material_attributes_", resourceCulture);
            }
        }
        
        internal static string AC_Cancel_Button {
            get {
                return ResourceManager.GetString("AC_Cancel_Button", resourceCulture);
            }
        }
        
        internal static string AC_CircularColumn_AC_CircularColumn_Core_Diameter {
            get {
                return ResourceManager.GetString("AC_CircularColumn_AC_CircularColumn_Core_Diameter", resourceCulture);
            }
        }
        
        internal static string AC_CircularColumn_AC_CircularColumn_Core_Diameter_of_ARCHICAD_Column {
            get {
                return ResourceManager.GetString("AC_CircularColumn_AC_CircularColumn_Core_Diameter_of_ARCHICAD_Column", resourceCulture);
            }
        }
        
        internal static string AC_CircularColumn_Description_Define_Settings_of_ARCHICAD_Circular_Column {
            get {
                return ResourceManager.GetString("AC_CircularColumn_Description_Define_Settings_of_ARCHICAD_Circular_Column", resourceCulture);
            }
        }
        
        internal static string AC_CircularColumn_Name_Column_Settings_Circular {
            get {
                return ResourceManager.GetString("AC_CircularColumn_Name_Column_Settings_Circular", resourceCulture);
            }
        }
        
        internal static string AC_CircularColumn_NickName_ColumnSetC {
            get {
                return ResourceManager.GetString("AC_CircularColumn_NickName_ColumnSetC", resourceCulture);
            }
        }
        
        internal static string AC_CircularColumn_SolveInstance_Invalid_Core_Dimension_value__Must_be_positive_ {
            get {
                return ResourceManager.GetString("AC_CircularColumn_SolveInstance_Invalid_Core_Dimension_value__Must_be_positive_", resourceCulture);
            }
        }
        
        internal static string AC_Column_ToString_Column {
            get {
                return ResourceManager.GetString("AC_Column_ToString_Column", resourceCulture);
            }
        }
        
        internal static string AC_ColumnPersistentGeometryParam_AC_ColumnPersistentGeometryParam_Colu {
            get {
                return ResourceManager.GetString("AC_ColumnPersistentGeometryParam_AC_ColumnPersistentGeometryParam_Colu", resourceCulture);
            }
        }
        
        internal static string AC_ColumnPersistentGeometryParam_AC_ColumnPersistentGeometryParam_Contains_a_collection_of_ARCHICAD_Columns_ {
            get {
                return ResourceManager.GetString("AC_ColumnPersistentGeometryParam_AC_ColumnPersistentGeometryParam_Contains_a_collect" +
                        "ion_of_ARCHICAD_Columns_", resourceCulture);
            }
        }
        
        internal static string AC_ColumnPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Column_data_can_either_be_produced_by_an_ARCHICAD_Column_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Column_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_ {
            get {
                return ResourceManager.GetString("AC_ColumnPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Column_data_can_either_b" +
                        "e_produced_by_an_ARCHICAD_Column_component__or_they_can_be_referenced_objects_i" +
                        "n_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Column_element__this" +
                        "_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_", resourceCulture);
            }
        }
        
        internal static string AC_ColumnPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Column_parameter {
            get {
                return ResourceManager.GetString("AC_ColumnPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Column_parameter", resourceCulture);
            }
        }
        
        internal static string AC_ColumnPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_ {
            get {
                return ResourceManager.GetString("AC_ColumnPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data_" +
                        "_the_parameter_will_contain_an_error_message_for_each_failed_conversion_", resourceCulture);
            }
        }
        
        internal static string AC_ColumnPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Column_geometry_ {
            get {
                return ResourceManager.GetString("AC_ColumnPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD" +
                        "_Column_geometry_", resourceCulture);
            }
        }
        
        internal static string AC_ColumnSettings_IsValidWhyNot_Null_Element {
            get {
                return ResourceManager.GetString("AC_ColumnSettings_IsValidWhyNot_Null_Element", resourceCulture);
            }
        }
        
        internal static string AC_ColumnSettings_TypeDescription_Column_Settings {
            get {
                return ResourceManager.GetString("AC_ColumnSettings_TypeDescription_Column_Settings", resourceCulture);
            }
        }
        
        internal static string AC_ColumnSettingsComponent_AC_ColumnSettingsComponent_ColumnSet {
            get {
                return ResourceManager.GetString("AC_ColumnSettingsComponent_AC_ColumnSettingsComponent_ColumnSet", resourceCulture);
            }
        }
        
        internal static string AC_ColumnSettingsComponent_AC_ColumnSettingsComponent_Define_Settings_of_ARCHICAD_Column {
            get {
                return ResourceManager.GetString("AC_ColumnSettingsComponent_AC_ColumnSettingsComponent_Define_Settings_of_ARCHICAD_C" +
                        "olumn", resourceCulture);
            }
        }
        
        internal static string AC_ColumnSettingsComponent_AppendAdditionalComponentMenuItems_Circular {
            get {
                return ResourceManager.GetString("AC_ColumnSettingsComponent_AppendAdditionalComponentMenuItems_Circular", resourceCulture);
            }
        }
        
        internal static string AC_ColumnSettingsComponent_AppendAdditionalComponentMenuItems_Complex_Profile {
            get {
                return ResourceManager.GetString("AC_ColumnSettingsComponent_AppendAdditionalComponentMenuItems_Complex_Profile", resourceCulture);
            }
        }
        
        internal static string AC_ColumnSettingsComponent_AppendAdditionalComponentMenuItems_Rectangular {
            get {
                return ResourceManager.GetString("AC_ColumnSettingsComponent_AppendAdditionalComponentMenuItems_Rectangular", resourceCulture);
            }
        }
        
        internal static string AC_ColumnSettingsComponent_AppendAdditionalComponentMenuItems_Structure_of_ARCHICAD_Column {
            get {
                return ResourceManager.GetString("AC_ColumnSettingsComponent_AppendAdditionalComponentMenuItems_Structure_of_ARCHICAD_" +
                        "Column", resourceCulture);
            }
        }
        
        internal static string AC_ColumnSettingsComponent_FullNamesChanged_S {
            get {
                return ResourceManager.GetString("AC_ColumnSettingsComponent_FullNamesChanged_S", resourceCulture);
            }
        }
        
        internal static string AC_ColumnSettingsComponent_OnRectangularColumnClicked_Structure {
            get {
                return ResourceManager.GetString("AC_ColumnSettingsComponent_OnRectangularColumnClicked_Structure", resourceCulture);
            }
        }
        
        internal static string AC_ColumnSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Column_Settings {
            get {
                return ResourceManager.GetString("AC_ColumnSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Column_Settings" +
                        "", resourceCulture);
            }
        }
        
        internal static string AC_ColumnSettingsParam_AC_ColumnSettingsParam_ColumnSettings {
            get {
                return ResourceManager.GetString("AC_ColumnSettingsParam_AC_ColumnSettingsParam_ColumnSettings", resourceCulture);
            }
        }
        
        internal static string AC_ColumnSettingsParam_AC_ColumnSettingsParam_Contains_a_collection_of_ARCHICAD_Columns_ {
            get {
                return ResourceManager.GetString("AC_ColumnSettingsParam_AC_ColumnSettingsParam_Contains_a_collection_of_ARCHICAD_Col" +
                        "umns_", resourceCulture);
            }
        }
        
        internal static string AC_Component_HtmlHelp_Source_ {
            get {
                return ResourceManager.GetString("AC_Component_HtmlHelp_Source_", resourceCulture);
            }
        }
        
        internal static string AC_Component_RegisterInputParams_ {
            get {
                return ResourceManager.GetString("AC_Component_RegisterInputParams_", resourceCulture);
            }
        }
        
        internal static string AC_Component_RegisterInputParams_Sy {
            get {
                return ResourceManager.GetString("AC_Component_RegisterInputParams_Sy", resourceCulture);
            }
        }
        
        internal static string AC_Component_RegisterInputParams_Synchronize {
            get {
                return ResourceManager.GetString("AC_Component_RegisterInputParams_Synchronize", resourceCulture);
            }
        }
        
        internal static string AC_Component_SolveInstance_Invalid_Synchronize_parameter_ {
            get {
                return ResourceManager.GetString("AC_Component_SolveInstance_Invalid_Synchronize_parameter_", resourceCulture);
            }
        }
        
        internal static string AC_Composite_TypeDescription_Composite {
            get {
                return ResourceManager.GetString("AC_Composite_TypeDescription_Composite", resourceCulture);
            }
        }
        
        internal static string AC_CompositeExtShell_AC_CompositeExtShell_C {
            get {
                return ResourceManager.GetString("AC_CompositeExtShell_AC_CompositeExtShell_C", resourceCulture);
            }
        }
        
        internal static string AC_CompositeExtShell_AC_CompositeExtShell_Composite {
            get {
                return ResourceManager.GetString("AC_CompositeExtShell_AC_CompositeExtShell_Composite", resourceCulture);
            }
        }
        
        internal static string AC_CompositeExtShell_AC_CompositeExtShell_Composite_of_ARCHICAD_Roof {
            get {
                return ResourceManager.GetString("AC_CompositeExtShell_AC_CompositeExtShell_Composite_of_ARCHICAD_Roof", resourceCulture);
            }
        }
        
        internal static string AC_CompositeExtShell_Description_Define_Settings_of_ARCHICAD_Composite_Extruded_Shell {
            get {
                return ResourceManager.GetString("AC_CompositeExtShell_Description_Define_Settings_of_ARCHICAD_Composite_Extruded_Sh" +
                        "ell", resourceCulture);
            }
        }
        
        internal static string AC_CompositeExtShell_Name_Shell_Ext__Settings_Composite {
            get {
                return ResourceManager.GetString("AC_CompositeExtShell_Name_Shell_Ext__Settings_Composite", resourceCulture);
            }
        }
        
        internal static string AC_CompositeExtShell_NickName_ShellExSetC {
            get {
                return ResourceManager.GetString("AC_CompositeExtShell_NickName_ShellExSetC", resourceCulture);
            }
        }
        
        internal static string AC_CompositeExtShell_SolveInstance_Invalid_Composite_value__The_selected_Composite_is_incompatible_with_ARCHICAD_Shells_ {
            get {
                return ResourceManager.GetString("AC_CompositeExtShell_SolveInstance_Invalid_Composite_value__The_selected_Composite_i" +
                        "s_incompatible_with_ARCHICAD_Shells_", resourceCulture);
            }
        }
        
        internal static string AC_CompositeParam_AC_CompositeParam_Comp {
            get {
                return ResourceManager.GetString("AC_CompositeParam_AC_CompositeParam_Comp", resourceCulture);
            }
        }
        
        internal static string AC_CompositeParam_AC_CompositeParam_Represents_a_Composite_of_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_CompositeParam_AC_CompositeParam_Represents_a_Composite_of_your_current_ARCHICAD" +
                        "_project_", resourceCulture);
            }
        }
        
        internal static string AC_CompositeParam_HtmlHelp_Source_ARCHICAD_Composite_Selector {
            get {
                return ResourceManager.GetString("AC_CompositeParam_HtmlHelp_Source_ARCHICAD_Composite_Selector", resourceCulture);
            }
        }
        
        internal static string AC_CompositeParam_HtmlHelp_Source_By_using_the_Composite_Selector_you_reference_a_Composite_loaded_into_the_Composite_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_CompositeParam_HtmlHelp_Source_By_using_the_Composite_Selector_you_reference_a_C" +
                        "omposite_loaded_into_the_Composite_attribute_collection_of_your_current_ARCHICAD" +
                        "_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_curre" +
                        "nt_ARCHICAD_project_", resourceCulture);
            }
        }
        
        internal static string AC_CompositeParam_HtmlHelp_Source_Composite_Selector_is_a_special_interface_object_that_provides_a_list_of_Composite_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Composites_in_ARCHICAD_ {
            get {
                return ResourceManager.GetString("AC_CompositeParam_HtmlHelp_Source_Composite_Selector_is_a_special_interface_object_" +
                        "that_provides_a_list_of_Composite_attributes_available_in_your_current_ARCHICAD" +
                        "_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available" +
                        "_Composites_in_ARCHICAD_", resourceCulture);
            }
        }
        
        internal static string AC_CompositePersistentParam_AC_CompositePersistentParam_Contains_a_collection_of_ARCHICAD_Composite_attributes_ {
            get {
                return ResourceManager.GetString("AC_CompositePersistentParam_AC_CompositePersistentParam_Contains_a_collection_of_ARCH" +
                        "ICAD_Composite_attributes_", resourceCulture);
            }
        }
        
        internal static string AC_CompositePersistentParam_HtmlHelp_Source_ARCHICAD_Composite_data_can_be_provided_by_the_ARCHICAD_Composite_Selector_node_ {
            get {
                return ResourceManager.GetString("AC_CompositePersistentParam_HtmlHelp_Source_ARCHICAD_Composite_data_can_be_provided_" +
                        "by_the_ARCHICAD_Composite_Selector_node_", resourceCulture);
            }
        }
        
        internal static string AC_CompositePersistentParam_HtmlHelp_Source_ARCHICAD_Composite_data_references_a_Composite_loaded_into_the_Composite_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_CompositePersistentParam_HtmlHelp_Source_ARCHICAD_Composite_data_references_a_Co" +
                        "mposite_loaded_into_the_Composite_attribute_collection_of_your_current_ARCHICAD_" +
                        "project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current" +
                        "_ARCHICAD_project_", resourceCulture);
            }
        }
        
        internal static string AC_CompositePersistentParam_HtmlHelp_Source_ARCHICAD_Composite_parameter {
            get {
                return ResourceManager.GetString("AC_CompositePersistentParam_HtmlHelp_Source_ARCHICAD_Composite_parameter", resourceCulture);
            }
        }
        
        internal static string AC_CompositePersistentParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_ {
            get {
                return ResourceManager.GetString("AC_CompositePersistentParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_" +
                        "parameter_will_contain_an_error_message_for_each_failed_conversion_", resourceCulture);
            }
        }
        
        internal static string AC_CompositePersistentParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Composite_attributes_ {
            get {
                return ResourceManager.GetString("AC_CompositePersistentParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Com" +
                        "posite_attributes_", resourceCulture);
            }
        }
    }
}
