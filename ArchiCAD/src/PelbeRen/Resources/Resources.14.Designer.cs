#pragma warning disable 1591

namespace PelbeRen.Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PolyRoof {
            get {
                object obj = ResourceManager.GetObject("PolyRoof", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PolyRoofParam {
            get {
                object obj = ResourceManager.GetObject("PolyRoofParam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ProfileSelector_Preview_List {
            get {
                object obj = ResourceManager.GetObject("ProfileSelector_Preview_List", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ProfileSelector_Preview_Thumbnails {
            get {
                object obj = ResourceManager.GetObject("ProfileSelector_Preview_Thumbnails", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RevolvedSmall {
            get {
                object obj = ResourceManager.GetObject("RevolvedSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RuledShellComponent_HtmlHelp_Source_ {
            get {
                return ResourceManager.GetString("RuledShellComponent_HtmlHelp_Source_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RuledShellComponent_HtmlHelp_Source_A_Shell_generated_from_the_Shell_Ruled_component_will_be_distorted_if_either_of_the_input_curves_intersects_the_plane_of_the_other_one__Avoid_this_by_carefully_defining_the_shape_and_location_of_the_input_curves_ {
            get {
                return ResourceManager.GetString("RuledShellComponent_HtmlHelp_Source_A_Shell_generated_from_the_Shell_Ruled_component" +
                        "_will_be_distorted_if_either_of_the_input_curves_intersects_the_plane_of_the_ot" +
                        "her_one__Avoid_this_by_carefully_defining_the_shape_and_location_of_the_input_cu" +
                        "rves_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RuledShellComponent_RegisterInputParams_C1 {
            get {
                return ResourceManager.GetString("RuledShellComponent_RegisterInputParams_C1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RuledShellComponent_RegisterInputParams_C2 {
            get {
                return ResourceManager.GetString("RuledShellComponent_RegisterInputParams_C2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RuledShellComponent_RegisterInputParams_First_Profile_Curve {
            get {
                return ResourceManager.GetString("RuledShellComponent_RegisterInputParams_First_Profile_Curve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RuledShellComponent_RegisterInputParams_First_profile_curve_of_ARCHICAD_Ruled_Shell_ {
            get {
                return ResourceManager.GetString("RuledShellComponent_RegisterInputParams_First_profile_curve_of_ARCHICAD_Ruled_Shell_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RuledShellComponent_RegisterInputParams_S {
            get {
                return ResourceManager.GetString("RuledShellComponent_RegisterInputParams_S", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RuledShellComponent_RegisterInputParams_Second_Profile_Curve {
            get {
                return ResourceManager.GetString("RuledShellComponent_RegisterInputParams_Second_Profile_Curve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RuledShellComponent_RegisterInputParams_Second_profile_curve_of_ARCHICAD_Ruled_Shell_ {
            get {
                return ResourceManager.GetString("RuledShellComponent_RegisterInputParams_Second_profile_curve_of_ARCHICAD_Ruled_Shell_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RuledShellComponent_RegisterInputParams_Settings_of_ARCHICAD_Ruled_Shell_ {
            get {
                return ResourceManager.GetString("RuledShellComponent_RegisterInputParams_Settings_of_ARCHICAD_Ruled_Shell_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RuledShellComponent_RegisterInputParams_Shell_Ruled_Settings {
            get {
                return ResourceManager.GetString("RuledShellComponent_RegisterInputParams_Shell_Ruled_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RuledShellComponent_RegisterOutputParams_Resulting_ARCHICAD_Shell {
            get {
                return ResourceManager.GetString("RuledShellComponent_RegisterOutputParams_Resulting_ARCHICAD_Shell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RuledShellComponent_RegisterOutputParams_Shell {
            get {
                return ResourceManager.GetString("RuledShellComponent_RegisterOutputParams_Shell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RuledShellComponent_RuledShellComponent_Create_an_ARCHICAD_Ruled_Shell_defined_by_two_planar_curves_ {
            get {
                return ResourceManager.GetString("RuledShellComponent_RuledShellComponent_Create_an_ARCHICAD_Ruled_Shell_defined_by_two" +
                        "_planar_curves_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RuledShellComponent_RuledShellComponent_Shell_Ruled {
            get {
                return ResourceManager.GetString("RuledShellComponent_RuledShellComponent_Shell_Ruled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RuledShellComponent_RuledShellComponent_ShellRu {
            get {
                return ResourceManager.GetString("RuledShellComponent_RuledShellComponent_ShellRu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RuledShellComponent_SolveInstance_Invalid_First_Curve_value__It_must_be_a_planar_curve_ {
            get {
                return ResourceManager.GetString("RuledShellComponent_SolveInstance_Invalid_First_Curve_value__It_must_be_a_planar_curve" +
                        "_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RuledShellComponent_SolveInstance_Invalid_First_Curve_value__The_First_Curve_is_linear_and_is_in_the_plane_of_the_Second_Curve {
            get {
                return ResourceManager.GetString("RuledShellComponent_SolveInstance_Invalid_First_Curve_value__The_First_Curve_is_linear" +
                        "_and_is_in_the_plane_of_the_Second_Curve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RuledShellComponent_SolveInstance_Invalid_Second_Curve_value__It_must_be_a_planar_curve_ {
            get {
                return ResourceManager.GetString("RuledShellComponent_SolveInstance_Invalid_Second_Curve_value__It_must_be_a_planar_curve" +
                        "_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RuledShellComponent_SolveInstance_Invalid_Second_Curve_value__The_plane_of_the_Second_Curve_must_differ_from_the_plane_of_First_Curve_ {
            get {
                return ResourceManager.GetString("RuledShellComponent_SolveInstance_Invalid_Second_Curve_value__The_plane_of_the_Second_C" +
                        "urve_must_differ_from_the_plane_of_First_Curve_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RuledShellComponent_SolveInstance_Invalid_Second_Curve_value__The_Second_Curve_is_linear_and_is_in_the_plane_of_the_First_Curve {
            get {
                return ResourceManager.GetString("RuledShellComponent_SolveInstance_Invalid_Second_Curve_value__The_Second_Curve_is_line" +
                        "ar_and_is_in_the_plane_of_the_First_Curve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RuledSmall {
            get {
                object obj = ResourceManager.GetObject("RuledSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Beam_ContextMenu_Profile {
            get {
                object obj = ResourceManager.GetObject("Settings_Beam_ContextMenu_Profile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Beam_ContextMenu_Rectangular {
            get {
                object obj = ResourceManager.GetObject("Settings_Beam_ContextMenu_Rectangular", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Beam_General {
            get {
                object obj = ResourceManager.GetObject("Settings_Beam_General", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Beam_Profile {
            get {
                object obj = ResourceManager.GetObject("Settings_Beam_Profile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Beam_Rectangular {
            get {
                object obj = ResourceManager.GetObject("Settings_Beam_Rectangular", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Column_Circular {
            get {
                object obj = ResourceManager.GetObject("Settings_Column_Circular", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Column_ContextMenu_Circular {
            get {
                object obj = ResourceManager.GetObject("Settings_Column_ContextMenu_Circular", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Column_ContextMenu_Profile {
            get {
                object obj = ResourceManager.GetObject("Settings_Column_ContextMenu_Profile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Column_ContextMenu_Rectangular {
            get {
                object obj = ResourceManager.GetObject("Settings_Column_ContextMenu_Rectangular", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Column_General {
            get {
                object obj = ResourceManager.GetObject("Settings_Column_General", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Column_Profile {
            get {
                object obj = ResourceManager.GetObject("Settings_Column_Profile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Column_Rectangular {
            get {
                object obj = ResourceManager.GetObject("Settings_Column_Rectangular", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_CurtainWall {
            get {
                object obj = ResourceManager.GetObject("Settings_CurtainWall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_CW_Context_LibPart {
            get {
                object obj = ResourceManager.GetObject("Settings_CW_Context_LibPart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_CWFrame_Buttglazed {
            get {
                object obj = ResourceManager.GetObject("Settings_CWFrame_Buttglazed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_CWFrame_ContextMenu_ButtGlazed {
            get {
                object obj = ResourceManager.GetObject("Settings_CWFrame_ContextMenu_ButtGlazed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_CWFrame_ContextMenu_Generic {
            get {
                object obj = ResourceManager.GetObject("Settings_CWFrame_ContextMenu_Generic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_CWFrame_ContextMenu_Invisible {
            get {
                object obj = ResourceManager.GetObject("Settings_CWFrame_ContextMenu_Invisible", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_CWFrame_General {
            get {
                object obj = ResourceManager.GetObject("Settings_CWFrame_General", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_CWFrame_Generic {
            get {
                object obj = ResourceManager.GetObject("Settings_CWFrame_Generic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_CWFrame_Invisible {
            get {
                object obj = ResourceManager.GetObject("Settings_CWFrame_Invisible", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_CWFrame_LibPart {
            get {
                object obj = ResourceManager.GetObject("Settings_CWFrame_LibPart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_CWPanel_Generic {
            get {
                object obj = ResourceManager.GetObject("Settings_CWPanel_Generic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_CWPanel_LibPart {
            get {
                object obj = ResourceManager.GetObject("Settings_CWPanel_LibPart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_CWScheme {
            get {
                object obj = ResourceManager.GetObject("Settings_CWScheme", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Door_General {
            get {
                object obj = ResourceManager.GetObject("Settings_Door_General", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_ExtrudedShell_Basic {
            get {
                object obj = ResourceManager.GetObject("Settings_ExtrudedShell_Basic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_ExtrudedShell_Composite {
            get {
                object obj = ResourceManager.GetObject("Settings_ExtrudedShell_Composite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_ExtrudedShell_General {
            get {
                object obj = ResourceManager.GetObject("Settings_ExtrudedShell_General", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Hatch_ContextMenu_Cover {
            get {
                object obj = ResourceManager.GetObject("Settings_Hatch_ContextMenu_Cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Hatch_ContextMenu_Cut {
            get {
                object obj = ResourceManager.GetObject("Settings_Hatch_ContextMenu_Cut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Hatch_ContextMenu_CutBuildingMaterial {
            get {
                object obj = ResourceManager.GetObject("Settings_Hatch_ContextMenu_CutBuildingMaterial", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Hatch_ContextMenu_Drafting {
            get {
                object obj = ResourceManager.GetObject("Settings_Hatch_ContextMenu_Drafting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Hatch_Cover {
            get {
                object obj = ResourceManager.GetObject("Settings_Hatch_Cover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Hatch_Cut {
            get {
                object obj = ResourceManager.GetObject("Settings_Hatch_Cut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Hatch_CutBuildingMaterial {
            get {
                object obj = ResourceManager.GetObject("Settings_Hatch_CutBuildingMaterial", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Hatch_Drafting {
            get {
                object obj = ResourceManager.GetObject("Settings_Hatch_Drafting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Hatch_General {
            get {
                object obj = ResourceManager.GetObject("Settings_Hatch_General", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Mesh_General {
            get {
                object obj = ResourceManager.GetObject("Settings_Mesh_General", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Object_General {
            get {
                object obj = ResourceManager.GetObject("Settings_Object_General", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Param_General {
            get {
                object obj = ResourceManager.GetObject("Settings_Param_General", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_PolyLine_General {
            get {
                object obj = ResourceManager.GetObject("Settings_PolyLine_General", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Property {
            get {
                object obj = ResourceManager.GetObject("Settings_Property", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PropertyParam {
            get {
                object obj = ResourceManager.GetObject("PropertyParam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PropertyDialog_ElementClassification {
            get {
                object obj = ResourceManager.GetObject("PropertyDialog_ElementClassification", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PropertyDialog_Search {
            get {
                object obj = ResourceManager.GetObject("PropertyDialog_Search", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_RevolvedShell_Basic {
            get {
                object obj = ResourceManager.GetObject("Settings_RevolvedShell_Basic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_RevolvedShell_Composite {
            get {
                object obj = ResourceManager.GetObject("Settings_RevolvedShell_Composite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_RevolvedShell_General {
            get {
                object obj = ResourceManager.GetObject("Settings_RevolvedShell_General", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Roof_Basic {
            get {
                object obj = ResourceManager.GetObject("Settings_Roof_Basic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Roof_Composite {
            get {
                object obj = ResourceManager.GetObject("Settings_Roof_Composite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Roof_ContextMenu_Basic {
            get {
                object obj = ResourceManager.GetObject("Settings_Roof_ContextMenu_Basic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Roof_ContextMenu_Composite {
            get {
                object obj = ResourceManager.GetObject("Settings_Roof_ContextMenu_Composite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Roof_General {
            get {
                object obj = ResourceManager.GetObject("Settings_Roof_General", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_RuledShell_Basic {
            get {
                object obj = ResourceManager.GetObject("Settings_RuledShell_Basic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_RuledShell_Composite {
            get {
                object obj = ResourceManager.GetObject("Settings_RuledShell_Composite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_RuledShell_General {
            get {
                object obj = ResourceManager.GetObject("Settings_RuledShell_General", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Shell_ContextMenu_Basic {
            get {
                object obj = ResourceManager.GetObject("Settings_Shell_ContextMenu_Basic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Shell_ContextMenu_Composite {
            get {
                object obj = ResourceManager.GetObject("Settings_Shell_ContextMenu_Composite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Slab_Basic {
            get {
                object obj = ResourceManager.GetObject("Settings_Slab_Basic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Slab_Composite {
            get {
                object obj = ResourceManager.GetObject("Settings_Slab_Composite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Slab_ContextMenu_Basic {
            get {
                object obj = ResourceManager.GetObject("Settings_Slab_ContextMenu_Basic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Slab_ContextMenu_Composite {
            get {
                object obj = ResourceManager.GetObject("Settings_Slab_ContextMenu_Composite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Slab_General {
            get {
                object obj = ResourceManager.GetObject("Settings_Slab_General", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Spline {
            get {
                object obj = ResourceManager.GetObject("Settings_Spline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Wall_Basic {
            get {
                object obj = ResourceManager.GetObject("Settings_Wall_Basic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Wall_Composite {
            get {
                object obj = ResourceManager.GetObject("Settings_Wall_Composite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Wall_ContextMenu_Basic {
            get {
                object obj = ResourceManager.GetObject("Settings_Wall_ContextMenu_Basic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Wall_ContextMenu_Composite {
            get {
                object obj = ResourceManager.GetObject("Settings_Wall_ContextMenu_Composite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Wall_ContextMenu_Profile {
            get {
                object obj = ResourceManager.GetObject("Settings_Wall_ContextMenu_Profile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Wall_ContextMenu_Slanted {
            get {
                object obj = ResourceManager.GetObject("Settings_Wall_ContextMenu_Slanted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Wall_ContextMenu_Trapezoid {
            get {
                object obj = ResourceManager.GetObject("Settings_Wall_ContextMenu_Trapezoid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Wall_General {
            get {
                object obj = ResourceManager.GetObject("Settings_Wall_General", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Wall_Profile {
            get {
                object obj = ResourceManager.GetObject("Settings_Wall_Profile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Settings_Window_General {
            get {
                object obj = ResourceManager.GetObject("Settings_Window_General", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ShellParam {
            get {
                object obj = ResourceManager.GetObject("ShellParam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Size_Icon {
            get {
                object obj = ResourceManager.GetObject("Size_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Slab {
            get {
                object obj = ResourceManager.GetObject("Slab", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SlabParam {
            get {
                object obj = ResourceManager.GetObject("SlabParam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Spline {
            get {
                object obj = ResourceManager.GetObject("Spline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SplineParam {
            get {
                object obj = ResourceManager.GetObject("SplineParam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoryPlaneAttribute_Render_List_of_Stories {
            get {
                return ResourceManager.GetString("StoryPlaneAttribute_Render_List_of_Stories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoryPlaneParameter_HtmlHelp_Source_ARCHICAD_Story_Plane_Selector {
            get {
                return ResourceManager.GetString("StoryPlaneParameter_HtmlHelp_Source_ARCHICAD_Story_Plane_Selector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoryPlaneParameter_HtmlHelp_Source_By_using_the_Story_Plane_Selector_you_reference_a_Story_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("StoryPlaneParameter_HtmlHelp_Source_By_using_the_Story_Plane_Selector_you_reference_a" +
                        "_Story_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network" +
                        "_becomes_dependent_on_your_current_ARCHICAD_project_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoryPlaneParameter_HtmlHelp_Source_Story_Plane_Selector_is_a_special_interface_object_that_provides_a_list_of_horizontal_Planes_located_at_the_same_elevation_as_the_Stories_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Stories_in_ARCHICAD_ {
            get {
                return ResourceManager.GetString("StoryPlaneParameter_HtmlHelp_Source_Story_Plane_Selector_is_a_special_interface_objec" +
                        "t_that_provides_a_list_of_horizontal_Planes_located_at_the_same_elevation_as_th" +
                        "e_Stories_available_in_your_current_ARCHICAD_project__The_list_is_updated_whene" +
                        "ver_there_is_a_change_in_the_set_of_available_Stories_in_ARCHICAD_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoryPlaneParameter_StoryPlaneParameter_Represents_the_reference_Plane_of_a_Story_in_your_current_ARCHICAD_project_ {
            get {
                return ResourceManager.GetString("StoryPlaneParameter_StoryPlaneParameter_Represents_the_reference_Plane_of_a_Story_in_y" +
                        "our_current_ARCHICAD_project_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoryPlaneParameter_StoryPlaneParameter_StoryPlane {
            get {
                return ResourceManager.GetString("StoryPlaneParameter_StoryPlaneParameter_StoryPlane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoryPlaneParameterType_ToString_Story {
            get {
                return ResourceManager.GetString("StoryPlaneParameterType_ToString_Story", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoryPlaneParameterType_TypeDescription_Story_Plane {
            get {
                return ResourceManager.GetString("StoryPlaneParameterType_TypeDescription_Story_Plane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string String_CreateLibPartParamDescription_GDL_Parameter___ {
            get {
                return ResourceManager.GetString("String_CreateLibPartParamDescription_GDL_Parameter___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SubtractPolygon {
            get {
                object obj = ResourceManager.GetObject("SubtractPolygon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string SubtractPolygonComponent_HtmlHelp_Source_ {
            get {
                return ResourceManager.GetString("SubtractPolygonComponent_HtmlHelp_Source_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string SubtractPolygonComponent_HtmlHelp_Source_If_you_input_a_Curve_that_falls_outside_of_the_element_in_which_the_hole_is_to_be_cut__then_the_Subtract_Polygon_component_will_result_in_another_copy_of_the_element_to_be_cut__in_unchanged_form__no_hole__ {
            get {
                return ResourceManager.GetString("SubtractPolygonComponent_HtmlHelp_Source_If_you_input_a_Curve_that_falls_outside_of_th" +
                        "e_element_in_which_the_hole_is_to_be_cut__then_the_Subtract_Polygon_component_w" +
                        "ill_result_in_another_copy_of_the_element_to_be_cut__in_unchanged_form__no_hole" +
                        "__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string SubtractPolygonComponent_HtmlHelp_Source_Input_parameter_Curve_defines_the_contour_of_the_hole_as_projected_to_the_horizontal_plane_ {
            get {
                return ResourceManager.GetString("SubtractPolygonComponent_HtmlHelp_Source_Input_parameter_Curve_defines_the_contour_of_" +
                        "the_hole_as_projected_to_the_horizontal_plane_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string SubtractPolygonComponent_HtmlHelp_Source_Input_parameter_Curve_only_accepts_closed_curves_that_lie_in_a_horizontal_plane__XY_plane_or_parallel__ {
            get {
                return ResourceManager.GetString("SubtractPolygonComponent_HtmlHelp_Source_Input_parameter_Curve_only_accepts_closed_cur" +
                        "ves_that_lie_in_a_horizontal_plane__XY_plane_or_parallel__", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
