namespace PelbeRen.Resources {
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Profile curve of ARCHICAD Extruded Shell.
        /// </summary>
        internal static string AC_RevolvedShellComponent_RegisterInputParams_Profile_curve_of_ARCHICAD_Extruded_Shell_ {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_RegisterInputParams_Profile_curve_of_ARCHICAD_Extruded" +
                        "_Shell_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revolution Axis.
        /// </summary>
        internal static string AC_RevolvedShellComponent_RegisterInputParams_Revolution_Axis {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_RegisterInputParams_Revolution_Axis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to S.
        /// </summary>
        internal static string AC_RevolvedShellComponent_RegisterInputParams_S {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_RegisterInputParams_S", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings of ARCHICAD Revolved Shell.
        /// </summary>
        internal static string AC_RevolvedShellComponent_RegisterInputParams_Settings_of_ARCHICAD_Revolved_Shell_ {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_RegisterInputParams_Settings_of_ARCHICAD_Revolved_Shell" +
                        "_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shell Rev. Settings.
        /// </summary>
        internal static string AC_RevolvedShellComponent_RegisterInputParams_Shell_Rev__Settings {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_RegisterInputParams_Shell_Rev__Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resulting ARCHICAD Shell.
        /// </summary>
        internal static string AC_RevolvedShellComponent_RegisterOutputParams_Resulting_ARCHICAD_Shell {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_RegisterOutputParams_Resulting_ARCHICAD_Shell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shell.
        /// </summary>
        internal static string AC_RevolvedShellComponent_RegisterOutputParams_Shell {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_RegisterOutputParams_Shell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Axis line and Profile Curve must be in the same plane!.
        /// </summary>
        internal static string AC_RevolvedShellComponent_SolveInstance_Axis_line_and_Profile_Curve_must_be_in_the_same_plane_ {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_SolveInstance_Axis_line_and_Profile_Curve_must_be_in_the" +
                        "_same_plane_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not segment the input Curve..
        /// </summary>
        internal static string AC_RevolvedShellComponent_SolveInstance_Could_not_segment_the_input_Curve_ {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_SolveInstance_Could_not_segment_the_input_Curve_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Axis or Curve Value! Probable cause: the Curve or the Axis has zero length..
        /// </summary>
        internal static string AC_RevolvedShellComponent_SolveInstance_Invalid_Axis_or_Curve___Probable_cause__the_Curve_or_the_Axis_has_zero_length_ {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_SolveInstance_Invalid_Axis_or_Curve___Probable_cause__th" +
                        "e_Curve_or_the_Axis_has_zero_length_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Axis or Curve Value! Probable cause: the Curve or the line of the Axis has zero length..
        /// </summary>
        internal static string AC_RevolvedShellComponent_SolveInstance_Invalid_Axis_or_Curve___Probable_cause__the_Curve_or_the_line_of_the_Axis_has_zero_length_ {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_SolveInstance_Invalid_Axis_or_Curve___Probable_cause__th" +
                        "e_Curve_or_the_line_of_the_Axis_has_zero_length_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Axis or Curve Value! Probable cause: the Curve or the line of the Axis has zero length or they are overlapping..
        /// </summary>
        internal static string AC_RevolvedShellComponent_SolveInstance_Invalid_Axis_or_Curve___Probable_cause__the_Curve_or_the_line_of_the_Axis_has_zero_length_or_they_are_overlapping__ {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_SolveInstance_Invalid_Axis_or_Curve___Probable_cause__th" +
                        "e_Curve_or_the_line_of_the_Axis_has_zero_length_or_they_are_overlapping" +
                        "__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Axis value! The line of the Axis must not intersect the Profile Curve..
        /// </summary>
        internal static string AC_RevolvedShellComponent_SolveInstance_Invalid_Axis_value__The_line_of_the_Axis_must_not_intersect_the_Profile_Curve {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_SolveInstance_Invalid_Axis_value__The_line_of_the_Axis_mu" +
                        "st_not_intersect_the_Profile_Curve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Curve value! It must be a planar curve..
        /// </summary>
        internal static string AC_RevolvedShellComponent_SolveInstance_Invalid_Curve_value__It_must_be_a_planar_curve_ {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_SolveInstance_Invalid_Curve_value__It_must_be_a_planar_cu" +
                        "rve_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overlapping Axis Line and Profile Curve.
        /// </summary>
        internal static string AC_RevolvedShellComponent_SolveInstance_Overlapping_Axis_Line_and_Profile_Curve {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_SolveInstance_Overlapping_Axis_Line_and_Profile_Curve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Axis and the given Line curve do not define a plane.
        /// </summary>
        internal static string AC_RevolvedShellComponent_SolveInstance_The_Axis_and_the_given_Line_curve_do_not_define_a_plane_ {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_SolveInstance_The_Axis_and_the_given_Line_curve_do_not_de" +
                        "fine_a_plane_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revolved Shell Settings.
        /// </summary>
        internal static string AC_RevShellSettings_TypeDescription_Revolved_Shell_Settings {
            get {
                return ResourceManager.GetString("AC_RevShellSettings_TypeDescription_Revolved_Shell_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Define Settings of ARCHICAD Basic Revolved Shell.
        /// </summary>
        internal static string AC_RevShellSettingsComponent_AC_RevShellSettingsComponent_Define_Settings_of_ARCHICAD_Basic_Revolved_Shell {
            get {
                return ResourceManager.GetString("AC_RevShellSettingsComponent_AC_RevShellSettingsComponent_Define_Settings_of_ARCHICA" +
                        "D_Basic_Revolved_Shell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shell Rev. Settings.
        /// </summary>
        internal static string AC_RevShellSettingsComponent_AC_RevShellSettingsComponent_Shell_Rev__Settings {
            get {
                return ResourceManager.GetString("AC_RevShellSettingsComponent_AC_RevShellSettingsComponent_Shell_Rev__Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ShellRvSet.
        /// </summary>
        internal static string AC_RevShellSettingsComponent_AC_RevShellSettingsComponent_ShellRvSet {
            get {
                return ResourceManager.GetString("AC_RevShellSettingsComponent_AC_RevShellSettingsComponent_ShellRvSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Basic.
        /// </summary>
        internal static string AC_RevShellSettingsComponent_AppendAdditionalComponentMenuItems_Basic {
            get {
                return ResourceManager.GetString("AC_RevShellSettingsComponent_AppendAdditionalComponentMenuItems_Basic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Structure of ARCHICAD Shell.
        /// </summary>
        internal static string AC_RevShellSettingsComponent_AppendAdditionalComponentMenuItems_Structure_of_ARCHICAD_Shell {
            get {
                return ResourceManager.GetString("AC_RevShellSettingsComponent_AppendAdditionalComponentMenuItems_Structure_of_ARCHICA" +
                        "D_Shell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to S.
        /// </summary>
        internal static string AC_RevShellSettingsComponent_FullNamesChanged_S {
            get {
                return ResourceManager.GetString("AC_RevShellSettingsComponent_FullNamesChanged_S", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shell Settings.
        /// </summary>
        internal static string AC_RevShellSettingsComponent_FullNamesChanged_Shell_Settings {
            get {
                return ResourceManager.GetString("AC_RevShellSettingsComponent_FullNamesChanged_Shell_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Structure.
        /// </summary>
        internal static string AC_RevShellSettingsComponent_OnBasicRevShellClicked_Structure {
            get {
                return ResourceManager.GetString("AC_RevShellSettingsComponent_OnBasicRevShellClicked_Structure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resulting ARCHICAD Shell Settings.
        /// </summary>
        internal static string AC_RevShellSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Shell_Settings {
            get {
                return ResourceManager.GetString("AC_RevShellSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Shell_Setting" +
                        "s", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contains a collection of ARCHICAD Revolved Shell settings.
        /// </summary>
        internal static string AC_RevShellSettingsParam_AC_RevShellSettingsParam_Contains_a_collection_of_ARCHICAD_Revolved_Shell_settings_ {
            get {
                return ResourceManager.GetString("AC_RevShellSettingsParam_AC_RevShellSettingsParam_Contains_a_collection_of_ARCHICAD" +
                        "_Revolved_Shell_settings_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revolved Shell Settings.
        /// </summary>
        internal static string AC_RevShellSettingsParam_AC_RevShellSettingsParam_RevolvedShellSettings {
            get {
                return ResourceManager.GetString("AC_RevShellSettingsParam_AC_RevShellSettingsParam_RevolvedShellSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ruled Shell.
        /// </summary>
        internal static string AC_RuledShell_ToString_Ruled_Shell {
            get {
                return ResourceManager.GetString("AC_RuledShell_ToString_Ruled_Shell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ruled Shell Settings.
        /// </summary>
        internal static string AC_RuledShellSettings_TypeDescription_Ruled_Shell_Settings {
            get {
                return ResourceManager.GetString("AC_RuledShellSettings_TypeDescription_Ruled_Shell_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shell Ruled Settings.
        /// </summary>
        internal static string AC_RuledShellSettingsComponent_AC_RuledShellSettingsComponent_Shell_Ruled_Settings {
            get {
                return ResourceManager.GetString("AC_RuledShellSettingsComponent_AC_RuledShellSettingsComponent_Shell_Ruled_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ShellRuSet.
        /// </summary>
        internal static string AC_RuledShellSettingsComponent_AC_RuledShellSettingsComponent_ShellRuSet {
            get {
                return ResourceManager.GetString("AC_RuledShellSettingsComponent_AC_RuledShellSettingsComponent_ShellRuSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Basic.
        /// </summary>
        internal static string AC_RuledShellSettingsComponent_AppendAdditionalComponentMenuItems_Basic {
            get {
                return ResourceManager.GetString("AC_RuledShellSettingsComponent_AppendAdditionalComponentMenuItems_Basic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Structure of ARCHICAD Shell.
        /// </summary>
        internal static string AC_RuledShellSettingsComponent_AppendAdditionalComponentMenuItems_Structure_of_ARCHICAD_Shell {
            get {
                return ResourceManager.GetString("AC_RuledShellSettingsComponent_AppendAdditionalComponentMenuItems_Structure_of_ARCHI" +
                        "CAD_Shell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to S.
        /// </summary>
        internal static string AC_RuledShellSettingsComponent_FullNamesChanged_S {
            get {
                return ResourceManager.GetString("AC_RuledShellSettingsComponent_FullNamesChanged_S", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shell Settings.
        /// </summary>
        internal static string AC_RuledShellSettingsComponent_FullNamesChanged_Shell_Settings {
            get {
                return ResourceManager.GetString("AC_RuledShellSettingsComponent_FullNamesChanged_Shell_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Structure.
        /// </summary>
        internal static string AC_RuledShellSettingsComponent_OnBasicRulShellClicked_Structure {
            get {
                return ResourceManager.GetString("AC_RuledShellSettingsComponent_OnBasicRulShellClicked_Structure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resulting ARCHICAD Shell Settings.
        /// </summary>
        internal static string AC_RuledShellSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Shell_Settings {
            get {
                return ResourceManager.GetString("AC_RuledShellSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Shell_Setti" +
                        "ngs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contains a collection of ARCHICAD Ruled Shell settings.
        /// </summary>
        internal static string AC_RuledShellSettingsParam_AC_RuledShellSettingsParam_Contains_a_collection_of_ARCHICAD_Ruled_Shell_settings_ {
            get {
                return ResourceManager.GetString("AC_RuledShellSettingsParam_AC_RuledShellSettingsParam_Contains_a_collection_of_ARCH" +
                        "ICAD_Ruled_Shell_settings_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ruled Shell Settings.
        /// </summary>
        internal static string AC_RuledShellSettingsParam_AC_RuledShellSettingsParam_RuledShellSettings {
            get {
                return ResourceManager.GetString("AC_RuledShellSettingsParam_AC_RuledShellSettingsParam_RuledShellSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select....
        /// </summary>
        internal static string AC_Select_Button {
            get {
                return ResourceManager.GetString("AC_Select_Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Layer is currently hidden in ARCHICAD!.
        /// </summary>
        internal static string AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_ {
            get {
                return ResourceManager.GetString("AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Layer is currently locked in ARCHICAD!.
        /// </summary>
        internal static string AC_Selected_Layer_is_currently_locked_in_ARCHICAD_ {
            get {
                return ResourceManager.GetString("AC_Selected_Layer_is_currently_locked_in_ARCHICAD_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setting Params....
        /// </summary>
        internal static string AC_Setting_Params {
            get {
                return ResourceManager.GetString("AC_Setting_Params", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        internal static string AC_Settings {
            get {
                return ResourceManager.GetString("AC_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shell data is null!.
        /// </summary>
        internal static string AC_ShellGoo_IsValidWhyNot_Shell_data_is_null_ {
            get {
                return ResourceManager.GetString("AC_ShellGoo_IsValidWhyNot_Shell_data_is_null_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shell.
        /// </summary>
        internal static string AC_ShellGoo_ToString_Shell {
            get {
                return ResourceManager.GetString("AC_ShellGoo_ToString_Shell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contains a collection of ARCHICAD Shell elements.
        /// </summary>
        internal static string AC_ShellPersistentGeometryParam_AC_ShellPersistentGeometryParam_Contains_a_collection_of_ARCHICAD_Shell_elements_ {
            get {
                return ResourceManager.GetString("AC_ShellPersistentGeometryParam_AC_ShellPersistentGeometryParam_Contains_a_collecti" +
                        "on_of_ARCHICAD_Shell_elements_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ARCHICAD Shell data can either be produced by an ARCHICAD Shell component, or they can be referenced objects in the ARCHICAD model. If you reference an existing ARCHICAD Shell element, this Grasshopper Network becomes dependent to your current ARCHICAD model..
        /// </summary>
        internal static string AC_ShellPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Shell_data_can_either_be_produced_by_an_ARCHICAD_Shell_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Shell_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_ {
            get {
                return ResourceManager.GetString("AC_ShellPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Shell_data_can_either_be_" +
                        "produced_by_an_ARCHICAD_Shell_component__or_they_can_be_re" +
                        "ferenced_objects_in_the_ARCHICAD_model__If_you_reference_a" +
                        "n_existing_ARCHICAD_Shell_element__this_Grasshopper_Network" +
                        "_becomes_dependent_to_your_current_ARCHICAD_model_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ARCHICAD Shell parameter.
        /// </summary>
        internal static string AC_ShellPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Shell_parameter {
            get {
                return ResourceManager.GetString("AC_ShellPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Shell_parameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If confronted with uncastable data, the parameter will contain an error message for each failed conversion..
        /// </summary>
        internal static string AC_ShellPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_ {
            get {
                return ResourceManager.GetString("AC_ShellPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data_" +
                        "_the_parameter_will_contain_an_error_message_for_each_fail" +
                        "ed_conversion_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Represents a collection of ARCHICAD Shell geometry..
        /// </summary>
        internal static string AC_ShellPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Shell_geometry_ {
            get {
                return ResourceManager.GetString("AC_ShellPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD" +
                        "_Shell_geometry_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shell Settings.
        /// </summary>
        internal static string AC_ShellSettings_TypeDescription_Shell_Settings {
            get {
                return ResourceManager.GetString("AC_ShellSettings_TypeDescription_Shell_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slab.
        /// </summary>
        internal static string AC_Slab_ToString_Slab {
            get {
                return ResourceManager.GetString("AC_Slab_ToString_Slab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Construct a Slab based on its parameters..
        /// </summary>
        internal static string AC_SlabComponent_AC_SlabComponent_Construct_a_Slab_based_on_its_parameters_ {
            get {
                return ResourceManager.GetString("AC_SlabComponent_AC_SlabComponent_Construct_a_Slab_based_on_its_parameters_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C.
        /// </summary>
        internal static string AC_SlabComponent_RegisterInputParams_C {
            get {
                return ResourceManager.GetString("AC_SlabComponent_RegisterInputParams_C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Curve.
        /// </summary>
        internal static string AC_SlabComponent_RegisterInputParams_Curve {
            get {
                return ResourceManager.GetString("AC_SlabComponent_RegisterInputParams_Curve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outline Curve of ARCHICAD Slab.
        /// </summary>
        internal static string AC_SlabComponent_RegisterInputParams_Outline_Curve_of_ARCHICAD_Slab {
            get {
                return ResourceManager.GetString("AC_SlabComponent_RegisterInputParams_Outline_Curve_of_ARCHICAD_Slab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to S.
        /// </summary>
        internal static string AC_SlabComponent_RegisterInputParams_S {
            get {
                return ResourceManager.GetString("AC_SlabComponent_RegisterInputParams_S", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings of ARCHICAD Slab.
        /// </summary>
        internal static string AC_SlabComponent_RegisterInputParams_Settings_of_ARCHICAD_Slab_ {
            get {
                return ResourceManager.GetString("AC_SlabComponent_RegisterInputParams_Settings_of_ARCHICAD_Slab_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slab Settings.
        /// </summary>
        internal static string AC_SlabComponent_RegisterInputParams_Slab_Settings {
            get {
                return ResourceManager.GetString("AC_SlabComponent_RegisterInputParams_Slab_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resulting ARCHICAD Slab.
        /// </summary>
        internal static string AC_SlabComponent_RegisterOutputParams_Resulting_ARCHICAD_Slab {
            get {
                return ResourceManager.GetString("AC_SlabComponent_RegisterOutputParams_Resulting_ARCHICAD_Slab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Curve value! It must be in a horizontal plane and closed..
        /// </summary>
        internal static string AC_SlabComponent_ValidateCurve_Invalid_Curve_value__It_must_be_in_a_horizontal_plane_and_closed_ {
            get {
                return ResourceManager.GetString("AC_SlabComponent_ValidateCurve_Invalid_Curve_value__It_must_be_in_a_horizontal_pla" +
                        "ne_and_closed_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Curve value! Outline Curve is self intersecting..
        /// </summary>
        internal static string AC_SlabComponent_ValidateCurve_Invalid_Curve_value__Outline_Curve_is_self_intersecting_ {
            get {
                return ResourceManager.GetString("AC_SlabComponent_ValidateCurve_Invalid_Curve_value__Outline_Curve_is_self_intersec" +
                        "ting_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contains a collection of ARCHICAD Slabs.
        /// </summary>
        internal static string AC_SlabPersistentGeometryParam_AC_SlabPersistentGeometryParam_Contains_a_collection_of_ARCHICAD_Slabs_ {
            get {
                return ResourceManager.GetString("AC_SlabPersistentGeometryParam_AC_SlabPersistentGeometryParam_Contains_a_collectio" +
                        "n_of_ARCHICAD_Slabs_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ARCHICAD Slab data can either be produced by an ARCHICAD Slab component, or they can be referenced objects in the ARCHICAD model. If you reference an existing ARCHICAD Slab element, this Grasshopper Network becomes dependent to your current ARCHICAD model..
        /// </summary>
        internal static string AC_SlabPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Slab_data_can_either_be_produced_by_an_ARCHICAD_Slab_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Slab_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_ {
            get {
                return ResourceManager.GetString("AC_SlabPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Slab_data_can_either_be_pr" +
                        "oduced_by_an_ARCHICAD_Slab_component__or_they_can_be_refere" +
                        "nced_objects_in_the_ARCHICAD_model__If_you_reference_an_exi" +
                        "sting_ARCHICAD_Slab_element__this_Grasshopper_Network_becom" +
                        "es_dependent_to_your_current_ARCHICAD_model_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ARCHICAD Slab parameter.
        /// </summary>
        internal static string AC_SlabPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Slab_parameter {
            get {
                return ResourceManager.GetString("AC_SlabPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Slab_parameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If confronted with uncastable data, the parameter will contain an error message for each failed conversion..
        /// </summary>
        internal static string AC_SlabPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_ {
            get {
                return ResourceManager.GetString("AC_SlabPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data_" +
                        "_the_parameter_will_contain_an_error_message_for_each_fail" +
                        "ed_conversion_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Represents a collection of ARCHICAD Slab geometry..
        /// </summary>
        internal static string AC_SlabPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Slab_geometry_ {
            get {
                return ResourceManager.GetString("AC_SlabPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD" +
                        "_Slab_geometry_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slab Settings.
        /// </summary>
        internal static string AC_SlabSettings_TypeDescription_Slab_Settings {
            get {
                return ResourceManager.GetString("AC_SlabSettings_TypeDescription_Slab_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Define Settings of ARCHICAD Slab.
        /// </summary>
        internal static string AC_SlabSettingsComponent_AC_SlabSettingsComponent_Define_Settings_of_ARCHICAD_Slab {
            get {
                return ResourceManager.GetString("AC_SlabSettingsComponent_AC_SlabSettingsComponent_Define_Settings_of_ARCHICAD_Slab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SlabSet.
        /// </summary>
        internal static string AC_SlabSettingsComponent_AC_SlabSettingsComponent_SlabSet {
            get {
                return ResourceManager.GetString("AC_SlabSettingsComponent_AC_SlabSettingsComponent_SlabSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Basic.
        /// </summary>
        internal static string AC_SlabSettingsComponent_AppendAdditionalComponentMenuItems_Basic {
            get {
                return ResourceManager.GetString("AC_SlabSettingsComponent_AppendAdditionalComponentMenuItems_Basic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Structure of ARCHICAD Slab.
        /// </summary>
        internal static string AC_SlabSettingsComponent_AppendAdditionalComponentMenuItems_Structure_of_ARCHICAD_Slab {
            get {
                return ResourceManager.GetString("AC_SlabSettingsComponent_AppendAdditionalComponentMenuItems_Structure_of_ARCHICAD_S" +
                        "lab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to S.
        /// </summary>
        internal static string AC_SlabSettingsComponent_FullNamesChanged_S {
            get {
                return ResourceManager.GetString("AC_SlabSettingsComponent_FullNamesChanged_S", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Structure.
        /// </summary>
        internal static string AC_SlabSettingsComponent_OnBasicSlabClicked_Structure {
            get {
                return ResourceManager.GetString("AC_SlabSettingsComponent_OnBasicSlabClicked_Structure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resulting ARCHICAD Slab Settings.
        /// </summary>
        internal static string AC_SlabSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Slab_Settings {
            get {
                return ResourceManager.GetString("AC_SlabSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Slab_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contains a collection of ARCHICAD Slab Settings.
        /// </summary>
        internal static string AC_SlabSettingsParam_AC_SlabSettingsParam_Contains_a_collection_of_ARCHICAD_Slab_Settings {
            get {
                return ResourceManager.GetString("AC_SlabSettingsParam_AC_SlabSettingsParam_Contains_a_collection_of_ARCHICAD_Slab_Set" +
                        "tings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slab Settings.
        /// </summary>
        internal static string AC_SlabSettingsParam_AC_SlabSettingsParam_SlabSettings {
            get {
                return ResourceManager.GetString("AC_SlabSettingsParam_AC_SlabSettingsParam_SlabSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Spline.
        /// </summary>
        internal static string AC_Spline_ToString_Spline {
            get {
                return ResourceManager.GetString("AC_Spline_ToString_Spline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contains a collection of plane ARCHICAD splines.
        /// </summary>
        internal static string AC_Spline_TypeDescription_Contains_a_collection_of_plane_ARCHICAD_splines {
            get {
                return ResourceManager.GetString("AC_Spline_TypeDescription_Contains_a_collection_of_plane_ARCHICAD_splines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2D Spline.
        /// </summary>
        internal static string AC_SplineComponent_AC_SplineComponent__2D_Spline {
            get {
                return ResourceManager.GetString("AC_SplineComponent_AC_SplineComponent__2D_Spline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create a planar spline in an ARCHICAD project..
        /// </summary>
        internal static string AC_SplineComponent_AC_SplineComponent_Create_a_planar_spline_in_an_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_SplineComponent_AC_SplineComponent_Create_a_planar_spline_in_an_ARCHICAD_proje" +
                        "ct_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2D Viewpoint.
        /// </summary>
        internal static string AC_SplineComponent_RegisterInputParams__2D_Viewpoint {
            get {
                return ResourceManager.GetString("AC_SplineComponent_RegisterInputParams__2D_Viewpoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ARCHICAD 2D Viewpoint where the resulting curve will be pasted (Floor Plan, Section, Elevation, Interior Elevation, etc.).
        /// </summary>
        internal static string AC_SplineComponent_RegisterInputParams_ARCHICAD_2D_Viewpoint_where_the_resulting_curve_will_be_pasted__Floor_Plan___Section___Elevation___Interior_Elevation___etc___ {
            get {
                return ResourceManager.GetString("AC_SplineComponent_RegisterInputParams_ARCHICAD_2D_Viewpoint_where_the_resulting_c" +
                        "urve_will_be_pasted__Floor_Plan___Section___Elevation___In" +
                        "terior_Elevation___etc___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C.
        /// </summary>
        internal static string AC_SplineComponent_RegisterInputParams_C {
            get {
                return ResourceManager.GetString("AC_SplineComponent_RegisterInputParams_C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Curve.
        /// </summary>
        internal static string AC_SplineComponent_RegisterInputParams_Curve {
            get {
                return ResourceManager.GetString("AC_SplineComponent_RegisterInputParams_Curve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plane curve.
        /// </summary>
        internal static string AC_SplineComponent_RegisterInputParams_Plane_curve_ {
            get {
                return ResourceManager.GetString("AC_SplineComponent_RegisterInputParams_Plane_curve_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to S.
        /// </summary>
        internal static string AC_SplineComponent_RegisterInputParams_S {
            get {
                return ResourceManager.GetString("AC_SplineComponent_RegisterInputParams_S", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings of ARCHICAD Spline.
        /// </summary>
        internal static string AC_SplineComponent_RegisterInputParams_Settings_of_ARCHICAD_Spline_ {
            get {
                return ResourceManager.GetString("AC_SplineComponent_RegisterInputParams_Settings_of_ARCHICAD_Spline_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Spline Settings.
        /// </summary>
        internal static string AC_SplineComponent_RegisterInputParams_Spline_Settings {
            get {
                return ResourceManager.GetString("AC_SplineComponent_RegisterInputParams_Spline_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to V.
        /// </summary>
        internal static string AC_SplineComponent_RegisterInputParams_V {
            get {
                return ResourceManager.GetString("AC_SplineComponent_RegisterInputParams_V", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resulting ARCHICAD Spline.
        /// </summary>
        internal static string AC_SplineComponent_RegisterOutputParams_Resulting_ARCHICAD_Spline {
            get {
                return ResourceManager.GetString("AC_SplineComponent_RegisterOutputParams_Resulting_ARCHICAD_Spline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SL.
        /// </summary>
        internal static string AC_SplineComponent_RegisterOutputParams_SL {
            get {
                return ResourceManager.GetString("AC_SplineComponent_RegisterOutputParams_SL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Curve value! It must be in a horizontal plane..
        /// </summary>
        internal static string AC_SplineComponent_ValidateCurve_Invalid_Curve_value__It_must_be_in_a_horizontal_plane_ {
            get {
                return ResourceManager.GetString("AC_SplineComponent_ValidateCurve_Invalid_Curve_value__It_must_be_in_a_horizontal_p" +
                        "lane_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contains a collection of planar ARCHICAD Splines.
        /// </summary>
        internal static string AC_SplinePersistentGeometryParam_AC_SplinePersistentGeometryParam_Contains_a_collection_of_planar_ARCHICAD_Splines {
            get {
                return ResourceManager.GetString("AC_SplinePersistentGeometryParam_AC_SplinePersistentGeometryParam_Contains_a_collec" +
                        "tion_of_planar_ARCHICAD_Splines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ARCHICAD Spline data can either be produced by an ARCHICAD Spline component, or they can be referenced objects in the ARCHICAD model. If you reference an existing ARCHICAD Spline element, this Grasshopper Network becomes dependent to your current ARCHICAD model..
        /// </summary>
        internal static string AC_SplinePersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Spline_data_can_either_be_produced_by_an_ARCHICAD_Spline_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Spline_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_ {
            get {
                return ResourceManager.GetString("AC_SplinePersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Spline_data_can_either_b" +
                        "e_produced_by_an_ARCHICAD_Spline_component__or_they_can_be" +
                        "_referenced_objects_in_the_ARCHICAD_model__If_you_reference" +
                        "_an_existing_ARCHICAD_Spline_element__this_Grasshopper_Netw" +
                        "ork_becomes_dependent_to_your_current_ARCHICAD_model_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ARCHICAD Spline data type is a subset of ARCHICAD 2D Curve data type and compatible with Grasshopper&apos;s Curve data type..
        /// </summary>
        internal static string AC_SplinePersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Spline_data_type_is_a_subset_of_ARCHICAD_2D_Curve_data_type_and_compatible_with_Grasshopper_s_Curve_data_type_ {
            get {
                return ResourceManager.GetString("AC_SplinePersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Spline_data_type_is_a_su" +
                        "bset_of_ARCHICAD_2D_Curve_data_type_and_compatible_with_Gr" +
                        "asshopper_s_Curve_data_type_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ARCHICAD Spline parameter.
        /// </summary>
        internal static string AC_SplinePersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Spline_parameter {
            get {
                return ResourceManager.GetString("AC_SplinePersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Spline_parameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If confronted with uncastable data, the parameter will contain an error message for each failed conversion..
        /// </summary>
        internal static string AC_SplinePersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_ {
            get {
                return ResourceManager.GetString("AC_SplinePersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data_" +
                        "_the_parameter_will_contain_an_error_message_for_each_fail" +
                        "ed_conversion_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Represents a collection of ARCHICAD Spline geometry..
        /// </summary>
        internal static string AC_SplinePersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Spline_geometry_ {
            get {
                return ResourceManager.GetString("AC_SplinePersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICA" +
                        "D_Spline_geometry_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Spline Settings.
        /// </summary>
        internal static string AC_SplineSettings_TypeDescription_Spline_Settings {
            get {
                return ResourceManager.GetString("AC_SplineSettings_TypeDescription_Spline_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Define Settings of ARCHICAD Spline.
        /// </summary>
        internal static string AC_SplineSettingsComponent_AC_SplineSettingsComponent_Define_Settings_of_ARCHICAD_Spline {
            get {
                return ResourceManager.GetString("AC_SplineSettingsComponent_AC_SplineSettingsComponent_Define_Settings_of_ARCHICAD_S" +
                        "pline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SplineSet.
        /// </summary>
        internal static string AC_SplineSettingsComponent_AC_SplineSettingsComponent_SplineSet {
            get {
                return ResourceManager.GetString("AC_SplineSettingsComponent_AC_SplineSettingsComponent_SplineSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        internal static string AC_SplineSettingsComponent_RegisterInputParams_ {
            get {
                return ResourceManager.GetString("AC_SplineSettingsComponent_RegisterInputParams_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to B.
        /// </summary>
        internal static string AC_SplineSettingsComponent_RegisterInputParams_B {
            get {
                return ResourceManager.GetString("AC_SplineSettingsComponent_RegisterInputParams_B", resourceCulture);
            }
        }
    }
}
