namespace ArchiCAD.Resources
{
    internal partial class Resources {
        
        internal static string AC_Hotlink_Settings_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Hotlink_Type_Description {
            get {
                return ResourceManager.GetString("AC_Hotlink_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Hotlink_Type_Name {
            get {
                return ResourceManager.GetString("AC_Hotlink_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Input {
            get {
                return ResourceManager.GetString("AC_Input", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_CreateElements {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_CreateElements", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_CreateLibPart {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_CreateLibPart", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_DeleteElementRefs {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_DeleteElementRefs", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_DeleteElements {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_DeleteElements", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_DeleteLibPart {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_DeleteLibPart", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_GetAttributes {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_GetAttributes", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_GetChanges {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_GetChanges", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_GetDefaultLibPart {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_GetDefaultLibPart", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_GetElementClassifications {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_GetElementClassifications", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_GetElements {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_GetElements", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_GetElementsPreview {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_GetElementsPreview", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_GetFavorites {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_GetFavorites", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_GetLibPartParams {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_GetLibPartParams", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_GetLibParts {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_GetLibParts", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_GetNavigatorItems {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_GetNavigatorItems", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_GetPoints {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_GetPoints", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_GetProperties {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_GetProperties", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_GetStoryItems {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_GetStoryItems", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_LockElements {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_LockElements", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_RefreshElements {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_RefreshElements", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_SelectElements {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_SelectElements", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_SendDocumentName {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_SendDocumentName", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_StartEventProcessing {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_StartEventProcessing", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_UpdateElements {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_UpdateElements", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_UpdatePoints {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_UpdatePoints", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_ValidateAttribute {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_ValidateAttribute", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_ValidateFavorite {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_ValidateFavorite", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_ValidateLibPart {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_ValidateLibPart", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_ValidateNavigatorItem {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_ValidateNavigatorItem", resourceCulture);
            }
        }
        
        internal static string AC_JSON_Cmd_ValidateStoryItem {
            get {
                return ResourceManager.GetString("AC_JSON_Cmd_ValidateStoryItem", resourceCulture);
            }
        }
        
        internal static string AC_Layer_HiddenOrLocked_Error {
            get {
                return ResourceManager.GetString("AC_Layer_HiddenOrLocked_Error", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Missing_Error_Beam {
            get {
                return ResourceManager.GetString("AC_Layer_Missing_Error_Beam", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Missing_Error_Column {
            get {
                return ResourceManager.GetString("AC_Layer_Missing_Error_Column", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Missing_Error_Curtain_Wall {
            get {
                return ResourceManager.GetString("AC_Layer_Missing_Error_Curtain_Wall", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Missing_Error_Hatch {
            get {
                return ResourceManager.GetString("AC_Layer_Missing_Error_Hatch", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Missing_Error_Mesh {
            get {
                return ResourceManager.GetString("AC_Layer_Missing_Error_Mesh", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Missing_Error_Morph {
            get {
                return ResourceManager.GetString("AC_Layer_Missing_Error_Morph", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Missing_Error_Object {
            get {
                return ResourceManager.GetString("AC_Layer_Missing_Error_Object", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Missing_Error_Polyline {
            get {
                return ResourceManager.GetString("AC_Layer_Missing_Error_Polyline", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Missing_Error_Roof {
            get {
                return ResourceManager.GetString("AC_Layer_Missing_Error_Roof", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Missing_Error_Shell {
            get {
                return ResourceManager.GetString("AC_Layer_Missing_Error_Shell", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Missing_Error_Slab {
            get {
                return ResourceManager.GetString("AC_Layer_Missing_Error_Slab", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Missing_Error_Spline {
            get {
                return ResourceManager.GetString("AC_Layer_Missing_Error_Spline", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Missing_Error_Text {
            get {
                return ResourceManager.GetString("AC_Layer_Missing_Error_Text", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Missing_Error_Wall {
            get {
                return ResourceManager.GetString("AC_Layer_Missing_Error_Wall", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Missing_Error_Zone {
            get {
                return ResourceManager.GetString("AC_Layer_Missing_Error_Zone", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Param_Description {
            get {
                return ResourceManager.GetString("AC_Layer_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Param_Html_Description {
            get {
                return ResourceManager.GetString("AC_Layer_Param_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Param_Html_Remark {
            get {
                return ResourceManager.GetString("AC_Layer_Param_Html_Remark", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Param_Html_Title {
            get {
                return ResourceManager.GetString("AC_Layer_Param_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Param_Name {
            get {
                return ResourceManager.GetString("AC_Layer_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Param_NickName {
            get {
                return ResourceManager.GetString("AC_Layer_Param_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Param_Warning_Hidden {
            get {
                return ResourceManager.GetString("AC_Layer_Param_Warning_Hidden", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Param_Warning_Locked {
            get {
                return ResourceManager.GetString("AC_Layer_Param_Warning_Locked", resourceCulture);
            }
        }
        
        internal static string AC_Layer_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_Layer_PersistentParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_Layer_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_Layer_PersistentParam_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_Layer_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Layer_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_Layer_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Layer_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string AC_Layer_PersistentParam_Html_Remark3 {
            get {
                return ResourceManager.GetString("AC_Layer_PersistentParam_Html_Remark3", resourceCulture);
            }
        }
        
        internal static string AC_Layer_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_Layer_PersistentParam_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_Layer_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_Layer_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_Layer_PersistentParam_Nickname {
            get {
                return ResourceManager.GetString("AC_Layer_PersistentParam_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Type_Description {
            get {
                return ResourceManager.GetString("AC_Layer_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Type_Name {
            get {
                return ResourceManager.GetString("AC_Layer_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_LayerParam_CollectVolatileData_Custom_Selected_Layer_is_currently_hidden_in_ARCHICAD_ {
            get {
                return ResourceManager.GetString("AC_LayerParam_CollectVolatileData_Custom_Selected_Layer_is_currently_hidden_in_ARC" +
                        "HICAD_", resourceCulture);
            }
        }
        
        internal static string AC_LayerParam_CollectVolatileData_Custom_Selected_Layer_is_currently_locked_in_ARCHICAD_ {
            get {
                return ResourceManager.GetString("AC_LayerParam_CollectVolatileData_Custom_Selected_Layer_is_currently_locked_in_ARCH" +
                        "ICAD_", resourceCulture);
            }
        }
        
        internal static string AC_LayerParam_HtmlHelp_Source_ARCHICAD_Layer_Selector {
            get {
                return ResourceManager.GetString("AC_LayerParam_HtmlHelp_Source_ARCHICAD_Layer_Selector", resourceCulture);
            }
        }
        
        internal static string AC_LayerParam_HtmlHelp_Source_By_using_the_Layer_Selector_you_reference_a_Layer_loaded_into_the_Favorite_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_LayerParam_HtmlHelp_Source_By_using_the_Layer_Selector_you_reference_a_Layer_lo" +
                        "aded_into_the_Favorite_collection_of_your_current_ARCHICAD_project__As_a_result" +
                        "__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_", resourceCulture);
            }
        }
        
        internal static string AC_LayerParam_HtmlHelp_Source_Layer_Selector_is_a_special_interface_object_that_provides_a_list_of_Layers_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Layers_in_ARCHICAD_ {
            get {
                return ResourceManager.GetString("AC_LayerParam_HtmlHelp_Source_Layer_Selector_is_a_special_interface_object_that_pr" +
                        "ovides_a_list_of_Layers_available_in_your_current_ARCHICAD_project__The_list_is" +
                        "_updated_whenever_there_is_a_change_in_the_set_of_available_Layers_in_ARCHICAD_", resourceCulture);
            }
        }
        
        internal static string AC_LibParam_Description_Name {
            get {
                return ResourceManager.GetString("AC_LibParam_Description_Name", resourceCulture);
            }
        }
        
        internal static string AC_LineType_Param_Description {
            get {
                return ResourceManager.GetString("AC_LineType_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_LineType_Param_Name {
            get {
                return ResourceManager.GetString("AC_LineType_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_LineType_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_LineType_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_LineType_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_LineType_PersistentParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_LineType_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_LineType_PersistentParam_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_LineType_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_LineType_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_LineType_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_LineType_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string AC_LineType_PersistentParam_Html_Remark3 {
            get {
                return ResourceManager.GetString("AC_LineType_PersistentParam_Html_Remark3", resourceCulture);
            }
        }
        
        internal static string AC_LineType_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_LineType_PersistentParam_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_LineType_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_LineType_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_LineType_PersistentParam_Nickname {
            get {
                return ResourceManager.GetString("AC_LineType_PersistentParam_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_LineType_Type_Description {
            get {
                return ResourceManager.GetString("AC_LineType_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_LineType_Type_Name {
            get {
                return ResourceManager.GetString("AC_LineType_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_LineTypeParam_HtmlHelp_Source_ARCHICAD_Line_Type_Selector {
            get {
                return ResourceManager.GetString("AC_LineTypeParam_HtmlHelp_Source_ARCHICAD_Line_Type_Selector", resourceCulture);
            }
        }
        
        internal static string AC_LineTypeParam_HtmlHelp_Source_By_using_the_Line_Type_Selector_you_reference_a_pattern_loaded_into_the_Line_Types_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_LineTypeParam_HtmlHelp_Source_By_using_the_Line_Type_Selector_you_reference_a_p" +
                        "attern_loaded_into_the_Line_Types_attribute_collection_of_your_current_ARCHICAD" +
                        "_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_curre" +
                        "nt_ARCHICAD_project_", resourceCulture);
            }
        }
        
        internal static string AC_LineTypeParam_HtmlHelp_Source_Line_Type_Selector_is_a_special_interface_object_that_provides_a_list_of_Line_Type_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Line_Types_is_ARCHICAD_ {
            get {
                return ResourceManager.GetString("AC_LineTypeParam_HtmlHelp_Source_Line_Type_Selector_is_a_special_interface_object" +
                        "_that_provides_a_list_of_Line_Type_attributes_available_in_your_current_ARCHICA" +
                        "D_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_availab" +
                        "le_Line_Types_is_ARCHICAD_", resourceCulture);
            }
        }
        
        internal static string AC_Material_Param_Description {
            get {
                return ResourceManager.GetString("AC_Material_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Material_Param_Html_Description {
            get {
                return ResourceManager.GetString("AC_Material_Param_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_Material_Param_Html_Remark {
            get {
                return ResourceManager.GetString("AC_Material_Param_Html_Remark", resourceCulture);
            }
        }
        
        internal static string AC_Material_Param_Html_Title {
            get {
                return ResourceManager.GetString("AC_Material_Param_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_Material_Param_Name {
            get {
                return ResourceManager.GetString("AC_Material_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Material_Param_NickName {
            get {
                return ResourceManager.GetString("AC_Material_Param_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Material_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_Material_PersistentParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_Material_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_Material_PersistentParam_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_Material_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Material_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_Material_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Material_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string AC_Material_PersistentParam_Html_Remark3 {
            get {
                return ResourceManager.GetString("AC_Material_PersistentParam_Html_Remark3", resourceCulture);
            }
        }
        
        internal static string AC_Material_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_Material_PersistentParam_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_Material_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_Material_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_Material_PersistentParam_Nickname {
            get {
                return ResourceManager.GetString("AC_Material_PersistentParam_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Material_Type_Description {
            get {
                return ResourceManager.GetString("AC_Material_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Material_Type_Name {
            get {
                return ResourceManager.GetString("AC_Material_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_MaterialParam_AC_MaterialParam_Represents_a_Surface_of_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_MaterialParam_AC_MaterialParam_Represents_a_Surface_of_your_current_ARCHICAD_pr" +
                        "oject_", resourceCulture);
            }
        }
        
        internal static string AC_MaterialParam_HtmlHelp_Source_ARCHICAD_Surface_Selector {
            get {
                return ResourceManager.GetString("AC_MaterialParam_HtmlHelp_Source_ARCHICAD_Surface_Selector", resourceCulture);
            }
        }
        
        internal static string AC_MaterialParam_HtmlHelp_Source_By_using_the_Surface_Selector_you_reference_a_material_loaded_into_the_Surface_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("AC_MaterialParam_HtmlHelp_Source_By_using_the_Surface_Selector_you_reference_a_mat" +
                        "erial_loaded_into_the_Surface_attribute_collection_of_your_current_ARCHICAD_pro" +
                        "ject__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_A" +
                        "RCHICAD_project_", resourceCulture);
            }
        }
        
        internal static string AC_MaterialParam_HtmlHelp_Source_Surface_Selector_is_a_special_interface_object_that_provides_a_list_of_Surface_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Surface_in_ARCHICAD_ {
            get {
                return ResourceManager.GetString("AC_MaterialParam_HtmlHelp_Source_Surface_Selector_is_a_special_interface_object_th" +
                        "at_provides_a_list_of_Surface_attributes_available_in_your_current_ARCHICAD_pro" +
                        "ject__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Su" +
                        "rface_in_ARCHICAD_", resourceCulture);
            }
        }
        
        internal static string AC_MenuItem {
            get {
                return ResourceManager.GetString("AC_MenuItem", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Base_Error_Curve2 {
            get {
                return ResourceManager.GetString("AC_Mesh_Base_Error_Curve2", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Base_Error_Curve3 {
            get {
                return ResourceManager.GetString("AC_Mesh_Base_Error_Curve3", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Base_Error_Points {
            get {
                return ResourceManager.GetString("AC_Mesh_Base_Error_Points", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Comp_Error_Failed_to_collect {
            get {
                return ResourceManager.GetString("AC_Mesh_Comp_Error_Failed_to_collect", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Comp_Html_Remark {
            get {
                return ResourceManager.GetString("AC_Mesh_Comp_Html_Remark", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Mesh_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Mesh_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Mesh_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Mesh_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Mesh_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Mesh_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Mesh_Comp_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Mesh_Comp_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Mesh_Comp_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Mesh_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Mesh_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Mesh_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_Mesh_PersistentParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_Mesh_PersistentParam_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Mesh_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Mesh_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_Mesh_PersistentParam_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_Mesh_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_PersistentParam_NickName {
            get {
                return ResourceManager.GetString("AC_Mesh_PersistentParam_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_PersistentParam_Set_Multiple {
            get {
                return ResourceManager.GetString("AC_Mesh_PersistentParam_Set_Multiple", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_PersistentParam_Set_One {
            get {
                return ResourceManager.GetString("AC_Mesh_PersistentParam_Set_One", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Settings_Base_BodyStructure_Error1 {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Base_BodyStructure_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Settings_Comp_ID_Description {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Comp_ID_Description", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Settings_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Settings_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Settings_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Settings_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Settings_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Settings_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Settings_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Comp_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Settings_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Comp_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Settings_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Comp_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Settings_Comp_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Comp_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Settings_Comp_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Comp_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Settings_Comp_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Comp_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Comp_NickName", resourceCulture);
            }
        }
    }
}
