namespace ArchiCAD.Resources {
    internal partial class Resources {
        
        internal static string AC_Settings_Mesh_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Mesh_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Mesh_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Mesh_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Mesh_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Mesh_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Morph_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Morph_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Morph_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Morph_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Morph_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Morph_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Morph_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Morph_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Morph_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Morph_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Object_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Object_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Object_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Object_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Object_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Object_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Object_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Object_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Object_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Object_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Polyline_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Polyline_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Polyline_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Polyline_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Polyline_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Polyline_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Polyline_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Polyline_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Polyline_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Polyline_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Position_Error {
            get {
                return ResourceManager.GetString("AC_Settings_Position_Error", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Property_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Property_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Property_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Property_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Property_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Property_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_RenovationStatus_Error {
            get {
                return ResourceManager.GetString("AC_Settings_RenovationStatus_Error", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Roof_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Roof_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Roof_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Roof_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Roof_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Roof_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Roof_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Roof_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Roof_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Roof_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Shell_Extruded_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Shell_Extruded_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Shell_Extruded_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Shell_Extruded_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Shell_Extruded_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Shell_Extruded_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Shell_Extruded_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Shell_Extruded_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Shell_Extruded_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Shell_Extruded_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Shell_Revolved_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Shell_Revolved_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Shell_Revolved_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Shell_Revolved_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Shell_Revolved_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Shell_Revolved_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Shell_Revolved_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Shell_Revolved_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Shell_Revolved_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Shell_Revolved_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Shell_Ruled_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Shell_Ruled_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Shell_Ruled_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Shell_Ruled_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Shell_Ruled_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Shell_Ruled_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Shell_Ruled_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Shell_Ruled_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Shell_Ruled_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Shell_Ruled_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Shell_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Shell_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Shell_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Shell_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Slab_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Slab_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Slab_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Slab_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Slab_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Slab_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Slab_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Slab_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Slab_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Slab_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Spline_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Spline_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Spline_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Spline_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Spline_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Spline_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Spline_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Spline_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Spline_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Spline_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_StructuralFunction_Error {
            get {
                return ResourceManager.GetString("AC_Settings_StructuralFunction_Error", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Text_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Text_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Text_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Text_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Text_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Text_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Text_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Text_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Text_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Text_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Wall_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Wall_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Wall_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Wall_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Wall_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Wall_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Wall_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Wall_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Wall_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Wall_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Window_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Window_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Window_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Window_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Window_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Window_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Window_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Window_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Window_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Window_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Zone_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Zone_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Zone_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Zone_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Zone_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Zone_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Zone_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Zone_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Zone_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Zone_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Base_Composite_Error1 {
            get {
                return ResourceManager.GetString("AC_Shell_Base_Composite_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Base_Thickness_Error1 {
            get {
                return ResourceManager.GetString("AC_Shell_Base_Thickness_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ext_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Ext_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ext_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Ext_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ext_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Ext_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ext_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Ext_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ext_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Ext_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ext_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Ext_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ext_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Ext_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ext_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Ext_Comp_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ext_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Ext_Comp_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ext_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Ext_Comp_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ext_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Ext_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ext_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Ext_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ext_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Ext_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ext_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Ext_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Ext_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Ext_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Base_BegPlane_Error1 {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Base_BegPlane_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Base_DisAngle_Error1 {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Base_DisAngle_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Base_EndPlane_Error1 {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Base_EndPlane_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_IParam5_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_IParam5_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_IParam5_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_IParam6_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_IParam6_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_IParam6_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_IParam6_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_IParam6_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_IParam6_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_IParam7_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_IParam7_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_IParam7_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_IParam7_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_IParam7_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_IParam7_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Basic_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Basic_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_IParam5_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_IParam5_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_IParam5_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_IParam6_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_IParam6_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_IParam6_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_IParam6_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_IParam6_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_IParam6_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Composite_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Composite_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_ContextMenu {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_ContextMenu", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_ContextMenu_Basic {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_ContextMenu_Basic", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_General_Description {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_General_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Shell_Extruded_Settings_Comp_Structure {
            get {
                return ResourceManager.GetString("AC_Shell_Extruded_Settings_Comp_Structure", resourceCulture);
            }
        }
        
        internal static string AC_Shell_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_Shell_PersistentParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_Shell_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_Shell_PersistentParam_Html_Description", resourceCulture);
            }
        }
    }
}
