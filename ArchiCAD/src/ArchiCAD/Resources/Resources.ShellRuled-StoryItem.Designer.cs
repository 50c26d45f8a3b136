namespace ArchiCAD.Resources {
    internal partial class Resources {
        
        internal static string AC_Shell_Ruled_Settings_Comp_ContextMenu {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_ContextMenu", resourceCulture);
            }
        }

        internal static string AC_Shell_Ruled_Settings_Comp_ContextMenu_Basic {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_ContextMenu_Basic", resourceCulture);
            }
        }
  
        internal static string AC_Shell_Ruled_Settings_Comp_General_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_General_Description", resourceCulture);
            }
        }
  
        internal static string AC_Shell_Ruled_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Name", resourceCulture);
            }
        }
  
        internal static string AC_Shell_Ruled_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Shell_Ruled_Settings_Comp_Structure {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Structure", resourceCulture);
            }
        }
  
        internal static string AC_Shell_Settings_Comp_ID_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Settings_Comp_ID_Description", resourceCulture);
            }
        }
  
        internal static string AC_Shell_Settings_Comp_Position_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Settings_Comp_Position_Description", resourceCulture);
            }
        }
  
        internal static string AC_Shell_Settings_Comp_RenovationStatus_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Settings_Comp_RenovationStatus_Description", resourceCulture);
            }
        }
  
        internal static string AC_Shell_Settings_Comp_StructuralFunction_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Settings_Comp_StructuralFunction_Description", resourceCulture);
            }
        }
  
        internal static string AC_Shell_Settings_Type_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Settings_Type_Description", resourceCulture);
            }
        }
  
        internal static string AC_Shell_Settings_Type_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Settings_Type_Name", resourceCulture);
            }
        }
  
        internal static string AC_Shell_Type_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Type_Description", resourceCulture);
            }
        }
  
        internal static string AC_Shell_Type_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Type_Name", resourceCulture);
            }
        }
  
        internal static string AC_ShellGoo_IsValidWhyNot_Shell_data_is_null_ {
            get {
                return ResourceManager.GetString("AC_ShellGoo_IsValidWhyNot_Shell_data_is_null_", resourceCulture);
            }
        }
  
        internal static string AC_ShellGoo_ToString_Shell {
            get {
                return ResourceManager.GetString("AC_ShellGoo_ToString_Shell", resourceCulture);
            }
        }
  
        internal static string AC_ShellSettings_TypeDescription_Shell_Settings {
            get {
                return ResourceManager.GetString("AC_ShellSettings_TypeDescription_Shell_Settings", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Base_Error_Curve1 {
            get {
                return ResourceManager.GetString("AC_Slab_Base_Error_Curve1", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Base_Error_Curve2 {
            get {
                return ResourceManager.GetString("AC_Slab_Base_Error_Curve2", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Base_Error_Curve3 {
            get {
                return ResourceManager.GetString("AC_Slab_Base_Error_Curve3", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Comp_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Comp_Html_Remark {
            get {
                return ResourceManager.GetString("AC_Slab_Comp_Html_Remark", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Comp_IParam1_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Slab_Comp_IParam1_Name", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Slab_Comp_IParam1_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Comp_IParam2_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Slab_Comp_IParam2_Name", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Slab_Comp_IParam2_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Slab_Comp_Name", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Slab_Comp_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Comp_OParam1_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Slab_Comp_OParam1_Name", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Slab_Comp_OParam1_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Mesh_Error_Curve1 {
            get {
                return ResourceManager.GetString("AC_Slab_Mesh_Error_Curve1", resourceCulture);
            }
        }
        
        internal static string AC_Slab_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_Slab_PersistentParam_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_Slab_PersistentParam_Html_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Slab_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
  
        internal static string AC_Slab_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Slab_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
  
        internal static string AC_Slab_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_Slab_PersistentParam_Html_Title", resourceCulture);
            }
        }
  
        internal static string AC_Slab_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_Slab_PersistentParam_Name", resourceCulture);
            }
        }
  
        internal static string AC_Slab_PersistentParam_NickName {
            get {
                return ResourceManager.GetString("AC_Slab_PersistentParam_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Slab_PersistentParam_Set_Multiple {
            get {
                return ResourceManager.GetString("AC_Slab_PersistentParam_Set_Multiple", resourceCulture);
            }
        }
  
        internal static string AC_Slab_PersistentParam_Set_One {
            get {
                return ResourceManager.GetString("AC_Slab_PersistentParam_Set_One", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Base_Composite_Error1 {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Base_Composite_Error1", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Base_EdgeAngle_Error1 {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Base_EdgeAngle_Error1", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Base_RefPlane_Error1 {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Base_RefPlane_Error1", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Base_RefPlane_Error2 {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Base_RefPlane_Error2", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Base_Thickness_Error1 {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Base_Thickness_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Slab_Settings_Comp_Basic_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Basic_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Basic_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Basic_IParam1_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Basic_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Basic_IParam1_Name", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Basic_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Basic_IParam1_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Basic_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Basic_IParam2_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Basic_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Basic_IParam2_Name", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Basic_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Basic_IParam2_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Basic_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Basic_IParam3_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Basic_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Basic_IParam3_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Basic_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Basic_IParam4_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Basic_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Basic_IParam4_Name", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Basic_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Basic_IParam4_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Basic_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Basic_IParam5_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Basic_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Basic_IParam5_Name", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Basic_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Basic_IParam5_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Basic_Name {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Basic_Name", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Basic_NickName {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Basic_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Basic_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Basic_OParam1_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Basic_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Basic_OParam1_Name", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Basic_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Basic_OParam1_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Composite_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Composite_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Composite_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Composite_IParam1_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Composite_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Composite_IParam1_Name", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Composite_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Composite_IParam1_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Composite_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Composite_IParam2_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Composite_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Composite_IParam2_Name", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Composite_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Composite_IParam2_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Composite_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Composite_IParam3_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Composite_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Composite_IParam3_Name", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Composite_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Composite_IParam3_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Composite_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Composite_IParam4_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Composite_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Composite_IParam4_Name", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Composite_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Composite_IParam4_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Composite_Name {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Composite_Name", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Composite_NickName {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Composite_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Composite_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Composite_OParam1_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Composite_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Composite_OParam1_Name", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Composite_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Composite_OParam1_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_ContextMenu {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_ContextMenu", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_ContextMenu_Basic {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_ContextMenu_Basic", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_ContextMenu_Composite {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_ContextMenu_Composite", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_ID_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_ID_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Name", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Position_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Position_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_RenovationStatus_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_RenovationStatus_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_StructuralFunction_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_StructuralFunction_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Settings_Comp_Structure {
            get {
                return ResourceManager.GetString("AC_Slab_Settings_Comp_Structure", resourceCulture);
            }
        }
  
        internal static string AC_Slab_ToString_Slab {
            get {
                return ResourceManager.GetString("AC_Slab_ToString_Slab", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Type_Description {
            get {
                return ResourceManager.GetString("AC_Slab_Type_Description", resourceCulture);
            }
        }
  
        internal static string AC_Slab_Type_Name {
            get {
                return ResourceManager.GetString("AC_Slab_Type_Name", resourceCulture);
            }
        }
  
        internal static string AC_SlabComponent_RegisterInputParams_S {
            get {
                return ResourceManager.GetString("AC_SlabComponent_RegisterInputParams_S", resourceCulture);
            }
        }
  
        internal static string AC_SlabSettingsComponent_FullNamesChanged_S {
            get {
                return ResourceManager.GetString("AC_SlabSettingsComponent_FullNamesChanged_S", resourceCulture);
            }
        }
  
        internal static string AC_SlabSettingsParam_AC_SlabSettingsParam_Contains_a_collection_of_ARCHICAD_Slab_Settings {
            get {
                return ResourceManager.GetString("AC_SlabSettingsParam_AC_SlabSettingsParam_Contains_a_collection_of_ARCHICAD_Slab_Set" +
                        "tings", resourceCulture);
            }
        }
  
        internal static string AC_SlabSettingsParam_AC_SlabSettingsParam_SlabSettings {
            get {
                return ResourceManager.GetString("AC_SlabSettingsParam_AC_SlabSettingsParam_SlabSettings", resourceCulture);
            }
        }
        
        internal static string AC_Spline_Base_Curve_Error1 {
            get {
                return ResourceManager.GetString("AC_Spline_Base_Curve_Error1", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Spline_Comp_Description", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Comp_Html_Remark {
            get {
                return ResourceManager.GetString("AC_Spline_Comp_Html_Remark", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Spline_Comp_IParam1_Description", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Spline_Comp_IParam1_Name", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Spline_Comp_IParam1_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Spline_Comp_IParam2_Description", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Spline_Comp_IParam2_Name", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Spline_Comp_IParam2_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Spline_Comp_IParam3_Description", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Spline_Comp_IParam3_Name", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Spline_Comp_IParam3_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Spline_Comp_Name", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Spline_Comp_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Spline_Comp_OParam1_Description", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Spline_Comp_OParam1_Name", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Spline_Comp_OParam1_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Spline_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_Spline_PersistentParam_Description", resourceCulture);
            }
        }
  
        internal static string AC_Spline_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_Spline_PersistentParam_Html_Description", resourceCulture);
            }
        }
  
        internal static string AC_Spline_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Spline_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
  
        internal static string AC_Spline_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Spline_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
  
        internal static string AC_Spline_PersistentParam_Html_Remark3 {
            get {
                return ResourceManager.GetString("AC_Spline_PersistentParam_Html_Remark3", resourceCulture);
            }
        }
  
        internal static string AC_Spline_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_Spline_PersistentParam_Html_Title", resourceCulture);
            }
        }
  
        internal static string AC_Spline_PersistentParam_Menu_GetMultiple {
            get {
                return ResourceManager.GetString("AC_Spline_PersistentParam_Menu_GetMultiple", resourceCulture);
            }
        }
  
        internal static string AC_Spline_PersistentParam_Menu_GetSingle {
            get {
                return ResourceManager.GetString("AC_Spline_PersistentParam_Menu_GetSingle", resourceCulture);
            }
        }
  
        internal static string AC_Spline_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_Spline_PersistentParam_Name", resourceCulture);
            }
        }
  
        internal static string AC_Spline_PersistentParam_NickName {
            get {
                return ResourceManager.GetString("AC_Spline_PersistentParam_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_Description", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_IParam1_Description", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_IParam1_Name", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_IParam1_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_IParam2_Description", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_IParam2_Name", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_IParam2_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_IParam3_Description", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_IParam3_Name", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_IParam3_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_IParam4_Description", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_IParam4_Name", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_IParam4_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_IParam5_Description", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_IParam5_Name", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_IParam5_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_LineCategory_Description {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_LineCategory_Description", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_Name", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_OParam1_Description", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_OParam1_Name", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_OParam1_NickName", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Settings_Comp_RenovationStatus_Description {
            get {
                return ResourceManager.GetString("AC_Spline_Settings_Comp_RenovationStatus_Description", resourceCulture);
            }
        }
  
        internal static string AC_Spline_ToString_Spline {
            get {
                return ResourceManager.GetString("AC_Spline_ToString_Spline", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Type_Description {
            get {
                return ResourceManager.GetString("AC_Spline_Type_Description", resourceCulture);
            }
        }
  
        internal static string AC_Spline_Type_Name {
            get {
                return ResourceManager.GetString("AC_Spline_Type_Name", resourceCulture);
            }
        }
  
        internal static string AC_Spline_TypeDescription_Contains_a_collection_of_plane_ARCHICAD_splines {
            get {
                return ResourceManager.GetString("AC_Spline_TypeDescription_Contains_a_collection_of_plane_ARCHICAD_splines", resourceCulture);
            }
        }
  
        internal static string AC_SplineSettingsParam_AC_SplineSettingsParam_Resulting_ARCHICAD_Spline_Settings_ {
            get {
                return ResourceManager.GetString("AC_SplineSettingsParam_AC_SplineSettingsParam_Resulting_ARCHICAD_Spline_Settings_", resourceCulture);
            }
        }
        
        internal static string AC_StoryItem_Param_Description {
            get {
                return ResourceManager.GetString("AC_StoryItem_Param_Description", resourceCulture);
            }
        }
    }
}
