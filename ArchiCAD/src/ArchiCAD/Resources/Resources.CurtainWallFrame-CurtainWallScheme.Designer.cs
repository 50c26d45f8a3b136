namespace ArchiCAD.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams1_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams2_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams2_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams2_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams2_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams2_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams3_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams3_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams3_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams3_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams3_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams4_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams4_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams4_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams4_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams4_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams5_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams5_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams5_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams5_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams5_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams5_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams6_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams6_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams6_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams6_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams6_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams6_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams7_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams7_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams7_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams7_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams7_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams7_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams8_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams8_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams8_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams8_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams8_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams8_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams9_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams9_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams9_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams9_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_IParams9_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_IParams9_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_OParams1_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_OParams1_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_OParams1_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_OParams1_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_OParams1_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_OParams1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_OParams2_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_OParams2_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_OParams2_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_OParams2_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Frame_Settings_Comp_OParams2_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Frame_Settings_Comp_OParams2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_ContextMenu {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_ContextMenu", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_ContextMenu_Gdl {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_ContextMenu_Gdl", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_ContextMenu_Generic {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_ContextMenu_Generic", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_ContextMenu_LibPart {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_ContextMenu_LibPart", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Gdl_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Gdl_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Gdl_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Gdl_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Gdl_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Gdl_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Gdl_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Gdl_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Gdl_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Gdl_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Gdl_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Gdl_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Gdl_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Gdl_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Gdl_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Gdl_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Gdl_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Gdl_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Generic_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Generic_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Generic_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Generic_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Generic_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Generic_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_IParam5_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_IParam5_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_IParam5_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_IParam6_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_IParam6_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_IParam6_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_IParam6_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_IParam6_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_IParam6_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_OParam2_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_OParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_OParam2_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_OParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_OParam2_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_OParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Type {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Type", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_PersistentParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_PersistentParam_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_CurtainWall_PersistentParam_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_PersistentParam_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_PersistentParam_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_PersistentParam_Set_Multiple {
            get {
                return ResourceManager.GetString("AC_CurtainWall_PersistentParam_Set_Multiple", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_PersistentParam_Set_One {
            get {
                return ResourceManager.GetString("AC_CurtainWall_PersistentParam_Set_One", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Polyline_Comp_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Polyline_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Polyline_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Polyline_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Polyline_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Polyline_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Polyline_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Polyline_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Polyline_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Polyline_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Polyline_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Polyline_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Polyline_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Polyline_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Polyline_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Polyline_Comp_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Polyline_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Polyline_Comp_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Polyline_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Polyline_Comp_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Polyline_Comp_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Polyline_Comp_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Polyline_Comp_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Polyline_Comp_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Polyline_Comp_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Polyline_Comp_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Polyline_Comp_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Polyline_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Polyline_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Polyline_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Polyline_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Polyline_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Polyline_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Polyline_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Polyline_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Polyline_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_GridAngle_Error1 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_GridAngle_Error1", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_GridPos_Error1 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_GridPos_Error1", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_Pattern_Error1 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_Pattern_Error1", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_Pattern_Error10 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_Pattern_Error10", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_Pattern_Error11 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_Pattern_Error11", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_Pattern_Error12 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_Pattern_Error12", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_Pattern_Error13 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_Pattern_Error13", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_Pattern_Error14 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_Pattern_Error14", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_Pattern_Error15 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_Pattern_Error15", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_Pattern_Error16 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_Pattern_Error16", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_Pattern_Error17 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_Pattern_Error17", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_Pattern_Error18 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_Pattern_Error18", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_Pattern_Error19 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_Pattern_Error19", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_Pattern_Error2 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_Pattern_Error2", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_Pattern_Error3 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_Pattern_Error3", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_Pattern_Error4 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_Pattern_Error4", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_Pattern_Error5 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_Pattern_Error5", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_Pattern_Error6 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_Pattern_Error6", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_Pattern_Error7 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_Pattern_Error7", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_Pattern_Error8 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_Pattern_Error8", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_Pattern_Error9 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_Pattern_Error9", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_Primary_Error1 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_Primary_Error1", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Base_Secondary_Error1 {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Base_Secondary_Error1", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam10_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam10_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam10_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam10_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam10_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam10_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam11_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam11_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Scheme_Settings_Comp_IParam11_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Scheme_Settings_Comp_IParam11_Name", resourceCulture);
            }
        }
    }
}
