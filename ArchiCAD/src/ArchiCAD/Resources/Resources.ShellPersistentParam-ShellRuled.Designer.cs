namespace ArchiCAD.Resources {
    internal partial class Resources {
        
        internal static string AC_Shell_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Shell_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_Shell_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Shell_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string AC_Shell_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_Shell_PersistentParam_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_Shell_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_Shell_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_PersistentParam_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_PersistentParam_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_PersistentParam_Set_Multiple {
            get {
                return ResourceManager.GetString("AC_Shell_PersistentParam_Set_Multiple", resourceCulture);
            }
        }
        
        internal static string AC_Shell_PersistentParam_Set_One {
            get {
                return ResourceManager.GetString("AC_Shell_PersistentParam_Set_One", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rev_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Rev_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rev_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Rev_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rev_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Rev_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rev_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Rev_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rev_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Rev_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rev_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Rev_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rev_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Rev_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rev_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Rev_Comp_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rev_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Rev_Comp_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rev_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Rev_Comp_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rev_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Rev_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rev_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Rev_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rev_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Rev_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rev_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Rev_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rev_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Rev_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Base_DisAngle_Error1 {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Base_DisAngle_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Base_Polyline_Error1 {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Base_Polyline_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Base_Polyline_Error2 {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Base_Polyline_Error2", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Base_Polyline_Error3 {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Base_Polyline_Error3", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Base_RevAngle_Error1 {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Base_RevAngle_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_IParam5_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_IParam5_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_IParam5_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_IParam6_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_IParam6_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_IParam6_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_IParam6_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_IParam6_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_IParam6_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Basic_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Basic_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Composite_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Composite_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Composite_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Composite_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Composite_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Composite_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Composite_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Composite_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Composite_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Composite_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Composite_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Composite_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Composite_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Composite_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Composite_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Composite_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Composite_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Composite_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Composite_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Composite_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Composite_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Composite_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Composite_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Composite_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Composite_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Composite_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Composite_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Composite_IParam5_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Composite_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Composite_IParam5_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Composite_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Composite_IParam5_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Composite_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Composite_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Composite_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Composite_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Composite_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Composite_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Composite_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Composite_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Composite_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Composite_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_ContextMenu {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_ContextMenu", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_ContextMenu_Basic {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_ContextMenu_Basic", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_General_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_General_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Revolved_Settings_Comp_Structure {
            get {
                return ResourceManager.GetString("AC_Shell_Revolved_Settings_Comp_Structure", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rul_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Rul_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rul_Comp_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Shell_Rul_Comp_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rul_Comp_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Shell_Rul_Comp_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rul_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Rul_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rul_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Rul_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rul_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Rul_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rul_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Rul_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rul_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Rul_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rul_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Rul_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rul_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Rul_Comp_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rul_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Rul_Comp_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rul_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Rul_Comp_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rul_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Rul_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rul_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Rul_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rul_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Rul_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rul_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Rul_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Rul_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Rul_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Base_Error1 {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Base_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Base_Error2 {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Base_Error2", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Base_Error3 {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Base_Error3", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Basic_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Basic_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Basic_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Basic_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Basic_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Basic_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Basic_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Basic_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Basic_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Basic_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Basic_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Basic_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Basic_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Basic_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Basic_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Basic_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Basic_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Basic_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Basic_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Basic_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Basic_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Basic_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Basic_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Basic_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Basic_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Basic_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Basic_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Basic_IParam5_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Basic_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Basic_IParam5_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Basic_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Basic_IParam5_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Basic_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Basic_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Basic_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Basic_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Basic_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Basic_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Basic_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Basic_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Basic_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Basic_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Composite_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Composite_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Composite_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Composite_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Composite_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Composite_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Composite_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Composite_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Composite_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Composite_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Composite_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Composite_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Composite_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Composite_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Composite_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Composite_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Composite_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Composite_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Composite_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Composite_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Composite_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Composite_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Composite_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Composite_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Composite_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Composite_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Composite_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Composite_IParam5_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Composite_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Composite_IParam5_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Composite_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Composite_IParam5_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Composite_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Composite_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Composite_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Composite_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Composite_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Composite_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Composite_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Composite_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ruled_Settings_Comp_Composite_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Ruled_Settings_Comp_Composite_OParam1_NickName", resourceCulture);
            }
        }
    }
}
