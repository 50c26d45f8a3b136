namespace ArchiCAD.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {

        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam6_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam6_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam6_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam6_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam7_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam7_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam7_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam7_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam7_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam7_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam8_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam8_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam8_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam8_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CoverFill_IParam8_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_IParam8_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CoverFill_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_OParam1_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CoverFill_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_OParam1_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CoverFill_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CoverFill_OParam1_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Cut_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cut_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Cut_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cut_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Cut_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Cut_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam1_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam1_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam1_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam2_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam2_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam2_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam3_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam3_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam3_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam4_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam4_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam4_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam5_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam5_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam5_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam6_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam6_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam6_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam6_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam6_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam6_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam7_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam7_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam7_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam7_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam7_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam7_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam8_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam8_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam8_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam8_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_IParam8_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_IParam8_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_OParam1_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_OParam1_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutFill_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutFill_OParam1_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutMaterial_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutMaterial_IParam1_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_CutMaterial_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_CutMaterial_IParam1_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam1_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam1_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam1_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam2_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam2_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam2_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam3_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam3_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam3_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam4_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam4_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam4_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam5_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam5_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam5_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam6_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam6_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam6_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam6_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam6_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam6_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam7_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam7_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam7_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam7_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam7_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam7_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam8_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam8_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam8_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam8_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_IParam8_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_IParam8_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_OParam1_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_OParam1_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Drafting_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Drafting_OParam1_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Name", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_NickName", resourceCulture);
            }
        }

        internal static string AC_Hatch_Settings_Comp_Structure {
            get {
                return ResourceManager.GetString("AC_Hatch_Settings_Comp_Structure", resourceCulture);
            }
        }

        internal static string AC_Hatch_Type_Description {
            get {
                return ResourceManager.GetString("AC_Hatch_Type_Description", resourceCulture);
            }
        }

        internal static string AC_Hatch_Type_Name {
            get {
                return ResourceManager.GetString("AC_Hatch_Type_Name", resourceCulture);
            }
        }

        internal static string AC_HatchSettingsComponent_FullNamesChanged_Hatch_Settings {
            get {
                return ResourceManager.GetString("AC_HatchSettingsComponent_FullNamesChanged_Hatch_Settings", resourceCulture);
            }
        }

        internal static string AC_HatchSettingsComponent_FullNamesChanged_S {
            get {
                return ResourceManager.GetString("AC_HatchSettingsComponent_FullNamesChanged_S", resourceCulture);
            }
        }

        internal static string AC_HatchSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Hatch_Settings {
            get {
                return ResourceManager.GetString("AC_HatchSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Hatch_Settings" +
                        "", resourceCulture);
            }
        }

        internal static string AC_HatchSettingsParam_AC_HatchSettingsParam_Contains_a_collection_of_ARCHICAD_Fills_ {
            get {
                return ResourceManager.GetString("AC_HatchSettingsParam_AC_HatchSettingsParam_Contains_a_collection_of_ARCHICAD_Fi" +
                        "lls_", resourceCulture);
            }
        }

        internal static string AC_HatchSettingsParam_AC_HatchSettingsParam_FillSettings {
            get {
                return ResourceManager.GetString("AC_HatchSettingsParam_AC_HatchSettingsParam_FillSettings", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Hotlink_Comp_Description", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Comp_Html_Remark {
            get {
                return ResourceManager.GetString("AC_Hotlink_Comp_Html_Remark", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Hotlink_Comp_IParam1_Description", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Hotlink_Comp_IParam1_Name", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Hotlink_Comp_IParam1_NickName", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Hotlink_Comp_IParam2_Description", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Hotlink_Comp_IParam2_Name", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Hotlink_Comp_IParam2_NickName", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Hotlink_Comp_IParam3_Description", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Hotlink_Comp_IParam3_Name", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Hotlink_Comp_IParam3_NickName", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Hotlink_Comp_Name", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Hotlink_Comp_NickName", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Hotlink_Comp_OParam1_Description", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Hotlink_Comp_OParam1_Name", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Hotlink_Comp_OParam1_NickName", resourceCulture);
            }
        }

        internal static string AC_Hotlink_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_Hotlink_PersistentParam_Description", resourceCulture);
            }
        }

        internal static string AC_Hotlink_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_Hotlink_PersistentParam_Html_Description", resourceCulture);
            }
        }

        internal static string AC_Hotlink_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Hotlink_PersistentParam_Html_Remark1", resourceCulture);
            }
        }

        internal static string AC_Hotlink_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Hotlink_PersistentParam_Html_Remark2", resourceCulture);
            }
        }

        internal static string AC_Hotlink_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_Hotlink_PersistentParam_Html_Title", resourceCulture);
            }
        }

        internal static string AC_Hotlink_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_Hotlink_PersistentParam_Name", resourceCulture);
            }
        }

        internal static string AC_Hotlink_PersistentParam_NickName {
            get {
                return ResourceManager.GetString("AC_Hotlink_PersistentParam_NickName", resourceCulture);
            }
        }

        internal static string AC_Hotlink_PersistentParam_Set_Multiple {
            get {
                return ResourceManager.GetString("AC_Hotlink_PersistentParam_Set_Multiple", resourceCulture);
            }
        }

        internal static string AC_Hotlink_PersistentParam_Set_One {
            get {
                return ResourceManager.GetString("AC_Hotlink_PersistentParam_Set_One", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_Description", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam1_Description", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam1_Name", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam1_NickName", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam2_Description", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam2_Name", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam2_NickName", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam3_Description", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam3_Name", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam3_NickName", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam4_Description", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam4_Name", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam4_NickName", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam5_Description", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam5_Name", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam5_NickName", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam6_Description {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam6_Description", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam6_Name {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam6_Name", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam6_NickName {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam6_NickName", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam7_Description {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam7_Description", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam7_Name {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam7_Name", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam7_NickName {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam7_NickName", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam8_Description {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam8_Description", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam8_Name {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam8_Name", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_IParam8_NickName {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_IParam8_NickName", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_Name", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_AdjustElevation_NickName {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_AdjustElevation_NickName", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_KeepElevation_NickName {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_KeepElevation_NickName", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_ElementsElevation {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_ElementsElevation", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_ContextMenu {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_ContextMenu", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_ContextMenu_AdjustElevation {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_ContextMenu_AdjustElevation", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_ContextMenu_KeepElevation {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_ContextMenu_KeepElevation", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_OParam1_Description", resourceCulture);
            }
        }

        internal static string AC_Hotlink_Settings_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Hotlink_Settings_Comp_OParam1_Name", resourceCulture);
            }
        }
    }
}
