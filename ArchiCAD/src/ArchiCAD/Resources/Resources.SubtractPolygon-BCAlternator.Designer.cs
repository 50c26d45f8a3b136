namespace ArchiCAD.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        internal static string SubtractPolygonComponent_RegisterOutputParams_Resulting_ARCHICAD_Geometry {
            get {
                return ResourceManager.GetString("SubtractPolygonComponent_RegisterOutputParams_Resulting_ARCHICAD_Geometry", resourceCulture);
            }
        }
        
        internal static string SubtractPolygonComponent_SolveInstance_Invalid_Curve_value__It_must_be_in_a_horizontal_plane {
            get {
                return ResourceManager.GetString("SubtractPolygonComponent_SolveInstance_Invalid_Curve_value__It_must_be_in_a_horizontal_plane", resourceCulture);
            }
        }
        
        internal static string SubtractPolygonComponent_SolveInstance_Invalid_Geometry_value__It_must_be_ARCHICAD_Slab__Roof__or_Fill_type_data_ {
            get {
                return ResourceManager.GetString("SubtractPolygonComponent_SolveInstance_Invalid_Geometry_value__It_must_be_ARCHICAD_Slab__Roof__or_Fill_type_data_", resourceCulture);
            }
        }
        
        internal static string SubtractPolygonComponent_SolveInstance_The_selected_curve_is_not_planar_or_it_is_not_closed {
            get {
                return ResourceManager.GetString("SubtractPolygonComponent_SolveInstance_The_selected_curve_is_not_planar_or_it_is_not_closed", resourceCulture);
            }
        }
        
        internal static string SubtractPolygonComponent_SubtractPolygonComponent_SubPoly {
            get {
                return ResourceManager.GetString("SubtractPolygonComponent_SubtractPolygonComponent_SubPoly", resourceCulture);
            }
        }
        
        internal static string SubtractPolygonComponent_SubtractPolygonComponent_Subtract_a_plane_shape_from_the_outline_shape_of_ARCHICAD_Slab__Fill__or_Roof_elements {
            get {
                return ResourceManager.GetString("SubtractPolygonComponent_SubtractPolygonComponent_Subtract_a_plane_shape_from_the_out" +
                        "line_shape_of_ARCHICAD_Slab__Fill__or_Roof_elements", resourceCulture);
            }
        }
        
        internal static string SubtractPolygonComponent_SubtractPolygonComponent_Subtract_Polygon {
            get {
                return ResourceManager.GetString("SubtractPolygonComponent_SubtractPolygonComponent_Subtract_Polygon", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Beam_1 {
            get {
                return ResourceManager.GetString("SurfaceType_Beam_1", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Beam_2 {
            get {
                return ResourceManager.GetString("SurfaceType_Beam_2", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Beam_3 {
            get {
                return ResourceManager.GetString("SurfaceType_Beam_3", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Beam_4 {
            get {
                return ResourceManager.GetString("SurfaceType_Beam_4", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Beam_5 {
            get {
                return ResourceManager.GetString("SurfaceType_Beam_5", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Beam_6 {
            get {
                return ResourceManager.GetString("SurfaceType_Beam_6", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Beam_7 {
            get {
                return ResourceManager.GetString("SurfaceType_Beam_7", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Beam_8 {
            get {
                return ResourceManager.GetString("SurfaceType_Beam_8", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Beam_9 {
            get {
                return ResourceManager.GetString("SurfaceType_Beam_9", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Column_1 {
            get {
                return ResourceManager.GetString("SurfaceType_Column_1", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Column_2 {
            get {
                return ResourceManager.GetString("SurfaceType_Column_2", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Column_3 {
            get {
                return ResourceManager.GetString("SurfaceType_Column_3", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Column_4 {
            get {
                return ResourceManager.GetString("SurfaceType_Column_4", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Column_5 {
            get {
                return ResourceManager.GetString("SurfaceType_Column_5", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Column_6 {
            get {
                return ResourceManager.GetString("SurfaceType_Column_6", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Column_7 {
            get {
                return ResourceManager.GetString("SurfaceType_Column_7", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Column_8 {
            get {
                return ResourceManager.GetString("SurfaceType_Column_8", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Mesh_1 {
            get {
                return ResourceManager.GetString("SurfaceType_Mesh_1", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Mesh_2 {
            get {
                return ResourceManager.GetString("SurfaceType_Mesh_2", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Mesh_3 {
            get {
                return ResourceManager.GetString("SurfaceType_Mesh_3", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Mesh_4 {
            get {
                return ResourceManager.GetString("SurfaceType_Mesh_4", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Mesh_5 {
            get {
                return ResourceManager.GetString("SurfaceType_Mesh_5", resourceCulture);
            }
        }
        
        internal static string SurfaceType_NotSpecified {
            get {
                return ResourceManager.GetString("SurfaceType_NotSpecified", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Roof_1 {
            get {
                return ResourceManager.GetString("SurfaceType_Roof_1", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Roof_10 {
            get {
                return ResourceManager.GetString("SurfaceType_Roof_10", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Roof_11 {
            get {
                return ResourceManager.GetString("SurfaceType_Roof_11", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Roof_12 {
            get {
                return ResourceManager.GetString("SurfaceType_Roof_12", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Roof_13 {
            get {
                return ResourceManager.GetString("SurfaceType_Roof_13", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Roof_14 {
            get {
                return ResourceManager.GetString("SurfaceType_Roof_14", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Roof_15 {
            get {
                return ResourceManager.GetString("SurfaceType_Roof_15", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Roof_16 {
            get {
                return ResourceManager.GetString("SurfaceType_Roof_16", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Roof_17 {
            get {
                return ResourceManager.GetString("SurfaceType_Roof_17", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Roof_2 {
            get {
                return ResourceManager.GetString("SurfaceType_Roof_2", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Roof_3 {
            get {
                return ResourceManager.GetString("SurfaceType_Roof_3", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Roof_4 {
            get {
                return ResourceManager.GetString("SurfaceType_Roof_4", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Roof_5 {
            get {
                return ResourceManager.GetString("SurfaceType_Roof_5", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Roof_6 {
            get {
                return ResourceManager.GetString("SurfaceType_Roof_6", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Roof_7 {
            get {
                return ResourceManager.GetString("SurfaceType_Roof_7", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Roof_8 {
            get {
                return ResourceManager.GetString("SurfaceType_Roof_8", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Roof_9 {
            get {
                return ResourceManager.GetString("SurfaceType_Roof_9", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Shell_1 {
            get {
                return ResourceManager.GetString("SurfaceType_Shell_1", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Shell_10 {
            get {
                return ResourceManager.GetString("SurfaceType_Shell_10", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Shell_11 {
            get {
                return ResourceManager.GetString("SurfaceType_Shell_11", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Shell_12 {
            get {
                return ResourceManager.GetString("SurfaceType_Shell_12", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Shell_13 {
            get {
                return ResourceManager.GetString("SurfaceType_Shell_13", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Shell_14 {
            get {
                return ResourceManager.GetString("SurfaceType_Shell_14", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Shell_15 {
            get {
                return ResourceManager.GetString("SurfaceType_Shell_15", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Shell_16 {
            get {
                return ResourceManager.GetString("SurfaceType_Shell_16", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Shell_17 {
            get {
                return ResourceManager.GetString("SurfaceType_Shell_17", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Shell_18 {
            get {
                return ResourceManager.GetString("SurfaceType_Shell_18", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Shell_19 {
            get {
                return ResourceManager.GetString("SurfaceType_Shell_19", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Shell_2 {
            get {
                return ResourceManager.GetString("SurfaceType_Shell_2", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Shell_3 {
            get {
                return ResourceManager.GetString("SurfaceType_Shell_3", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Shell_4 {
            get {
                return ResourceManager.GetString("SurfaceType_Shell_4", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Shell_5 {
            get {
                return ResourceManager.GetString("SurfaceType_Shell_5", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Shell_6 {
            get {
                return ResourceManager.GetString("SurfaceType_Shell_6", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Shell_7 {
            get {
                return ResourceManager.GetString("SurfaceType_Shell_7", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Shell_8 {
            get {
                return ResourceManager.GetString("SurfaceType_Shell_8", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Shell_9 {
            get {
                return ResourceManager.GetString("SurfaceType_Shell_9", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Slab_1 {
            get {
                return ResourceManager.GetString("SurfaceType_Slab_1", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Slab_2 {
            get {
                return ResourceManager.GetString("SurfaceType_Slab_2", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Slab_3 {
            get {
                return ResourceManager.GetString("SurfaceType_Slab_3", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Slab_4 {
            get {
                return ResourceManager.GetString("SurfaceType_Slab_4", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Slab_5 {
            get {
                return ResourceManager.GetString("SurfaceType_Slab_5", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Wall_1 {
            get {
                return ResourceManager.GetString("SurfaceType_Wall_1", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Wall_10 {
            get {
                return ResourceManager.GetString("SurfaceType_Wall_10", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Wall_11 {
            get {
                return ResourceManager.GetString("SurfaceType_Wall_11", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Wall_2 {
            get {
                return ResourceManager.GetString("SurfaceType_Wall_2", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Wall_3 {
            get {
                return ResourceManager.GetString("SurfaceType_Wall_3", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Wall_4 {
            get {
                return ResourceManager.GetString("SurfaceType_Wall_4", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Wall_5 {
            get {
                return ResourceManager.GetString("SurfaceType_Wall_5", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Wall_6 {
            get {
                return ResourceManager.GetString("SurfaceType_Wall_6", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Wall_7 {
            get {
                return ResourceManager.GetString("SurfaceType_Wall_7", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Wall_8 {
            get {
                return ResourceManager.GetString("SurfaceType_Wall_8", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Wall_9 {
            get {
                return ResourceManager.GetString("SurfaceType_Wall_9", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Zone_1 {
            get {
                return ResourceManager.GetString("SurfaceType_Zone_1", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Zone_10 {
            get {
                return ResourceManager.GetString("SurfaceType_Zone_10", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Zone_11 {
            get {
                return ResourceManager.GetString("SurfaceType_Zone_11", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Zone_12 {
            get {
                return ResourceManager.GetString("SurfaceType_Zone_12", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Zone_13 {
            get {
                return ResourceManager.GetString("SurfaceType_Zone_13", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Zone_14 {
            get {
                return ResourceManager.GetString("SurfaceType_Zone_14", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Zone_15 {
            get {
                return ResourceManager.GetString("SurfaceType_Zone_15", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Zone_16 {
            get {
                return ResourceManager.GetString("SurfaceType_Zone_16", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Zone_17 {
            get {
                return ResourceManager.GetString("SurfaceType_Zone_17", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Zone_18 {
            get {
                return ResourceManager.GetString("SurfaceType_Zone_18", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Zone_19 {
            get {
                return ResourceManager.GetString("SurfaceType_Zone_19", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Zone_2 {
            get {
                return ResourceManager.GetString("SurfaceType_Zone_2", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Zone_3 {
            get {
                return ResourceManager.GetString("SurfaceType_Zone_3", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Zone_4 {
            get {
                return ResourceManager.GetString("SurfaceType_Zone_4", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Zone_5 {
            get {
                return ResourceManager.GetString("SurfaceType_Zone_5", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Zone_6 {
            get {
                return ResourceManager.GetString("SurfaceType_Zone_6", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Zone_7 {
            get {
                return ResourceManager.GetString("SurfaceType_Zone_7", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Zone_8 {
            get {
                return ResourceManager.GetString("SurfaceType_Zone_8", resourceCulture);
            }
        }
        
        internal static string SurfaceType_Zone_9 {
            get {
                return ResourceManager.GetString("SurfaceType_Zone_9", resourceCulture);
            }
        }
        
        internal static string Utility_ConvertCurve_Error {
            get {
                return ResourceManager.GetString("Utility_ConvertCurve_Error", resourceCulture);
            }
        }
        
        internal static string Utility_ConvertCurve_Invalid_Curve__It_must_be_a_planar_curve_ {
            get {
                return ResourceManager.GetString("Utility_ConvertCurve_Invalid_Curve__It_must_be_a_planar_curve_", resourceCulture);
            }
        }
        
        internal static string Utility_ConvertCurve_Invalid_Curve__It_must_be_a_planar_curve_with_non_zero_length_ {
            get {
                return ResourceManager.GetString("Utility_ConvertCurve_Invalid_Curve__It_must_be_a_planar_curve_with_non_zero_length_", resourceCulture);
            }
        }
        
        internal static string Utility_ConvertCurve_Invalid_Vector_value__It_must_be_perpendicular_to_the_plane_of_Profile_Curve_ {
            get {
                return ResourceManager.GetString("Utility_ConvertCurve_Invalid_Vector_value__It_must_be_perpendicular_to_the_plane_of_Pr" +
                        "ofile_Curve_", resourceCulture);
            }
        }
        
        internal static string Utility_ConvertCurve_OK {
            get {
                return ResourceManager.GetString("Utility_ConvertCurve_OK", resourceCulture);
            }
        }
        
        internal static string ViewPointParameter_HtmlHelp_Source_ARCHICAD_Viewpoint_Selector {
            get {
                return ResourceManager.GetString("ViewPointParameter_HtmlHelp_Source_ARCHICAD_Viewpoint_Selector", resourceCulture);
            }
        }
        
        internal static string ViewPointParameter_HtmlHelp_Source_By_using_the_Viewpoint_Selector_you_reference_a_Viewpoint_in_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_model_ {
            get {
                return ResourceManager.GetString("ViewPointParameter_HtmlHelp_Source_By_using_the_Viewpoint_Selector_you_reference_a_Vie" +
                        "wpoint_in_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_" +
                        "becomes_dependent_on_your_current_ARCHICAD_model_", resourceCulture);
            }
        }
        
        internal static string ViewPointParameter_HtmlHelp_Source_Viewpoint_Selector_is_a_special_interface_object_that_contains_the_list_of_planar_Viewpoints__Floor_Plan__Section__Elevation_etc____available_in_the_Project_Map_of_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_ARCHICAD_Project_Map_ {
            get {
                return ResourceManager.GetString("ViewPointParameter_HtmlHelp_Source_Viewpoint_Selector_is_a_special_interface_object_t" +
                        "hat_contains_the_list_of_planar_Viewpoints__Floor_Plan__Section__Elevation_etc" +
                        "____available_in_the_Project_Map_of_your_current_ARCHICAD_project__The_list_is" +
                        "_updated_whenever_there_is_a_change_in_the_ARCHICAD_Project_Map_", resourceCulture);
            }
        }
        
        internal static string ViewPointParameter_ViewPointParameter_Represents_one_of_the_existing_2D_Viewpoints__Floor_Plan__Section__Elevation_etc___of_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("ViewPointParameter_ViewPointParameter_Represents_one_of_the_existing_2D_Viewpoints__Fl" +
                        "oor_Plan__Section__Elevation_etc___of_your_current_ARCHICAD_project_", resourceCulture);
            }
        }
        
        internal static string ViewPointPersistentParameter_Menu_CustomSingleValueItem_Set_one_ {
            get {
                return ResourceManager.GetString("ViewPointPersistentParameter_Menu_CustomSingleValueItem_Set_one_", resourceCulture);
            }
        }
        
        internal static string Warning_PropertySettingsOutputRemoved {
            get {
                return ResourceManager.GetString("Warning_PropertySettingsOutputRemoved", resourceCulture);
            }
        }
        
        internal static string GetPropertySettingsComponent_Name {
            get {
                return ResourceManager.GetString("GetPropertySettingsComponent_Name", resourceCulture);
            }
        }
        
        internal static string GetPropertySettingsComponent_Nickname {
            get {
                return ResourceManager.GetString("GetPropertySettingsComponent_Nickname", resourceCulture);
            }
        }
        
        internal static string GetPropertySettingsComponent_Description {
            get {
                return ResourceManager.GetString("GetPropertySettingsComponent_Description", resourceCulture);
            }
        }
        
        internal static string GetPropertySettings_InputParam_Name {
            get {
                return ResourceManager.GetString("GetPropertySettings_InputParam_Name", resourceCulture);
            }
        }
        
        internal static string GetPropertySettings_InputParam_Nickname {
            get {
                return ResourceManager.GetString("GetPropertySettings_InputParam_Nickname", resourceCulture);
            }
        }
        
        internal static string GetPropertySettings_InputParam_Description {
            get {
                return ResourceManager.GetString("GetPropertySettings_InputParam_Description", resourceCulture);
            }
        }
        
        internal static string GetPropertySettings_OutputParam_Name {
            get {
                return ResourceManager.GetString("GetPropertySettings_OutputParam_Name", resourceCulture);
            }
        }
        
        internal static string GetPropertySettings_OutputParam_Nickname {
            get {
                return ResourceManager.GetString("GetPropertySettings_OutputParam_Nickname", resourceCulture);
            }
        }
        
        internal static string GetPropertySettings_OutputParam_Description {
            get {
                return ResourceManager.GetString("GetPropertySettings_OutputParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_Element_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_Element_PersistentParam_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_Element_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_Element_PersistentParam_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_Element_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Element_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_Element_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Element_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string UI_HotlinkModuleSelector_Title {
            get {
                return ResourceManager.GetString("UI_HotlinkModuleSelector_Title", resourceCulture);
            }
        }
        
        internal static string UI_HotlinkModuleSelector_AllStories {
            get {
                return ResourceManager.GetString("UI_HotlinkModuleSelector_AllStories", resourceCulture);
            }
        }
        
        internal static string UI_HotlinkModuleSelector_SingleStory {
            get {
                return ResourceManager.GetString("UI_HotlinkModuleSelector_SingleStory", resourceCulture);
            }
        }
        
        internal static string UI_HotlinkModuleSelector_StoryFilterText {
            get {
                return ResourceManager.GetString("UI_HotlinkModuleSelector_StoryFilterText", resourceCulture);
            }
        }
        
        internal static string UI_HotlinkModuleSelector_StoryMapper_HostGridColumnText {
            get {
                return ResourceManager.GetString("UI_HotlinkModuleSelector_StoryMapper_HostGridColumnText", resourceCulture);
            }
        }
        
        internal static string UI_HotlinkModuleSelector_StoryMapper_HostSingleGridColumnText {
            get {
                return ResourceManager.GetString("UI_HotlinkModuleSelector_StoryMapper_HostSingleGridColumnText", resourceCulture);
            }
        }
        
        internal static string UI_HotlinkModuleSelector_StoryMapper_HostStories {
            get {
                return ResourceManager.GetString("UI_HotlinkModuleSelector_StoryMapper_HostStories", resourceCulture);
            }
        }
        
        internal static string UI_HotlinkModuleSelector_StoryMapper_HotlinkGridColumnText {
            get {
                return ResourceManager.GetString("UI_HotlinkModuleSelector_StoryMapper_HotlinkGridColumnText", resourceCulture);
            }
        }
        
        internal static string UI_HotlinkModuleSelector_StoryMapper_HotlinkSingleGridColumnText {
            get {
                return ResourceManager.GetString("UI_HotlinkModuleSelector_StoryMapper_HotlinkSingleGridColumnText", resourceCulture);
            }
        }
        
        internal static string UI_HotlinkModuleSelector_StoryMapper_HotlinkStories {
            get {
                return ResourceManager.GetString("UI_HotlinkModuleSelector_StoryMapper_HotlinkStories", resourceCulture);
            }
        }
        
        internal static string UI_HotlinkModuleSelector_StoryMapper_Result {
            get {
                return ResourceManager.GetString("UI_HotlinkModuleSelector_StoryMapper_Result", resourceCulture);
            }
        }
        
        internal static string UI_HotlinkModuleSelector_StoryMapperText {
            get {
                return ResourceManager.GetString("UI_HotlinkModuleSelector_StoryMapperText", resourceCulture);
            }
        }
        
        internal static string UI_HotlinkModuleSelector_StoryMapperWarningText {
            get {
                return ResourceManager.GetString("UI_HotlinkModuleSelector_StoryMapperWarningText", resourceCulture);
            }
        }
        
        internal static string UI_HotlinkModuleSelector_OK {
            get {
                return ResourceManager.GetString("UI_HotlinkModuleSelector_OK", resourceCulture);
            }
        }
        
        internal static string UI_HotlinkModuleSelector_Cancel {
            get {
                return ResourceManager.GetString("UI_HotlinkModuleSelector_Cancel", resourceCulture);
            }
        }
        
        internal static string UI_HotlinkModuleSelector_Browse {
            get {
                return ResourceManager.GetString("UI_HotlinkModuleSelector_Browse", resourceCulture);
            }
        }
        
        internal static string UI_HotlinkModuleSelector_SelectSourceFile {
            get {
                return ResourceManager.GetString("UI_HotlinkModuleSelector_SelectSourceFile", resourceCulture);
            }
        }
        
        internal static string UI_HotlinkModuleSelector_FileDialogPln {
            get {
                return ResourceManager.GetString("UI_HotlinkModuleSelector_FileDialogPln", resourceCulture);
            }
        }
        
        internal static string UI_HotlinkModuleSelector_FileDialogMod {
            get {
                return ResourceManager.GetString("UI_HotlinkModuleSelector_FileDialogMod", resourceCulture);
            }
        }
        
        internal static string UI_HotlinkModuleSelector_ErrorLoadingHotlinkModule {
            get {
                return ResourceManager.GetString("UI_HotlinkModuleSelector_ErrorLoadingHotlinkModule", resourceCulture);
            }
        }
        
        internal static string AC_HotlinkModule_Param_Name {
            get {
                return ResourceManager.GetString("AC_HotlinkModule_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_HotlinkModule_Param_NickName {
            get {
                return ResourceManager.GetString("AC_HotlinkModule_Param_NickName", resourceCulture);
            }
        }
        
        internal static string AC_HotlinkModule_Param_Description {
            get {
                return ResourceManager.GetString("AC_HotlinkModule_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_HotlinkModule_Param_Html_Title {
            get {
                return ResourceManager.GetString("AC_HotlinkModule_Param_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_HotlinkModule_Param_Html_Description {
            get {
                return ResourceManager.GetString("AC_HotlinkModule_Param_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_HotlinkModule_Param_Html_Remark {
            get {
                return ResourceManager.GetString("AC_HotlinkModule_Param_Html_Remark", resourceCulture);
            }
        }
        
        internal static string AC_HotlinkModule_Param_File_Missing {
            get {
                return ResourceManager.GetString("AC_HotlinkModule_Param_File_Missing", resourceCulture);
            }
        }
        
        internal static string AC_HotlinkModule_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_HotlinkModule_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_HotlinkModule_PersistentParam_NickName {
            get {
                return ResourceManager.GetString("AC_HotlinkModule_PersistentParam_NickName", resourceCulture);
            }
        }
        
        internal static string AC_HotlinkModule_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_HotlinkModule_PersistentParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_HotlinkModule_PersistentParam_Menu_CustomSingleValueItem {
            get {
                return ResourceManager.GetString("AC_HotlinkModule_PersistentParam_Menu_CustomSingleValueItem", resourceCulture);
            }
        }
        
        internal static string AC_BCAlternator_Comp_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_BCAlternator_Comp_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_BCAlternator_Comp_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_BCAlternator_Comp_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string AC_BCAlternator_Comp_Html_Remark3 {
            get {
                return ResourceManager.GetString("AC_BCAlternator_Comp_Html_Remark3", resourceCulture);
            }
        }
        
        internal static string AC_BCAlternator_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_BCAlternator_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_BCAlternator_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_BCAlternator_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_BCAlternator_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_BCAlternator_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_BCAlternator_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_BCAlternator_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_BCAlternator_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_BCAlternator_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_BCAlternator_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_BCAlternator_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_BCAlternator_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_BCAlternator_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_BCAlternator_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_BCAlternator_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_BCAlternator_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_BCAlternator_Comp_OParam1_Description", resourceCulture);
            }
        }
    }
}
