namespace PelbeRen.Resources {
    internal partial class Resources {
        
        internal static string ACFavoriteSelector_SelectContextMenuFavorite____Show_Roof_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_SelectContextMenuFavorite____Show_Roof_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_SelectContextMenuFavorite____Show_Shell_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_SelectContextMenuFavorite____Show_Shell_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_SelectContextMenuFavorite____Show_Slab_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_SelectContextMenuFavorite____Show_Slab_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_SelectContextMenuFavorite____Show_Wall_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_SelectContextMenuFavorite____Show_Wall_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_SelectContextMenuFavorite____Show_Window_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_SelectContextMenuFavorite____Show_Window_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_SelectContextMenuFavorite_Unsupported_Favorite_type_ {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_SelectContextMenuFavorite_Unsupported_Favorite_type_", resourceCulture);
            }
        }
        
        internal static string ACFillPatternSelector_CreatePreview_Scale__independent {
            get {
                return ResourceManager.GetString("ACFillPatternSelector_CreatePreview_Scale__independent", resourceCulture);
            }
        }
        
        internal static string ACFillPatternSelector_CreatePreview_Scale_with_plan {
            get {
                return ResourceManager.GetString("ACFillPatternSelector_CreatePreview_Scale_with_plan", resourceCulture);
            }
        }
        
        internal static string ACFillPatternSelector_CreatePreview_SOLID_FILLS {
            get {
                return ResourceManager.GetString("ACFillPatternSelector_CreatePreview_SOLID_FILLS", resourceCulture);
            }
        }
        
        internal static string ACFillPatternSelector_CreatePreview_SYMBOL_FILLS {
            get {
                return ResourceManager.GetString("ACFillPatternSelector_CreatePreview_SYMBOL_FILLS", resourceCulture);
            }
        }
        
