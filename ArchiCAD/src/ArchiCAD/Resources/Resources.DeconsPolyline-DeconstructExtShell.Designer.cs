#pragma warning disable 1591

namespace ArchiCAD.Resources {
    internal partial class Resources {
        
        /// <summary>
        /// Each property looks up its text by name at call time, so a changed culture takes effect
        /// on the next read without reloading anything.
        /// </summary>
        internal static string AC_Decons_Polyline_Settings_Comp_NickName {
            get {
                // The key string must match the resource entry's name exactly, case included. A
                // mismatched key does not fail the build; GetString returns null instead.
                return ResourceManager.GetString("AC_Decons_Polyline_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The parameter number in names like OParam3 belongs to the component that uses the text.
        /// The numbering is not continuous here, so a gap does not mean an entry is absent.
        /// </summary>
        internal static string AC_Decons_Polyline_Settings_Comp_OParam3_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Polyline_Settings_Comp_OParam3_Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// Both this entry and the other PropertySettingsComponent texts share one key prefix, so
        /// renaming the component means renaming every key together.
        /// </summary>
        internal static string AC_Decons_PropertySettingsComponent_AppendAdditionalComponentMenuItems {
            get {
                return ResourceManager.GetString("AC_Decons_PropertySettingsComponent_AppendAdditionalComponentMenuItems", resourceCulture);
            }
        }
        
        /// <summary>
        /// Callers may receive null from these getters when no culture, including the neutral one,
        /// defines the key. Code that concatenates or formats the result should allow for that.
        /// </summary>
        internal static string AC_Decons_PropertySettingsComponent_Description {
            get {
                return ResourceManager.GetString("AC_Decons_PropertySettingsComponent_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_PropertySettingsComponent_IParam_Description {
            get {
                return ResourceManager.GetString("AC_Decons_PropertySettingsComponent_IParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_PropertySettingsComponent_Name {
            get {
                return ResourceManager.GetString("AC_Decons_PropertySettingsComponent_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_PropertySettingsComponent_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_PropertySettingsComponent_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Roof_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Roof_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Roof_Comp_OParam2_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Roof_Comp_OParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Roof_Comp_OParam2_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Roof_Comp_OParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Roof_Comp_OParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Roof_Comp_OParam2_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Basic segment in this key means the same output index can hold different texts under
        /// other structure variants, such as Profile for the wall.
        /// </summary>
        internal static string AC_Decons_Roof_Settings_Comp_Basic_OParam4_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Roof_Settings_Comp_Basic_OParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Roof_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Roof_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Roof_Settings_Comp_IParams1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Roof_Settings_Comp_IParams1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Roof_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Roof_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Roof_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Roof_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Roof_Settings_Comp_Structure_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Roof_Settings_Comp_Structure_Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// The GDL entries form a family of choices for one setting. Their displayed order comes
        /// from the caller, not from the order of these properties.
        /// </summary>
        internal static string AC_Decons_Setting_Comp_CW_Frame_GDL_Diagonal {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_CW_Frame_GDL_Diagonal", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Setting_Comp_CW_Frame_GDL_Normal {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_CW_Frame_GDL_Normal", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Setting_Comp_CW_Frame_GDL_Profiled {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_CW_Frame_GDL_Profiled", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Setting_Comp_CW_Frame_GDL_RegularDouble {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_CW_Frame_GDL_RegularDouble", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Setting_Comp_CW_Frame_GDL_RegularSolid {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_CW_Frame_GDL_RegularSolid", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Setting_Comp_CW_Panel_Generic {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_CW_Panel_Generic", resourceCulture);
            }
        }
        
        /// <summary>
        /// These three distribution texts are alternatives for one setting. Adding a fourth needs a
        /// new resource entry as well as a property.
        /// </summary>
        internal static string AC_Decons_Setting_Comp_Distribution_Divide_Segment {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_Distribution_Divide_Segment", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Setting_Comp_Distribution_Equally_Distributed {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_Distribution_Equally_Distributed", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Setting_Comp_Distribution_Fixed_Length {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_Distribution_Fixed_Length", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Basic and Composite structure texts each have Straight and Trapezoid variants. A
        /// caller picking one by structure type should keep the pairs matched.
        /// </summary>
        internal static string AC_Decons_Setting_Comp_Structure_Basic {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_Structure_Basic", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Setting_Comp_Structure_Basic_Straight {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_Structure_Basic_Straight", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Setting_Comp_Structure_Basic_Trapezoid {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_Structure_Basic_Trapezoid", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Setting_Comp_Structure_Circular {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_Structure_Circular", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Setting_Comp_Structure_Composite {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_Structure_Composite", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Setting_Comp_Structure_Composite_Straight {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_Structure_Composite_Straight", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Setting_Comp_Structure_Composite_Trapezoid {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_Structure_Composite_Trapezoid", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Setting_Comp_Structure_Profile {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_Structure_Profile", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Setting_Comp_Structure_Rectangular {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_Structure_Rectangular", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Structure name and nickname are shared across element kinds, while each kind has its
        /// own Structure_Description key.
        /// </summary>
        internal static string AC_Decons_Settings_Comp_Structure_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Settings_Comp_Structure_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Settings_Comp_Structure_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Settings_Comp_Structure_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        /// This text is presumably shown as a runtime message rather than as a label. A null result
        /// here would show an empty message, not raise an error.
        /// </summary>
        internal static string AC_Decons_Shell_Comp_Wrongtype_Error {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Comp_Wrongtype_Error", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Ext, Rev and Rul keys are short forms that sit beside the longer Extruded, Revolved
        /// and Ruled settings keys. Both spellings must be kept as they are, because the strings
        /// are matched literally.
        /// </summary>
        internal static string AC_Decons_Shell_Ext_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Ext_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Ext_Comp_OParam2_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Ext_Comp_OParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Ext_Comp_OParam3_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Ext_Comp_OParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Ext_Comp_OParam3_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Ext_Comp_OParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Ext_Comp_OParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Ext_Comp_OParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Extruded_Settings_Comp_Basic_OParam7_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Extruded_Settings_Comp_Basic_OParam7_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Extruded_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Extruded_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Extruded_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Extruded_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Extruded_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Extruded_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Rev_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Rev_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Rev_Comp_OParam3_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Rev_Comp_OParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Rev_Comp_OParam3_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Rev_Comp_OParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Rev_Comp_OParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Rev_Comp_OParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Revolved_Settings_Comp_Basic_OParam6_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Revolved_Settings_Comp_Basic_OParam6_Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// The revolved and ruled shell settings use General_Description, while the other settings
        /// components use plain Description. The key forms are not interchangeable.
        /// </summary>
        internal static string AC_Decons_Shell_Revolved_Settings_Comp_General_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Revolved_Settings_Comp_General_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Revolved_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Revolved_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Revolved_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Revolved_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Rul_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Rul_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Rul_Comp_OParam3_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Rul_Comp_OParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Rul_Comp_OParam3_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Rul_Comp_OParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Rul_Comp_OParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Rul_Comp_OParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Ruled_Settings_Comp_Basic_OParam5_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Ruled_Settings_Comp_Basic_OParam5_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Ruled_Settings_Comp_General_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Ruled_Settings_Comp_General_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Ruled_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Ruled_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Ruled_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Ruled_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The shell settings IParams1 text is one entry shared by the extruded, revolved and ruled
        /// settings components, as no per-kind key exists here.
        /// </summary>
        internal static string AC_Decons_Shell_Settings_Comp_IParams1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Settings_Comp_IParams1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Shell_Settings_Comp_Structure_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Shell_Settings_Comp_Structure_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Slab_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Slab_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Slab_Comp_OParam2_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Slab_Comp_OParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Slab_Comp_OParam2_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Slab_Comp_OParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Slab_Comp_OParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Slab_Comp_OParam2_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Settings output numbers differ between element kinds (OParam4, OParam5, OParam6,
        /// OParam7). Each number only has meaning within its own component's output list.
        /// </summary>
        internal static string AC_Decons_Slab_Settings_Comp_Basic_OParam5_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Slab_Settings_Comp_Basic_OParam5_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Slab_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Slab_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Slab_Settings_Comp_IParams1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Slab_Settings_Comp_IParams1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Slab_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Slab_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Slab_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Slab_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Slab_Settings_Comp_Structure_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Slab_Settings_Comp_Structure_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Spline_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Spline_Comp_Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// Input keys appear both as IParam1 and as IParams1. The two spellings are separate
        /// resource names and must not be normalised in one place only.
        /// </summary>
        internal static string AC_Decons_Spline_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Spline_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Spline_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Spline_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Spline_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Spline_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Spline_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Spline_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Spline_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Spline_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Spline_Comp_OParam2_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Spline_Comp_OParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Spline_Comp_OParam3_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Spline_Comp_OParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Spline_Comp_OParam3_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Spline_Comp_OParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Spline_Comp_OParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Spline_Comp_OParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Spline_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Spline_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Spline_Settings_Comp_IParams1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Spline_Settings_Comp_IParams1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Spline_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Spline_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Spline_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Spline_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Spline_Settings_Comp_OParam5_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Spline_Settings_Comp_OParam5_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Text_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Text_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Text_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Text_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Text_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Text_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Text_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Text_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Text_Comp_OParam3_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Text_Comp_OParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Text_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Text_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Text_Settings_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Text_Settings_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Text_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Text_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Text_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Text_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Text_Settings_Comp_OParam3_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Text_Settings_Comp_OParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Text_Settings_Comp_OParam4_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Text_Settings_Comp_OParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Text_Settings_Comp_OParam8_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Text_Settings_Comp_OParam8_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Text_Settings_Comp_OParam9_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Text_Settings_Comp_OParam9_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Wall_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Wall_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Wall_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Wall_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Wall_Comp_OParam2_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Wall_Comp_OParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Wall_Comp_OParam2_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Wall_Comp_OParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Wall_Comp_OParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Wall_Comp_OParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Wall_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Wall_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Wall_Settings_Comp_IParams1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Wall_Settings_Comp_IParams1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Wall_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Wall_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Wall_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Wall_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Wall_Settings_Comp_Profile_OParam4_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Wall_Settings_Comp_Profile_OParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Wall_Settings_Comp_Structure_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Wall_Settings_Comp_Structure_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Window_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Window_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Window_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Window_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Window_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Window_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Window_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Window_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Window_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Window_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Window_Comp_OParam3_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Window_Comp_OParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Window_Comp_OParam4_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Window_Comp_OParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Window_Comp_OParam5_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Window_Comp_OParam5_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Window_Comp_OParam6_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Window_Comp_OParam6_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Window_Comp_OParam6_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Window_Comp_OParam6_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Window_Comp_OParam6_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Window_Comp_OParam6_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Window_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Window_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Window_Settings_Comp_IParams1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Window_Settings_Comp_IParams1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Window_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Window_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Window_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Window_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Zone_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Zone_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Zone_Comp_OParam3_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Zone_Comp_OParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Zone_Comp_OParam3_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Zone_Comp_OParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Zone_Comp_OParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Zone_Comp_OParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Zone_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Zone_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Zone_Settings_Comp_IParams1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Zone_Settings_Comp_IParams1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Zone_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Zone_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Zone_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Zone_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Zone_Settings_Comp_OParam6_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Zone_Settings_Comp_OParam6_Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a single shared word rather than a component-specific text, so changing it
        /// affects every component that reads it.
        /// </summary>
        internal static string AC_Deconstruct {
            get {
                return ResourceManager.GetString("AC_Deconstruct", resourceCulture);
            }
        }
        
        internal static string AC_Deconstruct_Beam_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Deconstruct_Beam_Comp_Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Menu_Name and Selector_Name entries exist only for beam and column in this list.
        /// Other element kinds have no such keys to read.
        /// </summary>
        internal static string AC_Deconstruct_Beam_Comp_Menu_Name {
            get {
                return ResourceManager.GetString("AC_Deconstruct_Beam_Comp_Menu_Name", resourceCulture);
            }
        }
        
        internal static string AC_Deconstruct_Beam_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Deconstruct_Beam_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Deconstruct_Beam_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Deconstruct_Beam_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Deconstruct_Beam_Comp_Selector_Name {
            get {
                return ResourceManager.GetString("AC_Deconstruct_Beam_Comp_Selector_Name", resourceCulture);
            }
        }
        
        internal static string AC_Deconstruct_Column_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Deconstruct_Column_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Deconstruct_Column_Comp_Menu_Name {
            get {
                return ResourceManager.GetString("AC_Deconstruct_Column_Comp_Menu_Name", resourceCulture);
            }
        }
        
        internal static string AC_Deconstruct_Column_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Deconstruct_Column_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Deconstruct_Column_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Deconstruct_Column_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Deconstruct_Column_Comp_Selector_Name {
            get {
                return ResourceManager.GetString("AC_Deconstruct_Column_Comp_Selector_Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Deconstruct prefix (rather than Decons) is used by the beam, column and extruded
        /// shell texts. Lookups built from a common prefix would miss one group or the other.
        /// </summary>
        internal static string AC_Deconstruct_Ext_Shell_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Deconstruct_Ext_Shell_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Deconstruct_Ext_Shell_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Deconstruct_Ext_Shell_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Deconstruct_Ext_Shell_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Deconstruct_Ext_Shell_Comp_NickName", resourceCulture);
            }
        }
    }
}
