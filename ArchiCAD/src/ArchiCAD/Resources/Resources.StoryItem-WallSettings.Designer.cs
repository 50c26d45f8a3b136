namespace ArchiCAD.Resources {
    internal partial class Resources {
        
        internal static string AC_StoryItem_Param_Html_Description {
            get {
                return ResourceManager.GetString("AC_StoryItem_Param_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_StoryItem_Param_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_StoryItem_Param_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_StoryItem_Param_Html_Title {
            get {
                return ResourceManager.GetString("AC_StoryItem_Param_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_StoryItem_Param_Name {
            get {
                return ResourceManager.GetString("AC_StoryItem_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_StoryItem_Param_NickName {
            get {
                return ResourceManager.GetString("AC_StoryItem_Param_NickName", resourceCulture);
            }
        }
        
        internal static string AC_StoryItem_Type_Description {
            get {
                return ResourceManager.GetString("AC_StoryItem_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_StoryItem_Type_Name {
            get {
                return ResourceManager.GetString("AC_StoryItem_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Test {
            get {
                return ResourceManager.GetString("AC_Test", resourceCulture);
            }
        }
        
        internal static string AC_Test_ComponentGenerator_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Test_ComponentGenerator_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Test_ComponentGenerator_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Test_ComponentGenerator_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Test_ComponentGenerator_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Test_ComponentGenerator_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Test_ComponentGenerator_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Test_ComponentGenerator_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Test_ComponentGenerator_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Test_ComponentGenerator_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Test_ComponentGenerator_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Test_ComponentGenerator_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Text_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Text_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Text_Comp_Html_Remark {
            get {
                return ResourceManager.GetString("AC_Text_Comp_Html_Remark", resourceCulture);
            }
        }
        
        internal static string AC_Text_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Text_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Text_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Text_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Text_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Text_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Text_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Text_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Text_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Text_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Text_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Text_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Text_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Text_Comp_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Text_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Text_Comp_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Text_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Text_Comp_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Text_Comp_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Text_Comp_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_Text_Comp_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Text_Comp_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_Text_Comp_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Text_Comp_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Text_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Text_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Text_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Text_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Text_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Text_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Text_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Text_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Text_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Text_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Text_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_Text_PersistentParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_Text_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_Text_PersistentParam_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_Text_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Text_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_Text_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Text_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string AC_Text_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_Text_PersistentParam_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_Text_PersistentParam_Menu_GetMultiple {
            get {
                return ResourceManager.GetString("AC_Text_PersistentParam_Menu_GetMultiple", resourceCulture);
            }
        }
        
        internal static string AC_Text_PersistentParam_Menu_GetSingle {
            get {
                return ResourceManager.GetString("AC_Text_PersistentParam_Menu_GetSingle", resourceCulture);
            }
        }
        
        internal static string AC_Text_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_Text_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_Text_PersistentParam_NickName {
            get {
                return ResourceManager.GetString("AC_Text_PersistentParam_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Base_Alignment_Error1 {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Base_Alignment_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Base_FontName_Error1 {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Base_FontName_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Base_FontSize_Error1 {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Base_FontSize_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Base_FontStyle_Error1 {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Base_FontStyle_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Base_Leading_Error1 {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Base_Leading_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Base_SpacingScale_Error1 {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Base_SpacingScale_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Base_TextBlockAngle_Error1 {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Base_TextBlockAngle_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Base_WidthScale_Error1 {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Base_WidthScale_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam0_Description {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam0_Description", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam0_Name {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam0_Name", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam0_NickName {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam0_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam10_Description {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam10_Description", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam10_Name {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam10_Name", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam10_NickName {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam10_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam5_Description", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam5_Name", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam5_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam6_Description {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam6_Description", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam6_Name {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam6_Name", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam6_NickName {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam6_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam7_Description {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam7_Description", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam7_Name {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam7_Name", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam7_NickName {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam7_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam8_Description {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam8_Description", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam8_Name {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam8_Name", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam8_NickName {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam8_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam9_Description {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam9_Description", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam9_Name {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam9_Name", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_IParam9_NickName {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_IParam9_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Text_Settings_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Text_Settings_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Text_Type_Description {
            get {
                return ResourceManager.GetString("AC_Text_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Text_Type_Name {
            get {
                return ResourceManager.GetString("AC_Text_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Comp_Arc_Error1 {
            get {
                return ResourceManager.GetString("AC_Wall_Comp_Arc_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Wall_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Comp_Html_Remark {
            get {
                return ResourceManager.GetString("AC_Wall_Comp_Html_Remark", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Wall_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Wall_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Wall_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Wall_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Wall_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Wall_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Wall_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Wall_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Wall_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Wall_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Wall_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Comp_Trapezoid_Error {
            get {
                return ResourceManager.GetString("AC_Wall_Comp_Trapezoid_Error", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Description {
            get {
                return ResourceManager.GetString("AC_Wall_Description", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Name {
            get {
                return ResourceManager.GetString("AC_Wall_Name", resourceCulture);
            }
        }
        
        internal static string AC_Wall_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_Wall_PersistentParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_Wall_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_Wall_PersistentParam_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_Wall_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Wall_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_Wall_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Wall_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string AC_Wall_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_Wall_PersistentParam_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_Wall_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_Wall_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_Wall_PersistentParam_NickName {
            get {
                return ResourceManager.GetString("AC_Wall_PersistentParam_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Wall_PersistentParam_Set_Multiple {
            get {
                return ResourceManager.GetString("AC_Wall_PersistentParam_Set_Multiple", resourceCulture);
            }
        }
        
        internal static string AC_Wall_PersistentParam_Set_One {
            get {
                return ResourceManager.GetString("AC_Wall_PersistentParam_Set_One", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Base_Composite_Error1 {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Base_Composite_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Base_Height_Error1 {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Base_Height_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Base_Height_Error2 {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Base_Height_Error2", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Base_Height_Error3 {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Base_Height_Error3", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Base_ISlantAngle_Error1 {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Base_ISlantAngle_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Base_OSlantAngle_Error1 {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Base_OSlantAngle_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Base_Profile_Error1 {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Base_Profile_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Base_Thickness_Error1 {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Base_Thickness_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Base_Thickness_Error2 {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Base_Thickness_Error2", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Base_Thickness_Error3 {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Base_Thickness_Error3", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Base_TrapezoidThickness_Error1 {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Base_TrapezoidThickness_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Base_WallTop_Error1 {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Base_WallTop_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_Basic_Description {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_Basic_Description", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_Basic_Name {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_Basic_Name", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_Basic_NickName {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_Basic_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_Composite_Description {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_Composite_Description", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_Composite_Name {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_Composite_Name", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_Composite_NickName {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_Composite_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_ContextMenu_Basic {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_ContextMenu_Basic", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_ContextMenu_CenterRL {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_ContextMenu_CenterRL", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_ContextMenu_Composite {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_ContextMenu_Composite", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_ContextMenu_CoreCenterRL {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_ContextMenu_CoreCenterRL", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_ContextMenu_CoreInsideRL {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_ContextMenu_CoreInsideRL", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_ContextMenu_CoreOutsideRL {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_ContextMenu_CoreOutsideRL", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_ContextMenu_Geometry {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_ContextMenu_Geometry", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_ContextMenu_InsideRL {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_ContextMenu_InsideRL", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_ContextMenu_OutsideRL {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_ContextMenu_OutsideRL", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_ContextMenu_Profile {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_ContextMenu_Profile", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_ContextMenu_ReferenceLineLocation {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_ContextMenu_ReferenceLineLocation", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_ContextMenu_Straight {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_ContextMenu_Straight", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_ContextMenu_Structure {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_ContextMenu_Structure", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_ContextMenu_Trapezoid {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_ContextMenu_Trapezoid", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_Geometry {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_Geometry", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_ID_Description {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_ID_Description", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_IParam_BuildingMaterial_Description {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_IParam_BuildingMaterial_Description", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_IParam_BuildingMaterial_Name {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_IParam_BuildingMaterial_Name", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_IParam_BuildingMaterial_NickName {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_IParam_BuildingMaterial_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_IParam_Composite_Description {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_IParam_Composite_Description", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_IParam_Composite_Name {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_IParam_Composite_Name", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_IParam_Composite_NickName {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_IParam_Composite_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_IParam_Height_Description {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_IParam_Height_Description", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_IParam_Height_Name {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_IParam_Height_Name", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_IParam_Height_NickName {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_IParam_Height_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_IParam_ISlantAngle_Description {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_IParam_ISlantAngle_Description", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_IParam_ISlantAngle_Name {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_IParam_ISlantAngle_Name", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_IParam_ISlantAngle_NickName {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_IParam_ISlantAngle_NickName", resourceCulture);
            }
        }
    }
}