        internal static string ACFillPatternSelector_CreatePreview_VECTORIAL_FILLS {
            get {
                return ResourceManager.GetString("ACFillPatternSelector_CreatePreview_VECTORIAL_FILLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ACIcon {
            get {
                object obj = ResourceManager.GetObject("ACIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ACSmallIcon {
            get {
                object obj = ResourceManager.GetObject("ACSmallIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ACLayerSelector_InitializeComponent_Extension {
            get {
                return ResourceManager.GetString("ACLayerSelector_InitializeComponent_Extension", resourceCulture);
            }
        }
        
        internal static string ACLayerSelector_InitializeComponent_Layer_Name {
            get {
                return ResourceManager.GetString("ACLayerSelector_InitializeComponent_Layer_Name", resourceCulture);
            }
        }
        
        internal static string ACLibPartSelector_InitializeComponent_Name {
            get {
                return ResourceManager.GetString("ACLibPartSelector_InitializeComponent_Name", resourceCulture);
            }
        }
        
        internal static string ACLibPartSelector_InitializeComponent_Search_Library_ {
            get {
                return ResourceManager.GetString("ACLibPartSelector_InitializeComponent_Search_Library_", resourceCulture);
            }
        }
        
        internal static string ACLibPartSelector_InitializeComponent_Search_Parameter_ {
            get {
                return ResourceManager.GetString("ACLibPartSelector_InitializeComponent_Search_Parameter_", resourceCulture);
            }
        }
        
        internal static string ACLibPartSelector_InitializeComponent_Select_ARCHICAD_Library_Part {
            get {
                return ResourceManager.GetString("ACLibPartSelector_InitializeComponent_Select_ARCHICAD_Library_Part", resourceCulture);
            }
        }
        
        internal static string ACLibPartSelector_InitializeComponent_Type {
            get {
                return ResourceManager.GetString("ACLibPartSelector_InitializeComponent_Type", resourceCulture);
            }
        }
        
        internal static string ACLibPartSelector_InitializeComponent_Variable_Name {
            get {
                return ResourceManager.GetString("ACLibPartSelector_InitializeComponent_Variable_Name", resourceCulture);
            }
        }
        
        internal static string ACLibPartSelector_PopulateParameterView_General {
            get {
                return ResourceManager.GetString("ACLibPartSelector_PopulateParameterView_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ACObject {
            get {
                object obj = ResourceManager.GetObject("ACObject", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ACObjectLarge {
            get {
                object obj = ResourceManager.GetObject("ACObjectLarge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ACObjectParam {
            get {
                object obj = ResourceManager.GetObject("ACObjectParam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ACPoint {
            get {
                object obj = ResourceManager.GetObject("ACPoint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ACStorySelector_InitializeComponent_Elevation {
            get {
                return ResourceManager.GetString("ACStorySelector_InitializeComponent_Elevation", resourceCulture);
            }
        }
        
        internal static string ACStorySelector_InitializeComponent_Name {
            get {
                return ResourceManager.GetString("ACStorySelector_InitializeComponent_Name", resourceCulture);
            }
        }
        
        internal static string ACStorySelector_InitializeComponent_No_ {
            get {
                return ResourceManager.GetString("ACStorySelector_InitializeComponent_No_", resourceCulture);
            }
        }
        
        internal static string ACStorySelector_PopulateListView_Story {
            get {
                return ResourceManager.GetString("ACStorySelector_PopulateListView_Story", resourceCulture);
            }
        }
        
        internal static string ActiveDocumentSelector_DisplayInfo_ {
            get {
                return ResourceManager.GetString("ActiveDocumentSelector_DisplayInfo_", resourceCulture);
            }
        }
        
        internal static string ActiveDocumentSelector_InitializeComponent_Connect {
            get {
                return ResourceManager.GetString("ActiveDocumentSelector_InitializeComponent_Connect", resourceCulture);
            }
        }
        
        internal static string ActiveDocumentSelector_InitializeComponent_Connect_Document_to_ARCHICAD {
            get {
                return ResourceManager.GetString("ActiveDocumentSelector_InitializeComponent_Connect_Document_to_ARCHICAD", resourceCulture);
            }
        }
        
        internal static string ActiveDocumentSelector_InitializeComponent_Name {
            get {
                return ResourceManager.GetString("ActiveDocumentSelector_InitializeComponent_Name", resourceCulture);
            }
        }
        
        internal static string ActiveDocumentSelector_InitializeComponent_Path {
            get {
                return ResourceManager.GetString("ActiveDocumentSelector_InitializeComponent_Path", resourceCulture);
            }
        }
        
        internal static string ActiveDocumentSelector_InitializeComponent_Select_which_Grasshopper_document_should_communicate_with_ARCHICAD_ {
            get {
                return ResourceManager.GetString("ActiveDocumentSelector_InitializeComponent_Select_which_Grasshopper_document_should_communicate_with_ARCHICAD_", resourceCulture);
            }
        }
        
        internal static string ActiveDocumentSelector_InitializeComponent_Status {
            get {
                return ResourceManager.GetString("ActiveDocumentSelector_InitializeComponent_Status", resourceCulture);
            }
        }
        
        internal static string ActiveDocumentSelector_InitializeComponent_The_Live_Connection_between_Grasshopper_and_ARCHICAD_is_currently_not_running__Restart_the_Connection_in_ARCHICAD_at_Design___Design_Extras___Grasshopper_Connection_ {
            get {
                return ResourceManager.GetString("ActiveDocumentSelector_InitializeComponent_The_Live_Connection_between_Grasshopper_" +
                        "and_ARCHICAD_is_currently_not_running__Restart_the_Connection_in_ARCHICAD_at_De" +
                        "sign___Design_Extras___Grasshopper_Connection_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AddPolygon {
            get {
                object obj = ResourceManager.GetObject("AddPolygon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string AddPolygonComponent_AddPolygonComponent_Add_a_plane_shape_to_the_outline_shape_of_ARCHICAD_Slab__Fill__or_Roof_elements_ {
            get {
                return ResourceManager.GetString("AddPolygonComponent_AddPolygonComponent_Add_a_plane_shape_to_the_outline_shape_of_AR" +
                        "CHICAD_Slab__Fill__or_Roof_elements_", resourceCulture);
            }
        }
        
        internal static string AddPolygonComponent_AddPolygonComponent_Add_Polygon {
            get {
                return ResourceManager.GetString("AddPolygonComponent_AddPolygonComponent_Add_Polygon", resourceCulture);
            }
        }
        
        internal static string AddPolygonComponent_AddPolygonComponent_AddPoly {
            get {
                return ResourceManager.GetString("AddPolygonComponent_AddPolygonComponent_AddPoly", resourceCulture);
            }
        }
        
        internal static string AddPolygonComponent_HtmlHelp_Source_ {
            get {
                return ResourceManager.GetString("AddPolygonComponent_HtmlHelp_Source_", resourceCulture);
            }
        }
        
        internal static string AddPolygonComponent_HtmlHelp_Source_Add_Polygon_component_is_used_to_modify__add_to__the_contour_of_an_existing_Fill__Slab_or_Roof_element_ {
            get {
                return ResourceManager.GetString("AddPolygonComponent_HtmlHelp_Source_Add_Polygon_component_is_used_to_modify__add_to__t" +
                        "he_contour_of_an_existing_Fill__Slab_or_Roof_element_", resourceCulture);
            }
        }
        
        internal static string AddPolygonComponent_HtmlHelp_Source_If_you_input_a_Curve_that_falls_outside_or_entirely_inside_of_the_element_that_is_to_be_extended__then_the_Add_Polygon_component_will_result_in_another_copy_of_the_element__in_unchanged_form__no_change_in_outline__ {
            get {
                return ResourceManager.GetString("AddPolygonComponent_HtmlHelp_Source_If_you_input_a_Curve_that_falls_outside_or_entire" +
                        "ly_inside_of_the_element_that_is_to_be_extended__then_the_Add_Polygon_component" +
                        "_will_result_in_another_copy_of_the_element__in_unchanged_form__no_change_in_o" +
                        "utline__", resourceCulture);
            }
        }
        
        internal static string AddPolygonComponent_HtmlHelp_Source_Input_parameter_Curve_defines_the_contour_of_the_addition_as_projected_to_the_horizontal_plane_ {
            get {
                return ResourceManager.GetString("AddPolygonComponent_HtmlHelp_Source_Input_parameter_Curve_defines_the_contour_of_the_" +
                        "addition_as_projected_to_the_horizontal_plane_", resourceCulture);
            }
        }
        
        internal static string AddPolygonComponent_HtmlHelp_Source_Input_parameter_Curve_only_accepts_closed_curves_that_lie_in_a_horizontal_plane__XY_plane_or_parallel__ {
            get {
                return ResourceManager.GetString("AddPolygonComponent_HtmlHelp_Source_Input_parameter_Curve_only_accepts_closed_curves_t" +
                        "hat_lie_in_a_horizontal_plane__XY_plane_or_parallel__", resourceCulture);
            }
        }
        
        internal static string AddPolygonComponent_HtmlHelp_Source_Input_parameter_Geometry_only_accepts_ARCHICAD_Fill__ARCHICAD_Slab_or_ARCHICAD_Roof_type_data_ {
            get {
                return ResourceManager.GetString("AddPolygonComponent_HtmlHelp_Source_Input_parameter_Geometry_only_accepts_ARCHICAD_Fil" +
                        "l__ARCHICAD_Slab_or_ARCHICAD_Roof_type_data_", resourceCulture);
            }
        }
        
        internal static string AddPolygonComponent_RegisterInputParams_ {
            get {
                return ResourceManager.GetString("AddPolygonComponent_RegisterInputParams_", resourceCulture);
            }
        }
        
        internal static string AddPolygonComponent_RegisterInputParams_ARCHICAD_Geometry_the_outline_of_which_is_to_be_extended_ {
            get {
                return ResourceManager.GetString("AddPolygonComponent_RegisterInputParams_ARCHICAD_Geometry_the_outline_of_which_is_to_b" +
                        "e_extended_", resourceCulture);
            }
        }
        
        internal static string AddPolygonComponent_RegisterInputParams_C {
            get {
                return ResourceManager.GetString("AddPolygonComponent_RegisterInputParams_C", resourceCulture);
            }
        }
        
        internal static string AddPolygonComponent_RegisterInputParams_Curve {
            get {
                return ResourceManager.GetString("AddPolygonComponent_RegisterInputParams_Curve", resourceCulture);
            }
        }
        
        internal static string AddPolygonComponent_RegisterInputParams_Curve_to_add_to_the_original_outline_of_ARCHICAD_Geometry_ {
            get {
                return ResourceManager.GetString("AddPolygonComponent_RegisterInputParams_Curve_to_add_to_the_original_outline_of_ARCHICA" +
                        "D_Geometry_", resourceCulture);
            }
        }
        
        internal static string AddPolygonComponent_RegisterInputParams_G {
            get {
                return ResourceManager.GetString("AddPolygonComponent_RegisterInputParams_G", resourceCulture);
            }
        }
        
        internal static string AddPolygonComponent_RegisterInputParams_Geometry {
            get {
                return ResourceManager.GetString("AddPolygonComponent_RegisterInputParams_Geometry", resourceCulture);
            }
        }
        
        internal static string AddPolygonComponent_RegisterInputParams_Sy {
            get {
                return ResourceManager.GetString("AddPolygonComponent_RegisterInputParams_Sy", resourceCulture);
            }
        }
        
        internal static string AddPolygonComponent_RegisterInputParams_Synchronize {
            get {
                return ResourceManager.GetString("AddPolygonComponent_RegisterInputParams_Synchronize", resourceCulture);
            }
        }
        
        internal static string AddPolygonComponent_RegisterOutputParams_Resulting_ARCHICAD_Geometry {
            get {
                return ResourceManager.GetString("AddPolygonComponent_RegisterOutputParams_Resulting_ARCHICAD_Geometry", resourceCulture);
            }
        }
        
        internal static string AddPolygonComponent_SolveInstance_Invalid_Curve_value__It_must_be_in_a_horizontal_plane {
            get {
                return ResourceManager.GetString("AddPolygonComponent_SolveInstance_Invalid_Curve_value__It_must_be_in_a_horizontal_plan" +
                        "e", resourceCulture);
            }
        }
        
        internal static string AddPolygonComponent_SolveInstance_Invalid_Geometry_value__It_must_be_ARCHICAD_Slab__Roof__or_Fill_type_data_ {
            get {
                return ResourceManager.GetString("AddPolygonComponent_SolveInstance_Invalid_Geometry_value__It_must_be_ARCHICAD_Slab__Ro" +
                        "of__or_Fill_type_data_", resourceCulture);
            }
        }
        
        internal static string AddPolygonComponent_SolveInstance_The_selected_curve_is_not_planar_or_it_is_not_closed {
            get {
                return ResourceManager.GetString("AddPolygonComponent_SolveInstance_The_selected_curve_is_not_planar_or_it_is_not_closed", resourceCulture);
            }
        }
        
        internal static string PropertySettingsParameter_Name {
            get {
                return ResourceManager.GetString("PropertySettingsParameter_Name", resourceCulture);
            }
        }
        
        internal static string PropertySettingsParameter_NickName {
            get {
                return ResourceManager.GetString("PropertySettingsParameter_NickName", resourceCulture);
            }
        }
        
        internal static string PropertySettingsParameter_Description {
            get {
                return ResourceManager.GetString("PropertySettingsParameter_Description", resourceCulture);
            }
        }
        
        internal static string PropertySettings_InputParam_ID_Name {
            get {
                return ResourceManager.GetString("PropertySettings_InputParam_ID_Name", resourceCulture);
            }
        }
        
        internal static string PropertySettings_InputParam_ID_NickName {
            get {
                return ResourceManager.GetString("PropertySettings_InputParam_ID_NickName", resourceCulture);
            }
        }
        
        internal static string PropertySettings_InputParam_ID_Description {
            get {
                return ResourceManager.GetString("PropertySettings_InputParam_ID_Description", resourceCulture);
            }
        }
        
        internal static string PropertySettings_InputParam_LineCategory_Name {
            get {
                return ResourceManager.GetString("PropertySettings_InputParam_LineCategory_Name", resourceCulture);
            }
        }
        
        internal static string PropertySettings_InputParam_LineCategory_NickName {
            get {
                return ResourceManager.GetString("PropertySettings_InputParam_LineCategory_NickName", resourceCulture);
            }
        }
        
        internal static string PropertySettings_InputParam_LineCategory_Description {
            get {
                return ResourceManager.GetString("PropertySettings_InputParam_LineCategory_Description", resourceCulture);
            }
        }
        
        internal static string PropertySettings_Error_Invalid_Line_Category_Value {
            get {
                return ResourceManager.GetString("PropertySettings_Error_Invalid_Line_Category_Value", resourceCulture);
            }
        }
        
        internal static string PropertySettings_InputParam_Structural_Name {
            get {
                return ResourceManager.GetString("PropertySettings_InputParam_Structural_Name", resourceCulture);
            }
        }
        
        internal static string PropertySettings_InputParam_Structural_NickName {
            get {
                return ResourceManager.GetString("PropertySettings_InputParam_Structural_NickName", resourceCulture);
            }
        }
        
        internal static string PropertySettings_InputParam_Structural_Description {
            get {
                return ResourceManager.GetString("PropertySettings_InputParam_Structural_Description", resourceCulture);
            }
        }
        
        internal static string PropertySettings_InputParam_Position_Name {
            get {
                return ResourceManager.GetString("PropertySettings_InputParam_Position_Name", resourceCulture);
            }
        }
        
        internal static string PropertySettings_InputParam_Position_NickName {
            get {
                return ResourceManager.GetString("PropertySettings_InputParam_Position_NickName", resourceCulture);
            }
        }
        
        internal static string PropertySettings_InputParam_Position_Description {
            get {
                return ResourceManager.GetString("PropertySettings_InputParam_Position_Description", resourceCulture);
            }
        }
        
        internal static string PropertySettings_InputParam_Property_NickName {
            get {
                return ResourceManager.GetString("PropertySettings_InputParam_Property_NickName", resourceCulture);
            }
        }
        
        internal static string PropertySettings_InputParam_Property_Description {
            get {
                return ResourceManager.GetString("PropertySettings_InputParam_Property_Description", resourceCulture);
            }
        }
        
        internal static string PropertySettings_OutputParam_ElementClassification_Name {
            get {
                return ResourceManager.GetString("PropertySettings_OutputParam_ElementClassification_Name", resourceCulture);
            }
        }
        
        internal static string PropertySettings_OutputParam_ElementClassification_NickName {
            get {
                return ResourceManager.GetString("PropertySettings_OutputParam_ElementClassification_NickName", resourceCulture);
            }
        }
        
        internal static string PropertySettings_OutputParam_ElementClassification_Description {
            get {
                return ResourceManager.GetString("PropertySettings_OutputParam_ElementClassification_Description", resourceCulture);
            }
        }
        
        internal static string PropertySettings_InputParam_Renovation_Name {
            get {
                return ResourceManager.GetString("PropertySettings_InputParam_Renovation_Name", resourceCulture);
            }
        }
        
        internal static string PropertySettings_InputParam_Renovation_NickName {
            get {
                return ResourceManager.GetString("PropertySettings_InputParam_Renovation_NickName", resourceCulture);
            }
        }
        
        internal static string PropertySettings_InputParam_Renovation_Description {
            get {
                return ResourceManager.GetString("PropertySettings_InputParam_Renovation_Description", resourceCulture);
            }
        }
        
        internal static string PropertySettings_InputParam_RenovationFilter_Name {
            get {
                return ResourceManager.GetString("PropertySettings_InputParam_RenovationFilter_Name", resourceCulture);
            }
        }
        
        internal static string PropertySettings_InputParam_RenovationFilter_NickName {
            get {
                return ResourceManager.GetString("PropertySettings_InputParam_RenovationFilter_NickName", resourceCulture);
            }
        }
        
        internal static string PropertySettings_InputParam_RenovationFilter_Description {
            get {
                return ResourceManager.GetString("PropertySettings_InputParam_RenovationFilter_Description", resourceCulture);
            }
        }
        
        internal static string PropertySettings_OutputParam_Name {
            get {
                return ResourceManager.GetString("PropertySettings_OutputParam_Name", resourceCulture);
            }
        }
        
        internal static string PropertySettings_OutputParam_NickName {
            get {
                return ResourceManager.GetString("PropertySettings_OutputParam_NickName", resourceCulture);
            }
        }
        
        internal static string PropertySettings_OutputParam_Description {
            get {
                return ResourceManager.GetString("PropertySettings_OutputParam_Description", resourceCulture);
            }
        }
        
        internal static string PropertySettingsComponent_Name {
            get {
                return ResourceManager.GetString("PropertySettingsComponent_Name", resourceCulture);
            }
        }
        
        internal static string PropertySettingsComponent_NickName {
            get {
                return ResourceManager.GetString("PropertySettingsComponent_NickName", resourceCulture);
            }
        }
        
        internal static string PropertySettingsComponent_Description {
            get {
                return ResourceManager.GetString("PropertySettingsComponent_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AllParametersData {
            get {
                object obj = ResourceManager.GetObject("AllParametersData", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PelbeRenInfo_Description_Provides_live_connection_with_BELRITRO_ARCHICAD {
            get {
                return ResourceManager.GetString("PelbeRenInfo_Description_Provides_live_connection_with_BELRITRO_ARCHICAD", resourceCulture);
            }
        }
        
        internal static string PelbeRenInfo_Name_ARCHICAD_Connection {
            get {
                return ResourceManager.GetString("PelbeRenInfo_Name_ARCHICAD_Connection", resourceCulture);
            }
        }
        
        internal static string PelbeRenManager_ProcessCommands_ {
            get {
                return ResourceManager.GetString("PelbeRenManager_ProcessCommands_", resourceCulture);
            }
        }
        
        internal static string PelbeRenPriority_OnTimedEvent_Connect_Document_to_ARCHICAD___ {
            get {
                return ResourceManager.GetString("PelbeRenPriority_OnTimedEvent_Connect_Document_to_ARCHICAD___", resourceCulture);
            }
        }
        
        internal static string ArchiCADDocumentManager_SaveAsGSMMenuItemClicked_ARCHICAD_Object_File____gsm____gsm {
            get {
                return ResourceManager.GetString("ArchiCADDocumentManager_SaveAsGSMMenuItemClicked_ARCHICAD_Object_File____gsm____gsm", resourceCulture);
            }
        }
        
        internal static string ArchiCADDocumentManager_SaveAsGSMMenuItemClicked_Save_ARCHICAD_Object_file {
            get {
                return ResourceManager.GetString("ArchiCADDocumentManager_SaveAsGSMMenuItemClicked_Save_ARCHICAD_Object_file", resourceCulture);
            }
        }
        
        internal static string ArchiCADFavoriteSettingsParameter_ArchiCADFavoriteSettingsParameter_Favorite {
            get {
                return ResourceManager.GetString("ArchiCADFavoriteSettingsParameter_ArchiCADFavoriteSettingsParameter_Favorite", resourceCulture);
            }
        }
        
        internal static string ArchiCADFavoriteSettingsParameter_ArchiCADFavoriteSettingsParameter_Represents_a_Favorite_of_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("ArchiCADFavoriteSettingsParameter_ArchiCADFavoriteSettingsParameter_Represents_a_Favori" +
                        "te_of_your_current_ARCHICAD_project_", resourceCulture);
            }
        }
        
        internal static string ArchiCADFavoriteSettingsParameter_HtmlHelp_Source_ARCHICAD_Favorite_Selector {
            get {
                return ResourceManager.GetString("ArchiCADFavoriteSettingsParameter_HtmlHelp_Source_ARCHICAD_Favorite_Selector", resourceCulture);
            }
        }
        
        internal static string ArchiCADFavoriteSettingsParameter_HtmlHelp_Source_By_using_the_Favorite_Selector_you_reference_a_Favorite_loaded_into_the_Favorite_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("ArchiCADFavoriteSettingsParameter_HtmlHelp_Source_By_using_the_Favorite_Selector_you_" +
                        "reference_a_Favorite_loaded_into_the_Favorite_collection_of_your_current_ARCHIC" +
                        "AD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_cur" +
                        "rent_ARCHICAD_project_", resourceCulture);
            }
        }
        
        internal static string ArchiCADFavoriteSettingsParameter_HtmlHelp_Source_Favorite_Selector_is_a_special_interface_object_that_provides_a_list_of_Favorites__named_and_saved_parameter_settings__available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Favorites_in_ARCHICAD_ {
            get {
                return ResourceManager.GetString("ArchiCADFavoriteSettingsParameter_HtmlHelp_Source_Favorite_Selector_is_a_special_interf" +
                        "ace_object_that_provides_a_list_of_Favorites__named_and_saved_parameter_setting" +
                        "s__available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_the" +
                        "re_is_a_change_in_the_set_of_available_Favorites_in_ARCHICAD_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Attr_Selector_BM_Fill {
            get {
                object obj = ResourceManager.GetObject("Attr_Selector_BM_Fill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Attr_Selector_BM_Material {
            get {
                object obj = ResourceManager.GetObject("Attr_Selector_BM_Material", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Attr_Selector_BM_Priority {
            get {
                object obj = ResourceManager.GetObject("Attr_Selector_BM_Priority", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Beam {
            get {
                object obj = ResourceManager.GetObject("Beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap BeamParam {
            get {
                object obj = ResourceManager.GetObject("BeamParam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column {
            get {
                object obj = ResourceManager.GetObject("Column", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ColumnComponent_ColumnComponent_Create_an_ARCHICAD_Column_defined_by_the_two_endpoints_of_its_axis_ {
            get {
                return ResourceManager.GetString("ColumnComponent_ColumnComponent_Create_an_ARCHICAD_Column_defined_by_the_two_endpoints" +
                        "_of_its_axis_", resourceCulture);
            }
        }
        
        internal static string ColumnComponent_RegisterInputParams_Anchor_Point {
            get {
                return ResourceManager.GetString("ColumnComponent_RegisterInputParams_Anchor_Point", resourceCulture);
            }
        }
        
        internal static string ColumnComponent_RegisterInputParams_Anchor_Point_of_Column_Axis {
            get {
                return ResourceManager.GetString("ColumnComponent_RegisterInputParams_Anchor_Point_of_Column_Axis", resourceCulture);
            }
        }
        
        internal static string ColumnComponent_RegisterInputParams_AP {
            get {
                return ResourceManager.GetString("ColumnComponent_RegisterInputParams_AP", resourceCulture);
            }
        }
        
        internal static string ColumnComponent_RegisterInputParams_Column_Settings {
            get {
                return ResourceManager.GetString("ColumnComponent_RegisterInputParams_Column_Settings", resourceCulture);
            }
        }
        
        internal static string ColumnComponent_RegisterInputParams_End_Point {
            get {
                return ResourceManager.GetString("ColumnComponent_RegisterInputParams_End_Point", resourceCulture);
            }
        }
        
        internal static string ColumnComponent_RegisterInputParams_End_Point_of_Column_Axis {
            get {
                return ResourceManager.GetString("ColumnComponent_RegisterInputParams_End_Point_of_Column_Axis", resourceCulture);
            }
        }
        
        internal static string ColumnComponent_RegisterInputParams_EP {
            get {
                return ResourceManager.GetString("ColumnComponent_RegisterInputParams_EP", resourceCulture);
            }
        }
        
        internal static string ColumnComponent_RegisterInputParams_S {
            get {
                return ResourceManager.GetString("ColumnComponent_RegisterInputParams_S", resourceCulture);
            }
        }
        
        internal static string ColumnComponent_RegisterInputParams_Settings_of_ARCHICAD_Column_ {
            get {
                return ResourceManager.GetString("ColumnComponent_RegisterInputParams_Settings_of_ARCHICAD_Column_", resourceCulture);
            }
        }
        
        internal static string ColumnComponent_RegisterOutputParams_C {
            get {
                return ResourceManager.GetString("ColumnComponent_RegisterOutputParams_C", resourceCulture);
            }
        }
        
        internal static string ColumnComponent_RegisterOutputParams_Resulting_ARCHICAD_Column {
            get {
                return ResourceManager.GetString("ColumnComponent_RegisterOutputParams_Resulting_ARCHICAD_Column", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ColumnParam {
            get {
                object obj = ResourceManager.GetObject("ColumnParam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Common_Folder_Grey {
            get {
                object obj = ResourceManager.GetObject("Common_Folder_Grey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Common_Folder_Normal {
            get {
                object obj = ResourceManager.GetObject("Common_Folder_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Component_Hatch {
            get {
                object obj = ResourceManager.GetObject("Component_Hatch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Connected {
            get {
                object obj = ResourceManager.GetObject("Connected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Connection_Error {
            get {
                return ResourceManager.GetString("Connection_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Core {
            get {
                object obj = ResourceManager.GetObject("Core", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
