namespace ArchiCAD.Resources {
    internal partial class Resources {
        
        internal static string AC_Mesh_Settings_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Settings_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Settings_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Settings_Comp_Position_Description {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Comp_Position_Description", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Settings_Comp_RenovationStatus_Description {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Comp_RenovationStatus_Description", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Settings_Comp_StructuralFunction_Description {
            get {
                return ResourceManager.GetString("AC_Mesh_Settings_Comp_StructuralFunction_Description", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_ToString_Mesh {
            get {
                return ResourceManager.GetString("AC_Mesh_ToString_Mesh", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Type_Description {
            get {
                return ResourceManager.GetString("AC_Mesh_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Mesh_Type_Name {
            get {
                return ResourceManager.GetString("AC_Mesh_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_MeshSettingsParam_AC_MeshSettingsParam_Contains_a_collection_of_ARCHICAD_Mesh_settings {
            get {
                return ResourceManager.GetString("AC_MeshSettingsParam_AC_MeshSettingsParam_Contains_a_collection_of_ARCHICAD_Mesh_se" +
                        "ttings", resourceCulture);
            }
        }
        
        internal static string AC_MeshSettingsParam_AC_MeshSettingsParam_MeshSettings {
            get {
                return ResourceManager.GetString("AC_MeshSettingsParam_AC_MeshSettingsParam_MeshSettings", resourceCulture);
            }
        }
        
        internal static string AC_Model_Visualization_Missing {
            get {
                return ResourceManager.GetString("AC_Model_Visualization_Missing", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Comp_Error1 {
            get {
                return ResourceManager.GetString("AC_Morph_Comp_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Morph_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Morph_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Morph_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Morph_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Morph_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Morph_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Morph_Comp_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Morph_Comp_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Morph_Comp_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Morph_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Morph_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Morph_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Morph_CompCurve_Description {
            get {
                return ResourceManager.GetString("AC_Morph_CompCurve_Description", resourceCulture);
            }
        }
        
        internal static string AC_Morph_CompCurve_Name {
            get {
                return ResourceManager.GetString("AC_Morph_CompCurve_Name", resourceCulture);
            }
        }
        
        internal static string AC_Morph_CompCurve_NickName {
            get {
                return ResourceManager.GetString("AC_Morph_CompCurve_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Morph_CompSolid_Description {
            get {
                return ResourceManager.GetString("AC_Morph_CompSolid_Description", resourceCulture);
            }
        }
        
        internal static string AC_Morph_CompSolid_Name {
            get {
                return ResourceManager.GetString("AC_Morph_CompSolid_Name", resourceCulture);
            }
        }
        
        internal static string AC_Morph_CompSolid_NickName {
            get {
                return ResourceManager.GetString("AC_Morph_CompSolid_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Morph_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_Morph_PersistentParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_Morph_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_Morph_PersistentParam_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_Morph_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Morph_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_Morph_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Morph_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string AC_Morph_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_Morph_PersistentParam_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_Morph_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_Morph_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_Morph_PersistentParam_NickName {
            get {
                return ResourceManager.GetString("AC_Morph_PersistentParam_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Morph_PersistentParam_Set_Multiple {
            get {
                return ResourceManager.GetString("AC_Morph_PersistentParam_Set_Multiple", resourceCulture);
            }
        }
        
        internal static string AC_Morph_PersistentParam_Set_One {
            get {
                return ResourceManager.GetString("AC_Morph_PersistentParam_Set_One", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Settings_Comp_ID_Description {
            get {
                return ResourceManager.GetString("AC_Morph_Settings_Comp_ID_Description", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Settings_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Morph_Settings_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Settings_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Morph_Settings_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Settings_Comp_Position_Description {
            get {
                return ResourceManager.GetString("AC_Morph_Settings_Comp_Position_Description", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Settings_Comp_RenovationStatus_Description {
            get {
                return ResourceManager.GetString("AC_Morph_Settings_Comp_RenovationStatus_Description", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Settings_Comp_StructuralFunction_Description {
            get {
                return ResourceManager.GetString("AC_Morph_Settings_Comp_StructuralFunction_Description", resourceCulture);
            }
        }
        
        internal static string AC_Morph_ToString_Morph {
            get {
                return ResourceManager.GetString("AC_Morph_ToString_Morph", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Type_Description {
            get {
                return ResourceManager.GetString("AC_Morph_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Type_Name {
            get {
                return ResourceManager.GetString("AC_Morph_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_MorphPersistentGeometryParam_AC_MorphPersistentGeometryParam_Mrph {
            get {
                return ResourceManager.GetString("AC_MorphPersistentGeometryParam_AC_MorphPersistentGeometryParam_Mrph", resourceCulture);
            }
        }
        
        internal static string AC_MorphSettings_TypeDescription_Morph_Settings {
            get {
                return ResourceManager.GetString("AC_MorphSettings_TypeDescription_Morph_Settings", resourceCulture);
            }
        }
        
        internal static string AC_MorphSettingsComponent_AC_MorphSettingsComponent_Define_Settings_of_ARCHICAD_Morph {
            get {
                return ResourceManager.GetString("AC_MorphSettingsComponent_AC_MorphSettingsComponent_Define_Settings_of_ARCHICAD_Morph" +
                        "", resourceCulture);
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
                return ResourceManager.GetString("AC_MorphSettingsComponent_RegisterInputParams_The_resulting_ARCHICAD_Morph_will_be_ge" +
                        "nerated_onto_this_Layer", resourceCulture);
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
                return ResourceManager.GetString("AC_MorphSettingsParam_AC_MorphSettingsParam_Contains_a_collection_of_ARCHICAD_Morph_S" +
                        "ettings", resourceCulture);
            }
        }
        
        internal static string AC_MorphSettingsParam_AC_MorphSettingsParam_MorphSet {
            get {
                return ResourceManager.GetString("AC_MorphSettingsParam_AC_MorphSettingsParam_MorphSet", resourceCulture);
            }
        }
        
        internal static string AC_Viewpoint_Param_Description {
            get {
                return ResourceManager.GetString("AC_NavigatorItem_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Viewpoint_Param_Name {
            get {
                return ResourceManager.GetString("AC_NavigatorItem_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Viewpoint_Param_NickName {
            get {
                return ResourceManager.GetString("AC_NavigatorItem_Param_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Viewpoint_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_NavigatorItem_PersistentParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_Viewpoint_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_NavigatorItem_PersistentParam_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_Viewpoint_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_NavigatorItem_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_Viewpoint_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_NavigatorItem_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string AC_Viewpoint_PersistentParam_Html_Remark3 {
            get {
                return ResourceManager.GetString("AC_NavigatorItem_PersistentParam_Html_Remark3", resourceCulture);
            }
        }
        
        internal static string AC_Viewpoint_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_NavigatorItem_PersistentParam_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_Viewpoint_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_NavigatorItem_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_Viewpoint_PersistentParam_NickName {
            get {
                return ResourceManager.GetString("AC_NavigatorItem_PersistentParam_NickName", resourceCulture);
            }
        }
        
        internal static string AC_NavigatorItem_Type_Description {
            get {
                return ResourceManager.GetString("AC_NavigatorItem_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_NavigatorItem_Type_Name {
            get {
                return ResourceManager.GetString("AC_NavigatorItem_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Null_Element {
            get {
                return ResourceManager.GetString("AC_Null_Element", resourceCulture);
            }
        }
        
        internal static string AC_Object_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Object_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Object_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Object_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Object_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Object_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Object_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Object_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Object_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Object_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Object_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Object_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Object_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Object_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Object_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Object_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Object_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Object_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Object_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Object_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Object_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Object_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Object_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Object_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Object_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_Object_PersistentParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_Object_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_Object_PersistentParam_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_Object_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Object_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_Object_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Object_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string AC_Object_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_Object_PersistentParam_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_Object_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_Object_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_Object_PersistentParam_NickName {
            get {
                return ResourceManager.GetString("AC_Object_PersistentParam_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Object_PersistentParam_Set_Multiple {
            get {
                return ResourceManager.GetString("AC_Object_PersistentParam_Set_Multiple", resourceCulture);
            }
        }
        
        internal static string AC_Object_PersistentParam_Set_One {
            get {
                return ResourceManager.GetString("AC_Object_PersistentParam_Set_One", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Base_Angle_Error1 {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Base_Angle_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_ContextMenu_CreateLibPart {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_ContextMenu_CreateLibPart", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_ContextMenu_UseExisting {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_ContextMenu_UseExisting", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_Create_Description {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_Create_Description", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_Create_Error1 {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_Create_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_Create_Name {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_Create_Name", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_Create_NickName {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_Create_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_Error1 {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_ID_Description {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_ID_Description", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_Position_Description {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_Position_Description", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_RenovationStatus_Description {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_RenovationStatus_Description", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_StructuralFunction_Description {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_StructuralFunction_Description", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_Use_Description {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_Use_Description", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_Use_Name {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_Use_Name", resourceCulture);
            }
        }
        
        internal static string AC_Object_Settings_Comp_Use_NickName {
            get {
                return ResourceManager.GetString("AC_Object_Settings_Comp_Use_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Object_ToString_Object {
            get {
                return ResourceManager.GetString("AC_Object_ToString_Object", resourceCulture);
            }
        }
        
        internal static string AC_Object_Type_Description {
            get {
                return ResourceManager.GetString("AC_Object_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Object_Type_Name {
            get {
                return ResourceManager.GetString("AC_Object_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_ObjectSettingsParam_AC_ObjectSettingsParam_Contains_a_collection_of_ARCHICAD_Object {
            get {
                return ResourceManager.GetString("AC_ObjectSettingsParam_AC_ObjectSettingsParam_Contains_a_collection_of_ARCHICAD_Objec" +
                        "t", resourceCulture);
            }
        }
        
        internal static string AC_ObjectSettingsParam_AC_ObjectSettingsParam_ObjectSettings {
            get {
                return ResourceManager.GetString("AC_ObjectSettingsParam_AC_ObjectSettingsParam_ObjectSettings", resourceCulture);
            }
        }
        
        internal static string AC_OK_Button {
            get {
                return ResourceManager.GetString("AC_OK_Button", resourceCulture);
            }
        }
        
        internal static string AC_Parameters {
            get {
                return ResourceManager.GetString("AC_Parameters", resourceCulture);
            }
        }
        
        internal static string AC_Pen_Param_Description {
            get {
                return ResourceManager.GetString("AC_Pen_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Pen_Param_Html_Description {
            get {
                return ResourceManager.GetString("AC_Pen_Param_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_Pen_Param_Html_Remark {
            get {
                return ResourceManager.GetString("AC_Pen_Param_Html_Remark", resourceCulture);
            }
        }
        
        internal static string AC_Pen_Param_Html_Title {
            get {
                return ResourceManager.GetString("AC_Pen_Param_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_Pen_Param_Name {
            get {
                return ResourceManager.GetString("AC_Pen_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Pen_Param_NickName {
            get {
                return ResourceManager.GetString("AC_Pen_Param_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Pen_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_Pen_PersistentParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_Pen_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_Pen_PersistentParam_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_Pen_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Pen_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_Pen_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Pen_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string AC_Pen_PersistentParam_Html_Remark3 {
            get {
                return ResourceManager.GetString("AC_Pen_PersistentParam_Html_Remark3", resourceCulture);
            }
        }
        
        internal static string AC_Pen_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_Pen_PersistentParam_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_Pen_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_Pen_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_Pen_PersistentParam_Nickname {
            get {
                return ResourceManager.GetString("AC_Pen_PersistentParam_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Pen_Type_Description {
            get {
                return ResourceManager.GetString("AC_Pen_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Pen_Type_Name {
            get {
                return ResourceManager.GetString("AC_Pen_Type_Name", resourceCulture);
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
                return ResourceManager.GetString("AC_PenParam_HtmlHelp_Source_By_using_the_Pen_Selector_you_reference_a_pen_loaded_int" +
                        "o_the_Pen_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__t" +
                        "his_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_", resourceCulture);
            }
        }
        
        internal static string AC_PenParam_HtmlHelp_Source_Pen_Selector_is_a_special_interface_object_that_provides_a_list_of_Pen_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Pens_is_ARCHICAD_ {
            get {
                return ResourceManager.GetString("AC_PenParam_HtmlHelp_Source_Pen_Selector_is_a_special_interface_object_that_provide" +
                        "s_a_list_of_Pen_attributes_available_in_your_current_ARCHICAD_project__The_list" +
                        "_is_updated_whenever_there_is_a_change_in_the_set_of_available_Pens_is_ARCHICAD_", resourceCulture);
            }
        }
        
        internal static string AC_PersGeoPatam_Get_Multiple1 {
            get {
                return ResourceManager.GetString("AC_PersGeoPatam_Get_Multiple1", resourceCulture);
            }
        }
        
        internal static string AC_PersGeoPatam_Get_Multiple2 {
            get {
                return ResourceManager.GetString("AC_PersGeoPatam_Get_Multiple2", resourceCulture);
            }
        }
        
        internal static string AC_PersGeoPatam_Get_Single1 {
            get {
                return ResourceManager.GetString("AC_PersGeoPatam_Get_Single1", resourceCulture);
            }
        }
        
        internal static string AC_PlaneRoof_ToString_PlaneRoof {
            get {
                return ResourceManager.GetString("AC_PlaneRoof_ToString_PlaneRoof", resourceCulture);
            }
        }
    }
}
