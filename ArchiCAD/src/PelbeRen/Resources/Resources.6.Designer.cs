namespace PelbeRen.Resources {
    internal partial class Resources {
        
        internal static string AC_MaterialParam_HtmlHelp_Source_By_using_the_Surface_Selector_you_reference_a_material_loaded_into_the_Surface_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_MaterialParam_HtmlHelp_Source_By_using_the_Surface_Selector_you_reference_a_material" +
                        "_loaded_into_the_Surface_attribute_collection_of_your_current_ARCHICAD_project" +
                        "__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCH" +
                        "ICAD_project_", resourceCulture);
            }
        }
        
        internal static string AC_MaterialParam_HtmlHelp_Source_Surface_Selector_is_a_special_interface_object_that_provides_a_list_of_Surface_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Surface_in_ARCHICAD_ {
            get {
                return ResourceManager.GetString("AC_MaterialParam_HtmlHelp_Source_Surface_Selector_is_a_special_interface_object_that_pro" +
                        "vides_a_list_of_Surface_attributes_available_in_your_current_ARCHICAD_project_" +
                        "_The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Surface" +
                        "_in_ARCHICAD_", resourceCulture);
            }
        }
        
        internal static string AC_MaterialPersistentParam_AC_MaterialPersistentParam_Contains_a_collection_of_ARCHICAD_Surface_attributes_ {
            get {
                return ResourceManager.GetString("AC_MaterialPersistentParam_AC_MaterialPersistentParam_Contains_a_collection_of_ARCHICAD_" +
                        "Surface_attributes_", resourceCulture);
            }
        }
        
        internal static string AC_MaterialPersistentParam_HtmlHelp_Source_ARCHICAD_Surface_data_can_be_provided_by_the_ARCHICAD_Surface_Selector_node_ {
            get {
                return ResourceManager.GetString("AC_MaterialPersistentParam_HtmlHelp_Source_ARCHICAD_Surface_data_can_be_provided_by_the_A" +
                        "RCHICAD_Surface_Selector_node_", resourceCulture);
            }
        }
        
        internal static string AC_MaterialPersistentParam_HtmlHelp_Source_ARCHICAD_Surface_data_references_a_Surface_loaded_into_the_Surface_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_MaterialPersistentParam_HtmlHelp_Source_ARCHICAD_Surface_data_references_a_Surface_lo" +
                        "aded_into_the_Surface_attribute_collection_of_your_current_ARCHICAD_project__As" +
                        "_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_" +
                        "project_", resourceCulture);
            }
        }
        
        internal static string AC_MaterialPersistentParam_HtmlHelp_Source_ARCHICAD_Surface_parameter {
            get {
                return ResourceManager.GetString("AC_MaterialPersistentParam_HtmlHelp_Source_ARCHICAD_Surface_parameter", resourceCulture);
            }
        }
        
        internal static string AC_MaterialPersistentParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_ {
            get {
                return ResourceManager.GetString("AC_MaterialPersistentParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parame" +
                        "ter_will_contain_an_error_message_for_each_failed_conversion_", resourceCulture);
            }
        }
        
        internal static string AC_MaterialPersistentParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Surface_attributes_ {
            get {
                return ResourceManager.GetString("AC_MaterialPersistentParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Surface_a" +
                        "ttributes_", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_ToString_Mesh {
            get {
                return ResourceManager.GetString("AC_Mesh_ToString_Mesh", resourceCulture);
            }
        }
        
        internal static string AC_MeshComponent_AC_MeshComponent_Define_Settings_of_ARCHICAD_Mesh_ {
            get {
                return ResourceManager.GetString("AC_MeshComponent_AC_MeshComponent_Define_Settings_of_ARCHICAD_Mesh_", resourceCulture);
            }
        }
        
        internal static string AC_MeshComponent_AC_MeshComponent_MeshSet {
            get {
                return ResourceManager.GetString("AC_MeshComponent_AC_MeshComponent_MeshSet", resourceCulture);
            }
        }
        
        internal static string AC_MeshComponent_RegisterInputParams_ {
            get {
                return ResourceManager.GetString("AC_MeshComponent_RegisterInputParams_", resourceCulture);
            }
        }
        
        internal static string AC_MeshComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Mesh {
            get {
                return ResourceManager.GetString("AC_MeshComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Mesh", resourceCulture);
            }
        }
        
        internal static string AC_MeshComponent_RegisterInputParams_H {
            get {
                return ResourceManager.GetString("AC_MeshComponent_RegisterInputParams_H", resourceCulture);
            }
        }
        
        internal static string AC_MeshComponent_RegisterInputParams_Height {
            get {
                return ResourceManager.GetString("AC_MeshComponent_RegisterInputParams_Height", resourceCulture);
            }
        }
        
        internal static string AC_MeshComponent_RegisterInputParams_Layer {
            get {
                return ResourceManager.GetString("AC_MeshComponent_RegisterInputParams_Layer", resourceCulture);
            }
        }
        
        internal static string AC_MeshComponent_RegisterInputParams_Ly {
            get {
                return ResourceManager.GetString("AC_MeshComponent_RegisterInputParams_Ly", resourceCulture);
            }
        }
        
        internal static string AC_MeshComponent_RegisterInputParams_Profile_Height_of_ARCHICAD_Mesh {
            get {
                return ResourceManager.GetString("AC_MeshComponent_RegisterInputParams_Profile_Height_of_ARCHICAD_Mesh", resourceCulture);
            }
        }
        
        internal static string AC_MeshComponent_RegisterInputParams_S {
            get {
                return ResourceManager.GetString("AC_MeshComponent_RegisterInputParams_S", resourceCulture);
            }
        }
        
        internal static string AC_MeshComponent_RegisterInputParams_Structure {
            get {
                return ResourceManager.GetString("AC_MeshComponent_RegisterInputParams_Structure", resourceCulture);
            }
        }
        
        internal static string AC_MeshComponent_RegisterInputParams_The_resulting_ARCHICAD_Mesh_will_be_generated_onto_this_Layer {
            get {
                return ResourceManager.GetString("AC_MeshComponent_RegisterInputParams_The_resulting_ARCHICAD_Mesh_will_be_generated_onto_" +
                        "this_Layer", resourceCulture);
            }
        }
        
        internal static string AC_MeshComponent_RegisterOutputParams_Resulting_ARCHICAD_Mesh_Settings {
            get {
                return ResourceManager.GetString("AC_MeshComponent_RegisterOutputParams_Resulting_ARCHICAD_Mesh_Settings", resourceCulture);
            }
        }
        
        internal static string AC_MeshComponent_SolveInstance_Invalid_Structure_value__Must_be_0___1_or_2_ {
            get {
                return ResourceManager.GetString("AC_MeshComponent_SolveInstance_Invalid_Structure_value__Must_be_0___1_or_2_", resourceCulture);
            }
        }
        
        internal static string AC_MeshPersistentGeometryParam_AC_MeshPersistentGeometryParam_Contains_a_collection_of_ARCHICAD_Mesh_elements_ {
            get {
                return ResourceManager.GetString("AC_MeshPersistentGeometryParam_AC_MeshPersistentGeometryParam_Contains_a_collection_of_AR" +
                        "CHICAD_Mesh_elements_", resourceCulture);
            }
        }
        
        internal static string AC_MeshPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Mesh_data_can_either_be_produced_by_an_ARCHICAD_Mesh_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Mesh_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_ {
            get {
                return ResourceManager.GetString("AC_MeshPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Mesh_data_can_either_be_produced" +
                        "_by_an_ARCHICAD_Mesh_component__or_they_can_be_referenced_objects_in_the_ARCHIC" +
                        "AD_model__If_you_reference_an_existing_ARCHICAD_Mesh_element__this_Grasshopper_" +
                        "Network_becomes_dependent_to_your_current_ARCHICAD_model_", resourceCulture);
            }
        }
        
        internal static string AC_MeshPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Mesh_parameter {
            get {
                return ResourceManager.GetString("AC_MeshPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Mesh_parameter", resourceCulture);
            }
        }
        
        internal static string AC_MeshPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_ {
            get {
                return ResourceManager.GetString("AC_MeshPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_pa" +
                        "rame" +
                        "ter_will_contain_an_error_message_for_each_failed_conversion_", resourceCulture);
            }
        }
        
        internal static string AC_MeshPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Mesh_geometry_ {
            get {
                return ResourceManager.GetString("AC_MeshPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Mesh_" +
                        "geometry_", resourceCulture);
            }
        }
        
        internal static string AC_MeshSettings_TypeDescription_Mesh_Settings {
            get {
                return ResourceManager.GetString("AC_MeshSettings_TypeDescription_Mesh_Settings", resourceCulture);
            }
        }
        
        internal static string AC_MeshSettingsParam_AC_MeshSettingsParam_Contains_a_collection_of_ARCHICAD_Mesh_settings {
            get {
                return ResourceManager.GetString("AC_MeshSettingsParam_AC_MeshSettingsParam_Contains_a_collection_of_ARCHICAD_Mesh_setting" +
                        "s", resourceCulture);
            }
        }
        
        internal static string AC_MeshSettingsParam_AC_MeshSettingsParam_MeshSettings {
            get {
                return ResourceManager.GetString("AC_MeshSettingsParam_AC_MeshSettingsParam_MeshSettings", resourceCulture);
            }
        }
        
        internal static string AC_Morph_ToString_Morph {
            get {
                return ResourceManager.GetString("AC_Morph_ToString_Morph", resourceCulture);
            }
        }
        
        internal static string AC_MorphComponent_AC_MorphComponent_Create_an_ARCHICAD_Morph_defined_by_a_mesh_or_a_curve_geometry_ {
            get {
                return ResourceManager.GetString("AC_MorphComponent_AC_MorphComponent_Create_an_ARCHICAD_Morph_defined_by_a_mesh_or_a_curve" +
                        "_geometry_", resourceCulture);
            }
        }
        
        internal static string AC_MorphComponent_RegisterInputParams_C {
            get {
                return ResourceManager.GetString("AC_MorphComponent_RegisterInputParams_C", resourceCulture);
            }
        }
        
        internal static string AC_MorphComponent_RegisterInputParams_Curve {
            get {
                return ResourceManager.GetString("AC_MorphComponent_RegisterInputParams_Curve", resourceCulture);
            }
        }
        
        internal static string AC_MorphComponent_RegisterInputParams_Curve_geometry_to_convert_into_an_ARCHICAD_Morph {
            get {
                return ResourceManager.GetString("AC_MorphComponent_RegisterInputParams_Curve_geometry_to_convert_into_an_ARCHICAD_Morph", resourceCulture);
            }
        }
        
        internal static string AC_MorphComponent_RegisterInputParams_M {
            get {
                return ResourceManager.GetString("AC_MorphComponent_RegisterInputParams_M", resourceCulture);
            }
        }
        
        internal static string AC_MorphComponent_RegisterInputParams_Mesh {
            get {
                return ResourceManager.GetString("AC_MorphComponent_RegisterInputParams_Mesh", resourceCulture);
            }
        }
        
        internal static string AC_MorphComponent_RegisterInputParams_Mesh_geometry_to_convert_into_an_ARCHICAD_Morph {
            get {
                return ResourceManager.GetString("AC_MorphComponent_RegisterInputParams_Mesh_geometry_to_convert_into_an_ARCHICAD_Morph", resourceCulture);
            }
        }
        
        internal static string AC_MorphComponent_RegisterInputParams_Morph_Settings {
            get {
                return ResourceManager.GetString("AC_MorphComponent_RegisterInputParams_Morph_Settings", resourceCulture);
            }
        }
        
        internal static string AC_MorphComponent_RegisterInputParams_S {
            get {
                return ResourceManager.GetString("AC_MorphComponent_RegisterInputParams_S", resourceCulture);
            }
        }
        
        internal static string AC_MorphComponent_RegisterInputParams_Settings_of_ARCHICAD_Morph {
            get {
                return ResourceManager.GetString("AC_MorphComponent_RegisterInputParams_Settings_of_ARCHICAD_Morph", resourceCulture);
            }
        }
        
        internal static string AC_MorphComponent_RegisterOutputParams_Resulting_ARCHICAD_Morph {
            get {
                return ResourceManager.GetString("AC_MorphComponent_RegisterOutputParams_Resulting_ARCHICAD_Morph", resourceCulture);
            }
        }
        
        internal static string AC_MorphComponent_SolveInstance_Input_Curve_or_Mesh_parameters_failed_to_collect_data {
            get {
                return ResourceManager.GetString("AC_MorphComponent_SolveInstance_Input_Curve_or_Mesh_parameters_failed_to_collect_data", resourceCulture);
            }
        }
        
        internal static string AC_MorphPersistentGeometryParam_AC_MorphPersistentGeometryParam_Contains_a_collection_of_ARCHICAD_Morphs_ {
            get {
                return ResourceManager.GetString("AC_MorphPersistentGeometryParam_AC_MorphPersistentGeometryParam_Contains_a_collection_of_" +
                        "ARCHICAD_Morphs_", resourceCulture);
            }
        }
        
        internal static string AC_MorphPersistentGeometryParam_AC_MorphPersistentGeometryParam_Mrph {
            get {
                return ResourceManager.GetString("AC_MorphPersistentGeometryParam_AC_MorphPersistentGeometryParam_Mrph", resourceCulture);
            }
        }
        
        internal static string AC_MorphPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Morph_data_can_either_be_produced_by_an_ARCHICAD_Morph_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Morph_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_ {
            get {
                return ResourceManager.GetString("AC_MorphPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Morph_data_can_either_be_produce" +
                        "d_by_an_ARCHICAD_Morph_component__or_they_can_be_referenced_objects_in_the_ARCHI" +
                        "CAD_model__If_you_reference_an_existing_ARCHICAD_Morph_element__this_Grasshoppe" +
                        "r_Network_becomes_dependent_to_your_current_ARCHICAD_model_", resourceCulture);
            }
        }
        
        internal static string AC_MorphPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Morph_parameter {
            get {
                return ResourceManager.GetString("AC_MorphPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Morph_parameter", resourceCulture);
            }
        }
        
        internal static string AC_MorphPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_ {
            get {
                return ResourceManager.GetString("AC_MorphPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_p" +
                        "aram" +
                        "eter_will_contain_an_error_message_for_each_failed_conversion_", resourceCulture);
            }
        }
        
        internal static string AC_MorphPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Morph_geometry_ {
            get {
                return ResourceManager.GetString("AC_MorphPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Morph" +
                        "_geometry_", resourceCulture);
            }
        }
        
        internal static string AC_MorphSettings_TypeDescription_Morph_Settings {
            get {
                return ResourceManager.GetString("AC_MorphSettings_TypeDescription_Morph_Settings", resourceCulture);
            }
        }
        
        internal static string AC_MorphSettingsComponent_AC_MorphSettingsComponent_Define_Settings_of_ARCHICAD_Morph {
            get {
                return ResourceManager.GetString("AC_MorphSettingsComponent_AC_MorphSettingsComponent_Define_Settings_of_ARCHICAD_Morph", resourceCulture);
            }
        }
        
        internal static string AC_MorphSettingsComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Morph {
            get {
                return ResourceManager.GetString("AC_MorphSettingsComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Morph", resourceCulture);
            }
        }
        
        internal static string AC_MorphSettingsComponent_RegisterInputParams_Layer {
            get {
                return ResourceManager.GetString("AC_MorphSettingsComponent_RegisterInputParams_Layer", resourceCulture);
            }
        }
        
        internal static string AC_MorphSettingsComponent_RegisterInputParams_Ly {
            get {
                return ResourceManager.GetString("AC_MorphSettingsComponent_RegisterInputParams_Ly", resourceCulture);
            }
        }
        
        internal static string AC_MorphSettingsComponent_RegisterInputParams_The_resulting_ARCHICAD_Morph_will_be_generated_onto_this_Layer {
            get {
                return ResourceManager.GetString("AC_MorphSettingsComponent_RegisterInputParams_The_resulting_ARCHICAD_Morph_will_be_genera" +
                        "ted_onto_this_Layer", resourceCulture);
            }
        }
        
        internal static string AC_MorphSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Morph_Settings {
            get {
                return ResourceManager.GetString("AC_MorphSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Morph_Settings", resourceCulture);
            }
        }
        
        internal static string AC_MorphSettingsComponent_RegisterOutputParams_S {
            get {
                return ResourceManager.GetString("AC_MorphSettingsComponent_RegisterOutputParams_S", resourceCulture);
            }
        }
        
        internal static string AC_MorphSettingsParam_AC_MorphSettingsParam_Contains_a_collection_of_ARCHICAD_Morph_Settings {
            get {
                return ResourceManager.GetString("AC_MorphSettingsParam_AC_MorphSettingsParam_Contains_a_collection_of_ARCHICAD_Morph_Sett" +
                        "ings", resourceCulture);
            }
        }
        
        internal static string AC_MorphSettingsParam_AC_MorphSettingsParam_MorphSet {
            get {
                return ResourceManager.GetString("AC_MorphSettingsParam_AC_MorphSettingsParam_MorphSet", resourceCulture);
            }
        }
        
        internal static string AC_Null_Element {
            get {
                return ResourceManager.GetString("AC_Null_Element", resourceCulture);
            }
        }
        
        internal static string AC_Object_ToString_Object {
            get {
                return ResourceManager.GetString("AC_Object_ToString_Object", resourceCulture);
            }
        }
        
        internal static string AC_ObjectComponent_AC_ObjectComponent_Create_an_ARCHICAD_Object_defined_by_an_insertion_point_and_Object_type_ {
            get {
                return ResourceManager.GetString("AC_ObjectComponent_AC_ObjectComponent_Create_an_ARCHICAD_Object_defined_by_an_insertion_" +
                        "point_and_Object_type_", resourceCulture);
            }
        }
        
        internal static string AC_ObjectComponent_RegisterInputParams_Anchor_Point {
            get {
                return ResourceManager.GetString("AC_ObjectComponent_RegisterInputParams_Anchor_Point", resourceCulture);
            }
        }
        
        internal static string AC_ObjectComponent_RegisterInputParams_Anchor_point_of_ARCHICAD_Object_ {
            get {
                return ResourceManager.GetString("AC_ObjectComponent_RegisterInputParams_Anchor_point_of_ARCHICAD_Object_", resourceCulture);
            }
        }
        
        internal static string AC_ObjectComponent_RegisterInputParams_Object_Settings {
            get {
                return ResourceManager.GetString("AC_ObjectComponent_RegisterInputParams_Object_Settings", resourceCulture);
            }
        }
        
        internal static string AC_ObjectComponent_RegisterInputParams_P {
            get {
                return ResourceManager.GetString("AC_ObjectComponent_RegisterInputParams_P", resourceCulture);
            }
        }
        
        internal static string AC_ObjectComponent_RegisterInputParams_S {
            get {
                return ResourceManager.GetString("AC_ObjectComponent_RegisterInputParams_S", resourceCulture);
            }
        }
        
        internal static string AC_ObjectComponent_RegisterInputParams_Settings_of_ARCHICAD_Object_ {
            get {
                return ResourceManager.GetString("AC_ObjectComponent_RegisterInputParams_Settings_of_ARCHICAD_Object_", resourceCulture);
            }
        }
        
        internal static string AC_ObjectComponent_RegisterOutputParams_O {
            get {
                return ResourceManager.GetString("AC_ObjectComponent_RegisterOutputParams_O", resourceCulture);
            }
        }
        
        internal static string AC_ObjectComponent_RegisterOutputParams_Resulting_ARCHICAD_Object {
            get {
                return ResourceManager.GetString("AC_ObjectComponent_RegisterOutputParams_Resulting_ARCHICAD_Object", resourceCulture);
            }
        }
        
        internal static string AC_ObjectPersistentGeometryParam_AC_ObjectPersistentGeometryParam_Contains_a_collection_of_ARCHICAD_Objects_ {
            get {
                return ResourceManager.GetString("AC_ObjectPersistentGeometryParam_AC_ObjectPersistentGeometryParam_Contains_a_collection_o" +
                        "f_ARCHICAD_Objects_", resourceCulture);
            }
        }
        
        internal static string AC_ObjectPersistentGeometryParam_AC_ObjectPersistentGeometryParam_Obj {
            get {
                return ResourceManager.GetString("AC_ObjectPersistentGeometryParam_AC_ObjectPersistentGeometryParam_Obj", resourceCulture);
            }
        }
        
        internal static string AC_ObjectPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Object_data_can_either_be_produced_by_an_ARCHICAD_Object_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Object_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_ {
            get {
                return ResourceManager.GetString("AC_ObjectPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Object_data_can_either_be_prod" +
                        "uced_by_an_ARCHICAD_Object_component__or_they_can_be_referenced_objects_in_the_" +
                        "ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Object_element__this_Grass" +
                        "hopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_", resourceCulture);
            }
        }
        
        internal static string AC_ObjectPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Object_parameter {
            get {
                return ResourceManager.GetString("AC_ObjectPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Object_parameter", resourceCulture);
            }
        }
        
        internal static string AC_ObjectPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_ {
            get {
                return ResourceManager.GetString("AC_ObjectPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_" +
                        "para" +
                        "meter_will_contain_an_error_message_for_each_failed_conversion_", resourceCulture);
            }
        }
        
        internal static string AC_ObjectPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Object_geometry_ {
            get {
                return ResourceManager.GetString("AC_ObjectPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Obje" +
                        "ct_geometry_", resourceCulture);
            }
        }
        
        internal static string AC_ObjectSettings_TypeDescription_Object_Settings {
            get {
                return ResourceManager.GetString("AC_ObjectSettings_TypeDescription_Object_Settings", resourceCulture);
            }
        }
        
        internal static string AC_ObjectSettingsComponent_AC_ObjectSettingsComponent_Define_Settings_of_ARCHICAD_Object {
            get {
                return ResourceManager.GetString("AC_ObjectSettingsComponent_AC_ObjectSettingsComponent_Define_Settings_of_ARCHICAD_Object", resourceCulture);
            }
        }
        
        internal static string AC_ObjectSettingsComponent_AC_ObjectSettingsComponent_ObjectSet {
            get {
                return ResourceManager.GetString("AC_ObjectSettingsComponent_AC_ObjectSettingsComponent_ObjectSet", resourceCulture);
            }
        }
        
        internal static string AC_ObjectSettingsComponent_RegisterInputParams_A {
            get {
                return ResourceManager.GetString("AC_ObjectSettingsComponent_RegisterInputParams_A", resourceCulture);
            }
        }
        
        internal static string AC_ObjectSettingsComponent_RegisterInputParams_Angle {
            get {
                return ResourceManager.GetString("AC_ObjectSettingsComponent_RegisterInputParams_Angle", resourceCulture);
            }
        }
        
        internal static string AC_ObjectSettingsComponent_RegisterInputParams_Layer {
            get {
                return ResourceManager.GetString("AC_ObjectSettingsComponent_RegisterInputParams_Layer", resourceCulture);
            }
        }
        
        internal static string AC_ObjectSettingsComponent_RegisterInputParams_Ly {
            get {
                return ResourceManager.GetString("AC_ObjectSettingsComponent_RegisterInputParams_Ly", resourceCulture);
            }
        }
        
        internal static string AC_ObjectSettingsComponent_RegisterInputParams_Rotation_Angle__around_a_vertical_axis_placed_at_the_Anchor_Point__of_ARCHICAD_Object {
            get {
                return ResourceManager.GetString("AC_ObjectSettingsComponent_RegisterInputParams_Rotation_Angle__around_a_vertical_axis_pl" +
                        "aced_at_the_Anchor_Point__of_ARCHICAD_Object", resourceCulture);
            }
        }
        
        internal static string AC_ObjectSettingsComponent_RegisterInputParams_The_resulting_ARCHICAD_Object_will_be_generated_onto_this_Layer {
            get {
                return ResourceManager.GetString("AC_ObjectSettingsComponent_RegisterInputParams_The_resulting_ARCHICAD_Object_will_be_gen" +
                        "erated_onto_this_Layer", resourceCulture);
            }
        }
        
        internal static string AC_ObjectSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Object_Settings {
            get {
                return ResourceManager.GetString("AC_ObjectSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Object_Settings", resourceCulture);
            }
        }
        
        internal static string AC_ObjectSettingsComponent_RegisterOutputParams_S {
            get {
                return ResourceManager.GetString("AC_ObjectSettingsComponent_RegisterOutputParams_S", resourceCulture);
            }
        }
        
        internal static string AC_ObjectSettingsComponent_SolveInstance_Invalid_Angle_value__Value_must_be_within_the_range___360__360__ {
            get {
                return ResourceManager.GetString("AC_ObjectSettingsComponent_SolveInstance_Invalid_Angle_value__Value_must_be_within_the_ra" +
                        "nge___360__360__", resourceCulture);
            }
        }
        
        internal static string AC_ObjectSettingsParam_AC_ObjectSettingsParam_Contains_a_collection_of_ARCHICAD_Object {
            get {
                return ResourceManager.GetString("AC_ObjectSettingsParam_AC_ObjectSettingsParam_Contains_a_collection_of_ARCHICAD_Object", resourceCulture);
            }
        }
        
        internal static string AC_ObjectSettingsParam_AC_ObjectSettingsParam_ObjectSettings {
            get {
                return ResourceManager.GetString("AC_ObjectSettingsParam_AC_ObjectSettingsParam_ObjectSettings", resourceCulture);
            }
        }
        
        internal static string AC_Parameters {
            get {
                return ResourceManager.GetString("AC_Parameters", resourceCulture);
            }
        }
        
        internal static string AC_Pen_TypeDescription_Pen {
            get {
                return ResourceManager.GetString("AC_Pen_TypeDescription_Pen", resourceCulture);
            }
        }
        
        internal static string AC_PenParam_AC_PenParam_ {
            get {
                return ResourceManager.GetString("AC_PenParam_AC_PenParam_", resourceCulture);
            }
        }
        
        internal static string AC_PenParam_HtmlHelp_Source_ARCHICAD_Pen_Selector {
            get {
                return ResourceManager.GetString("AC_PenParam_HtmlHelp_Source_ARCHICAD_Pen_Selector", resourceCulture);
            }
        }
        
        internal static string AC_PenParam_HtmlHelp_Source_By_using_the_Pen_Selector_you_reference_a_pen_loaded_into_the_Pen_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_PenParam_HtmlHelp_Source_By_using_the_Pen_Selector_you_reference_a_pen_loaded_into_th" +
                        "e_Pen_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this" +
                        "_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_", resourceCulture);
            }
        }
        
        internal static string AC_PenParam_HtmlHelp_Source_Pen_Selector_is_a_special_interface_object_that_provides_a_list_of_Pen_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Pens_is_ARCHICAD_ {
            get {
                return ResourceManager.GetString("AC_PenParam_HtmlHelp_Source_Pen_Selector_is_a_special_interface_object_that_provides_a_l" +
                        "ist_of_Pen_attributes_available_in_your_current_ARCHICAD_project__The_list_is_" +
                        "updated_whenever_there_is_a_change_in_the_set_of_available_Pens_is_ARCHICAD_", resourceCulture);
            }
        }
        
        internal static string AC_PenPersistentParam_AC_PenPersistentParam_ {
            get {
                return ResourceManager.GetString("AC_PenPersistentParam_AC_PenPersistentParam_", resourceCulture);
            }
        }
        
        internal static string AC_PenPersistentParam_HtmlHelp_Source_ARCHICAD_Pen_data_can_be_provided_by_the_ARCHICAD_Pen_Selector_node_ {
            get {
                return ResourceManager.GetString("AC_PenPersistentParam_HtmlHelp_Source_ARCHICAD_Pen_data_can_be_provided_by_the_ARCHICAD_P" +
                        "en_Selector_node_", resourceCulture);
            }
        }
        
        internal static string AC_PenPersistentParam_HtmlHelp_Source_ARCHICAD_Pen_data_references_a_Pen_loaded_into_the_Pen_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_PenPersistentParam_HtmlHelp_Source_ARCHICAD_Pen_data_references_a_Pen_loaded_into_the_" +
                        "Pen_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_G" +
                        "rasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_", resourceCulture);
            }
        }
    }
}
