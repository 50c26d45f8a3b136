namespace ArchiCAD.Resources {
    internal partial class Resources {
        
        internal static string AC_Column_Settings_Comp_IParam_Depth_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_Depth_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_Width_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_Width_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_Width_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_Width_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_Width_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_Width_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_CustomTopCut_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_CustomTopCut_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_CustomTopCut_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_CustomTopCut_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_CustomTopCut_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_CustomTopCut_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_CustomBottomCut_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_CustomBottomCut_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_CustomBottomCut_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_CustomBottomCut_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_CustomBottomCut_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_CustomBottomCut_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_OParam_Settings_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_OParam_Settings_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_OParam_Settings_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_OParam_Settings_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_OParam_Settings_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_OParam_Settings_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_Diameter_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_Diameter_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_Diameter_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_Diameter_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_Diameter_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_Diameter_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_VeneerThickness_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_VeneerThickness_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_VeneerThickness_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_VeneerThickness_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_VeneerThickness_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_VeneerThickness_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_VeneerMaterial_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_VeneerMaterial_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_VeneerMaterial_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_VeneerMaterial_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_VeneerMaterial_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_VeneerMaterial_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_AnchorPosition_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_AnchorPosition_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_AnchorPosition_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_AnchorPosition_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_AnchorPosition_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_AnchorPosition_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_Rotation_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_Rotation_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_Rotation_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_Rotation_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_Rotation_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_Rotation_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_Layer_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_Layer_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_Layer_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_Layer_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_IParam_Layer_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_IParam_Layer_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_IParam5_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_IParam5_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_IParam5_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_IParam6_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_IParam6_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_IParam6_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_IParam6_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_IParam6_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_IParam6_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_IParam7_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_IParam7_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_IParam7_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_IParam7_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_IParam7_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_IParam7_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Circular_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Circular_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_ContextMenu {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_ContextMenu", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_ContextMenu_Circular {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_ContextMenu_Circular", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_ContextMenu_Profile {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_ContextMenu_Profile", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_ContextMenu_Rectangular {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_ContextMenu_Rectangular", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_ContextMenu_Structure {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_ContextMenu_Structure", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_ContextMenu_TopEndCut {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_ContextMenu_TopEndCut", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_ContextMenu_TopVerticalCut {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_ContextMenu_TopVerticalCut", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_ContextMenu_TopCustomCut {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_ContextMenu_TopCustomCut", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_ContextMenu_BottomEndCut {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_ContextMenu_BottomEndCut", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_ContextMenu_BottomCustomCut {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_ContextMenu_BottomCustomCut", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Depth_Error_Invalid_Core_1_Clear {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Depth_Error_Invalid_Core_1_Clear", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Depth_Error_Invalid_Core_1_Larger {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Depth_Error_Invalid_Core_1_Larger", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Depth_Error_Invalid_Core_2_Clear {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Depth_Error_Invalid_Core_2_Clear", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Depth_Error_Invalid_Core_2_Larger {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Depth_Error_Invalid_Core_2_Larger", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_ID_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_ID_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Position_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Position_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_Error_Invalid_Core_1 {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_Error_Invalid_Core_1", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_Error_Invalid_Core_2 {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_Error_Invalid_Core_2", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_Error_Invalid_Profile {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_Error_Invalid_Profile", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_IParam5_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_IParam5_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_IParam5_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Profile_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Profile_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_Error1 {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_Error2 {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_Error2", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_Error3 {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_Error3", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_Error4 {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_Error4", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam5_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam5_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam5_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam6_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam6_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam6_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam6_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam6_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam6_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam7_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam7_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam7_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam7_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam7_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam7_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam8_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam8_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam8_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam8_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_IParam8_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_IParam8_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Rectangular_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Rectangular_OParam1_NickName", resourceCulture);
            }
        }

        internal static string AC_Column_Settings_Comp_RenovationStatus_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_RenovationStatus_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_StructuralFunction_Description {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_StructuralFunction_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Settings_Comp_Structure {
            get {
                return ResourceManager.GetString("AC_Column_Settings_Comp_Structure", resourceCulture);
            }
        }
        
        internal static string AC_Column_ToString_Column {
            get {
                return ResourceManager.GetString("AC_Column_ToString_Column", resourceCulture);
            }
        }
        
        internal static string AC_Column_Type_Description {
            get {
                return ResourceManager.GetString("AC_Column_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Column_Type_Name {
            get {
                return ResourceManager.GetString("AC_Column_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_ColumnSettings_IsValidWhyNot_Null_Element {
            get {
                return ResourceManager.GetString("AC_ColumnSettings_IsValidWhyNot_Null_Element", resourceCulture);
            }
        }
        
        internal static string AC_ColumnSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Column_Settings {
            get {
                return ResourceManager.GetString("AC_ColumnSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Column_Se" +
                        "ttings", resourceCulture);
            }
        }
    }
}
