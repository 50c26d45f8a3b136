#pragma warning disable 1591

namespace PelbeRen.Resources {
    /// <summary>
    ///   Строго типизированный класс ресурса для поиска локализованных строк и т.д.
    /// </summary>
    internal partial class Resources {
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Favorites_ContextMenu_Window {
            get {
                object obj = ResourceManager.GetObject("Favorites_ContextMenu_Window", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FillParam {
            get {
                object obj = ResourceManager.GetObject("FillParam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string GSMTemplate {
            get {
                return ResourceManager.GetString("GSMTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap HasTexture {
            get {
                object obj = ResourceManager.GetObject("HasTexture", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Composite_Roof {
            get {
                object obj = ResourceManager.GetObject("Input_Composite_Roof", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Composite_Shell {
            get {
                object obj = ResourceManager.GetObject("Input_Composite_Shell", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Composite_Slab {
            get {
                object obj = ResourceManager.GetObject("Input_Composite_Slab", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Layer_Hidden {
            get {
                object obj = ResourceManager.GetObject("Input_Layer_Hidden", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Layer_Locked {
            get {
                object obj = ResourceManager.GetObject("Input_Layer_Locked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Layer_Shaded {
            get {
                object obj = ResourceManager.GetObject("Input_Layer_Shaded", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Layer_UnLocked {
            get {
                object obj = ResourceManager.GetObject("Input_Layer_UnLocked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Layer_Visible {
            get {
                object obj = ResourceManager.GetObject("Input_Layer_Visible", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Layer_Wire {
            get {
                object obj = ResourceManager.GetObject("Input_Layer_Wire", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_BMaterial {
            get {
                object obj = ResourceManager.GetObject("Input_Param_BMaterial", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_BMaterial_Icon {
            get {
                object obj = ResourceManager.GetObject("Input_Param_BMaterial_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_Composite {
            get {
                object obj = ResourceManager.GetObject("Input_Param_Composite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_Composite_Icon {
            get {
                object obj = ResourceManager.GetObject("Input_Param_Composite_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_Favorites {
            get {
                object obj = ResourceManager.GetObject("Input_Param_Favorites", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_Favorites_Icon {
            get {
                object obj = ResourceManager.GetObject("Input_Param_Favorites_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_FillPattern {
            get {
                object obj = ResourceManager.GetObject("Input_Param_FillPattern", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_FillPattern_Icon {
            get {
                object obj = ResourceManager.GetObject("Input_Param_FillPattern_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_Layer {
            get {
                object obj = ResourceManager.GetObject("Input_Param_Layer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_Layer_Icon {
            get {
                object obj = ResourceManager.GetObject("Input_Param_Layer_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_LibPart {
            get {
                object obj = ResourceManager.GetObject("Input_Param_LibPart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_LibPart_Icon {
            get {
                object obj = ResourceManager.GetObject("Input_Param_LibPart_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_LineType {
            get {
                object obj = ResourceManager.GetObject("Input_Param_LineType", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_LineType_Icon {
            get {
                object obj = ResourceManager.GetObject("Input_Param_LineType_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_Pen {
            get {
                object obj = ResourceManager.GetObject("Input_Param_Pen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_Pen_Icon {
            get {
                object obj = ResourceManager.GetObject("Input_Param_Pen_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_Profile {
            get {
                object obj = ResourceManager.GetObject("Input_Param_Profile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_Profile_Icon {
            get {
                object obj = ResourceManager.GetObject("Input_Param_Profile_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_StoryPlane {
            get {
                object obj = ResourceManager.GetObject("Input_Param_StoryPlane", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_StoryPlane_Icon {
            get {
                object obj = ResourceManager.GetObject("Input_Param_StoryPlane_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_StoryPlane_More {
            get {
                object obj = ResourceManager.GetObject("Input_Param_StoryPlane_More", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_StoryPlane_One {
            get {
                object obj = ResourceManager.GetObject("Input_Param_StoryPlane_One", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_Surface {
            get {
                object obj = ResourceManager.GetObject("Input_Param_Surface", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_Surface_Icon {
            get {
                object obj = ResourceManager.GetObject("Input_Param_Surface_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_Viewpoint {
            get {
                object obj = ResourceManager.GetObject("Input_Param_Viewpoint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_Viewpoint_Icon {
            get {
                object obj = ResourceManager.GetObject("Input_Param_Viewpoint_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_Beam {
            get {
                object obj = ResourceManager.GetObject("Input_Param_Beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_Column {
            get {
                object obj = ResourceManager.GetObject("Input_Param_Column", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_Roof {
            get {
                object obj = ResourceManager.GetObject("Input_Param_Roof", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_Shell {
            get {
                object obj = ResourceManager.GetObject("Input_Param_Shell", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_Slab {
            get {
                object obj = ResourceManager.GetObject("Input_Param_Slab", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Param_Wall {
            get {
                object obj = ResourceManager.GetObject("Input_Param_Wall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Profile_Beam {
            get {
                object obj = ResourceManager.GetObject("Input_Profile_Beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Profile_Colu {
            get {
                object obj = ResourceManager.GetObject("Input_Profile_Colu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Profile_Wall {
            get {
                object obj = ResourceManager.GetObject("Input_Profile_Wall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LibPart_Selector_BuiltInLibraries {
            get {
                object obj = ResourceManager.GetObject("LibPart_Selector_BuiltInLibraries", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LibPart_Selector_EmbeddedLibraries {
            get {
                object obj = ResourceManager.GetObject("LibPart_Selector_EmbeddedLibraries", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LibPart_Selector_LinkedLibraries {
            get {
                object obj = ResourceManager.GetObject("LibPart_Selector_LinkedLibraries", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LibPart_Selector_TWServerLibraries {
            get {
                object obj = ResourceManager.GetObject("LibPart_Selector_TWServerLibraries", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LibraryPart {
            get {
                object obj = ResourceManager.GetObject("LibraryPart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string LibraryPart_Selector_BIMcloud_BIMserver_Libraries_Text {
            get {
                return ResourceManager.GetString("LibraryPart_Selector_BIMcloud_BIMserver_Libraries_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string LibraryPart_Selector_Built_In_Libraries {
            get {
                return ResourceManager.GetString("LibraryPart_Selector_Built_In_Libraries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string LibraryPart_Selector_Embedded_Libraries_Text {
            get {
                return ResourceManager.GetString("LibraryPart_Selector_Embedded_Libraries_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string LibraryPart_Selector_Linked_Libraries_Text {
            get {
                return ResourceManager.GetString("LibraryPart_Selector_Linked_Libraries_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Mesh {
            get {
                object obj = ResourceManager.GetObject("Mesh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string MeshComponent_MeshComponent_Create_an_ARCHICAD_Mesh_defined_by_a_set_of_points_ {
            get {
                return ResourceManager.GetString("MeshComponent_MeshComponent_Create_an_ARCHICAD_Mesh_defined_by_a_set_of_points_" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string MeshComponent_RegisterInputParams_Mesh_Settings {
            get {
                return ResourceManager.GetString("MeshComponent_RegisterInputParams_Mesh_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string MeshComponent_RegisterInputParams_S {
            get {
                return ResourceManager.GetString("MeshComponent_RegisterInputParams_S", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string MeshComponent_RegisterInputParams_Set_of_points_defining_the_surface_of_the_ARCHICAD_Mesh_ {
            get {
                return ResourceManager.GetString("MeshComponent_RegisterInputParams_Set_of_points_defining_the_surface_of_the_ARCHICA" +
                        "D_Mesh_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string MeshComponent_RegisterInputParams_Settings_of_ARCHICAD_Mesh_ {
            get {
                return ResourceManager.GetString("MeshComponent_RegisterInputParams_Settings_of_ARCHICAD_Mesh_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string MeshComponent_RegisterInputParams_Boundary {
            get {
                return ResourceManager.GetString("MeshComponent_RegisterInputParams_Boundary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string MeshComponent_RegisterInputParams_B {
            get {
                return ResourceManager.GetString("MeshComponent_RegisterInputParams_B", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string MeshComponent_RegisterInputParams_Boundary_Description {
            get {
                return ResourceManager.GetString("MeshComponent_RegisterInputParams_Boundary_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string MeshComponent_RegisterInputParams_Points {
            get {
                return ResourceManager.GetString("MeshComponent_RegisterInputParams_Points", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string MeshComponent_SolveInstance_Points_or_Boundary_failed_to_collect_data {
            get {
                return ResourceManager.GetString("MeshComponent_SolveInstance_Points_or_Boundary_failed_to_collect_data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string MeshComponent_RegisterOutputParams_M {
            get {
                return ResourceManager.GetString("MeshComponent_RegisterOutputParams_M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string MeshComponent_RegisterOutputParams_Resulting_ARCHICAD_Mesh {
            get {
                return ResourceManager.GetString("MeshComponent_RegisterOutputParams_Resulting_ARCHICAD_Mesh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string MeshComponent_SolveInstance_Invalid_Points_value__The_collection_must_contain_3_or_more_3D_point_coordinates_ {
            get {
                return ResourceManager.GetString("MeshComponent_SolveInstance_Invalid_Points_value__The_collection_must_contain_3_or_m" +
                        "ore_3D_point_coordinates_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MeshParam {
            get {
                object obj = ResourceManager.GetObject("MeshParam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Morph {
            get {
                object obj = ResourceManager.GetObject("Morph", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MorphParam {
            get {
                object obj = ResourceManager.GetObject("MorphParam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MorphSettings {
            get {
                object obj = ResourceManager.GetObject("MorphSettings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string No_Connection_Error {
            get {
                return ResourceManager.GetString("No_Connection_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NoCore {
            get {
                object obj = ResourceManager.GetObject("NoCore", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NotConnected {
            get {
                object obj = ResourceManager.GetObject("NotConnected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap par_ang {
            get {
                object obj = ResourceManager.GetObject("par_ang", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap par_ang_disabled {
            get {
                object obj = ResourceManager.GetObject("par_ang_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap par_bool {
            get {
                object obj = ResourceManager.GetObject("par_bool", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap par_bool_disabled {
            get {
                object obj = ResourceManager.GetObject("par_bool_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap par_fill {
            get {
                object obj = ResourceManager.GetObject("par_fill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap par_fill_disabled {
            get {
                object obj = ResourceManager.GetObject("par_fill_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap par_int {
            get {
                object obj = ResourceManager.GetObject("par_int", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap par_int_disabled {
            get {
                object obj = ResourceManager.GetObject("par_int_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap par_len {
            get {
                object obj = ResourceManager.GetObject("par_len", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap par_len_disabled {
            get {
                object obj = ResourceManager.GetObject("par_len_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap par_line {
            get {
                object obj = ResourceManager.GetObject("par_line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap par_line_disabled {
            get {
                object obj = ResourceManager.GetObject("par_line_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap par_mat {
            get {
                object obj = ResourceManager.GetObject("par_mat", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap par_mat_disabled {
            get {
                object obj = ResourceManager.GetObject("par_mat_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap par_pen {
            get {
                object obj = ResourceManager.GetObject("par_pen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap par_pen_disabled {
            get {
                object obj = ResourceManager.GetObject("par_pen_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap par_real {
            get {
                object obj = ResourceManager.GetObject("par_real", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap par_real_disabled {
            get {
                object obj = ResourceManager.GetObject("par_real_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap par_text {
            get {
                object obj = ResourceManager.GetObject("par_text", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap par_text_disabled {
            get {
                object obj = ResourceManager.GetObject("par_text_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_2DViewpoint {
            get {
                object obj = ResourceManager.GetObject("Param_2DViewpoint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_BuildingMat {
            get {
                object obj = ResourceManager.GetObject("Param_BuildingMat", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Composite {
            get {
                object obj = ResourceManager.GetObject("Param_Composite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_FillPattern {
            get {
                object obj = ResourceManager.GetObject("Param_FillPattern", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_LineType {
            get {
                object obj = ResourceManager.GetObject("Param_LineType", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Pen {
            get {
                object obj = ResourceManager.GetObject("Param_Pen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Profile4 {
            get {
                object obj = ResourceManager.GetObject("Param_Profile4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Surface {
            get {
                object obj = ResourceManager.GetObject("Param_Surface", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Settings_Beam {
            get {
                object obj = ResourceManager.GetObject("Param_Settings_Beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Settings_Column {
            get {
                object obj = ResourceManager.GetObject("Param_Settings_Column", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Settings_CW {
            get {
                object obj = ResourceManager.GetObject("Param_Settings_CW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Settings_Door {
            get {
                object obj = ResourceManager.GetObject("Param_Settings_Door", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Settings_Fill {
            get {
                object obj = ResourceManager.GetObject("Param_Settings_Fill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Settings_Mesh {
            get {
                object obj = ResourceManager.GetObject("Param_Settings_Mesh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Settings_Morph {
            get {
                object obj = ResourceManager.GetObject("Param_Settings_Morph", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Settings_Object {
            get {
                object obj = ResourceManager.GetObject("Param_Settings_Object", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Settings_Polyline {
            get {
                object obj = ResourceManager.GetObject("Param_Settings_Polyline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Settings_Property {
            get {
                object obj = ResourceManager.GetObject("Param_Settings_Property", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Settings_Roof {
            get {
                object obj = ResourceManager.GetObject("Param_Settings_Roof", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Settings_Shell {
            get {
                object obj = ResourceManager.GetObject("Param_Settings_Shell", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Settings_Slab {
            get {
                object obj = ResourceManager.GetObject("Param_Settings_Slab", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Settings_Spline {
            get {
                object obj = ResourceManager.GetObject("Param_Settings_Spline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Settings_Wall {
            get {
                object obj = ResourceManager.GetObject("Param_Settings_Wall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Settings_Window {
            get {
                object obj = ResourceManager.GetObject("Param_Settings_Window", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Settings_CWFrame {
            get {
                object obj = ResourceManager.GetObject("Param_Settings_CWFrame", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Settings_CWPanel {
            get {
                object obj = ResourceManager.GetObject("Param_Settings_CWPanel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Param_Settings_CWScheme {
            get {
                object obj = ResourceManager.GetObject("Param_Settings_CWScheme", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PlaneRoof {
            get {
                object obj = ResourceManager.GetObject("PlaneRoof", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PlaneRoofParam {
            get {
                object obj = ResourceManager.GetObject("PlaneRoofParam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PointParameter_HtmlHelp_Source_ {
            get {
                return ResourceManager.GetString("PointParameter_HtmlHelp_Source_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PointParameter_HtmlHelp_Source_ARCHICAD_Point_parameter {
            get {
                return ResourceManager.GetString("PointParameter_HtmlHelp_Source_ARCHICAD_Point_parameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PointParameter_HtmlHelp_Source_ARCHICAD_Point_parameter_stores_3D_coordinate_data__It_is_compatible_with_data_stored_in_Grasshopper_s_Point_parameter_type__This_means_you_can_feed_ARCHICAD_Point_data_into_components_that_accept_Grasshopper_Point_geometry_ {
            get {
                return ResourceManager.GetString("PointParameter_HtmlHelp_Source_ARCHICAD_Point_parameter_stores_3D_coordinate_data__" +
                        "It_is_compatible_with_data_stored_in_Grasshopper_s_Point_parameter_type__This_m" +
                        "eans_you_can_feed_ARCHICAD_Point_data_into_components_that_accept_Grasshopper_Po" +
                        "int_geometry_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PointParameter_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_ {
            get {
                return ResourceManager.GetString("PointParameter_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_wi" +
                        "ll_contain_an_error_message_for_each_failed_conversion_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PointParameter_HtmlHelp_Source_Represents_a_collection_of_three_dimensional_ARCHICAD_point_coordinates_ {
            get {
                return ResourceManager.GetString("PointParameter_HtmlHelp_Source_Represents_a_collection_of_three_dimensional_ARCHICAD" +
                        "_point_coordinates_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PointParameter_HtmlHelp_Source_When_referencing_a_point_of_a_2D_Viewpoint_of_ARCHICAD__Floor_plan__Section__Eelvation__Interior_Elevation__Detail__etc______you_only_define_the_X_and_Y_coordinates__The_Z_coordinate_will_be_zero__so_the_resulting_point_will_be_in_the_xy_plane_in_Grasshopper_ {
            get {
                return ResourceManager.GetString("PointParameter_HtmlHelp_Source_When_referencing_a_point_of_a_2D_Viewpoint_of_ARCHIC" +
                        "AD__Floor_plan__Section__Eelvation__Interior_Elevation__Detail__etc______you_on" +
                        "ly_define_the_X_and_Y_coordinates__The_Z_coordinate_will_be_zero__so_the_resulti" +
                        "ng_point_will_be_in_the_xy_plane_in_Grasshopper_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PointParameter_Menu_CustomMultiValueItem_Set_Multiple_Points_in_ARCHICAD {
            get {
                return ResourceManager.GetString("PointParameter_Menu_CustomMultiValueItem_Set_Multiple_Points_in_ARCHICAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PointParameter_Menu_CustomSingleValueItem_Set_one_Point_in_ARCHICAD {
            get {
                return ResourceManager.GetString("PointParameter_Menu_CustomSingleValueItem_Set_one_Point_in_ARCHICAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PointParameter_PointParameter_Contains_a_collection_of_three_dimensional_ARCHICAD_point_coordinates_ {
            get {
                return ResourceManager.GetString("PointParameter_PointParameter_Contains_a_collection_of_three_dimensional_ARCHICAD_po" +
                        "int_coordinates_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PointParameter_PointParameter_Pt {
            get {
                return ResourceManager.GetString("PointParameter_PointParameter_Pt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PointParamType_ToString_Point {
            get {
                return ResourceManager.GetString("PointParamType_ToString_Point", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
