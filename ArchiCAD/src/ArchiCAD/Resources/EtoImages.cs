/*
 * Serves the add-on's UI icons as Eto bitmaps read from PNG files embedded under
 * ArchiCAD.Resources.Images, grouped into nested static classes by where they are used. Each
 * property getter passes a fixed file stem to GetImage. GetImage builds the resource name, loads
 * the bitmap and, when AC_Utility.IsDarkMode is set, runs it through ConvertToDarkMode before
 * returning it. Nothing is cached: every property read loads a fresh Bitmap and repeats any
 * dark-mode conversion. Callers therefore get an independent instance each time, and the theme is
 * checked when the property is read.
 */
using Eto.Drawing;
using System.Linq;

namespace ArchiCAD.Resources
{
    /// <summary>
    /// A static holder with no fields; all state lives in the embedded resources and in the
    /// dark-mode flag read on every load.
    /// </summary>
    public static class EtoImages
    {
        /// <summary>
        /// Takes a file stem with no folder or extension, such as Folder_18x18, and returns a newly
        /// loaded bitmap, converted for dark mode when the flag is set.
        /// </summary>
        private static Bitmap GetImage(string name)
        {
            // The full manifest resource name is built here: the stem Warning becomes
            // ArchiCAD.Resources.Images.Warning.png, so the PNG must be embedded under that folder
            // path and the stem must match its file name exactly.
            Bitmap bitmap = Bitmap.FromResource($"ArchiCAD.Resources.Images.{name}.png", (System.Reflection.Assembly)null);

            // The dark-mode flag is checked on each call, so a property read after the theme
            // changes gets the new look without any reset.
            return AC_Utility.IsDarkMode ? ConvertToDarkMode(bitmap) : bitmap;
        }

        /// <summary>
        /// Changes the given bitmap in place and returns that same instance rather than a copy;
        /// GetImage passes a bitmap it has just loaded, so no earlier image is altered.
        /// </summary>
        private static Bitmap ConvertToDarkMode(Bitmap bitmap)
        {
            // Per-pixel rule: only near-gray pixels are inverted, so black or dark-gray glyphs
            // turn light on a dark background while colored accents keep their hue.
            System.Func<Color, Color> ColorConverter = (c) =>
            {
                // Integer mean of the three channel bytes; the sum is at most 765, so it cannot
                // overflow, and the division truncates.
                int average = (c.Rb + c.Bb + c.Gb) / 3;

                // A pixel counts as gray when every channel is within 24 of the mean. Example:
                // (200, 210, 205) has mean 205 and gaps 5, 5 and 0, so it becomes (55, 45, 50);
                // (200, 50, 50) has mean 100 and a red gap of 100, so it is returned unchanged.
                // Alpha is carried over, so transparent edges stay transparent.
                return System.Math.Abs(average - c.Rb) < 25 && System.Math.Abs(average - c.Bb) < 25 && System.Math.Abs(average - c.Gb) < 25
                    ? Color.FromArgb(255 - c.Rb, 255 - c.Gb, 255 - c.Bb, c.Ab)
                    : c;
            };

            // Lock gives direct pixel access; the pixel writes happen while the lock is held, and
            // the lock is released when the using block ends.
            using (var data = bitmap.Lock())
            {
                // The Select is lazy, so the pixels are read, converted and written back inside
                // SetPixels while the lock is still held.
                data.SetPixels(data.GetPixels().Select((c) => ColorConverter(c)));
            }

            return bitmap;
        }

        /// <summary>
        /// Folder icons, all 18x18 by their file names; Empty and General use plain folder images,
        /// while the rest use a category-specific folder image.
        /// </summary>
        public static class Folders
        {
            public static Bitmap Empty
            {
                get => GetImage("Folder_Empty_18x18");
            }

            public static Bitmap General
            {
                get => GetImage("Folder_18x18");
            }

            public static Bitmap BuildingMaterial
            {
                get => GetImage("Folder_BuildingMaterials_18x18");
            }

            public static Bitmap Composite
            {
                get => GetImage("Folder_Composites_18x18");
            }

            public static Bitmap FillPattern
            {
                get => GetImage("Folder_Fills_18x18");
            }

            public static Bitmap Layer
            {
                get => GetImage("Folder_Layers_18x18");
            }

            public static Bitmap LineType
            {
                get => GetImage("Folder_Lines_18x18");
            }

            public static Bitmap Profile
            {
                get => GetImage("Folder_Profiles_18x18");
            }

            public static Bitmap Material
            {
                get => GetImage("Folder_Surfaces_18x18");
            }

            public static Bitmap ZoneCategory
            {
                get => GetImage("Folder_ZoneCategories_18x18");
            }
        }

        /// <summary>
        /// Small images for tooltip and information rows; most stems match the property name, but
        /// the Information_Layer_ group reads Input_Layer_ files.
        /// </summary>
        public static class Tooltips
        {
            public static Bitmap BuildingMaterial
            {
                get => GetImage("BuildingMaterial");
            }

            public static Bitmap Composite
            {
                get => GetImage("Composite");
            }

            public static Bitmap Layer
            {
                get => GetImage("Layer");
            }

            public static Bitmap LineType
            {
                get => GetImage("LineType");
            }

            public static Bitmap Material
            {
                get => GetImage("Material");
            }

            public static Bitmap Fill
            {
                get => GetImage("Fill");
            }

            public static Bitmap ZoneCategory
            {
                get => GetImage("ZoneCategory");
            }

            public static Bitmap Profile
            {
                get => GetImage("Profile");
            }

            public static Bitmap Information_Surface
            {
                get => GetImage("Information_Surface");
            }

            public static Bitmap Information_Fill
            {
                get => GetImage("Information_Fill");
            }

            public static Bitmap Information_WallCompatible
            {
                get => GetImage("Information_WallCompatible");
            }

            public static Bitmap Information_WallIncompatible
            {
                get => GetImage("Information_WallIncompatible");
            }

            public static Bitmap Information_ColumnCompatible
            {
                get => GetImage("Information_ColumnCompatible");
            }

            public static Bitmap Information_ColumnIncompatible
            {
                get => GetImage("Information_ColumnIncompatible");
            }

            public static Bitmap Information_BeamCompatible
            {
                get => GetImage("Information_BeamCompatible");
            }

            public static Bitmap Information_BeamIncompatible
            {
                get => GetImage("Information_BeamIncompatible");
            }

            public static Bitmap Information_RoofCompatible
            {
                get => GetImage("Information_RoofCompatible");
            }

            public static Bitmap Information_RoofIncompatible
            {
                get => GetImage("Information_RoofIncompatible");
            }

            public static Bitmap Information_ShellCompatible
            {
                get => GetImage("Information_ShellCompatible");
            }

            public static Bitmap Information_ShellIncompatible
            {
                get => GetImage("Information_ShellIncompatible");
            }

            public static Bitmap Information_SlabCompatible
            {
                get => GetImage("Information_SlabCompatible");
            }

            public static Bitmap Information_SlabIncompatible
            {
                get => GetImage("Information_SlabIncompatible");
            }

            public static Bitmap Information_HasCore
            {
                get => GetImage("Information_HasCore");
            }

            public static Bitmap Information_NoCore
            {
                get => GetImage("Information_NoCore");
            }

            public static Bitmap Information_Width
            {
                get => GetImage("Information_Width");
            }

            public static Bitmap Information_Texture
            {
                get => GetImage("Information_Texture");
            }

            public static Bitmap Information_IntersectionPriority
            {
                get => GetImage("Information_IntersectionPriority");
            }

            public static Bitmap Information_ScaleType
            {
                get => GetImage("Information_ScaleType");
            }

            public static Bitmap Information_Layer_Hidden
            {
                get => GetImage("Input_Layer_Hidden");
            }

            public static Bitmap Information_Layer_Visible
            {
                get => GetImage("Input_Layer_Visible");
            }

            public static Bitmap Information_Layer_Locked
            {
                get => GetImage("Input_Layer_Locked");
            }

            /// <summary>
            /// The resource stem here is Input_Layer_UnLocked with a capital L, unlike the property
            /// name; a renamed PNG must keep its file name and this stem identical, or the lookup
            /// name no longer matches.
            /// </summary>
            public static Bitmap Information_Layer_Unlocked
            {
                get => GetImage("Input_Layer_UnLocked");
            }

            /// <summary>
            /// Wired reads the Input_Layer_Wire file, so the stem differs from the property name
            /// here as well.
            /// </summary>
            public static Bitmap Information_Layer_Wired
            {
                get => GetImage("Input_Layer_Wire");
            }

            public static Bitmap Information_Layer_Shaded
            {
                get => GetImage("Input_Layer_Shaded");
            }

            /// <summary>
            /// OKGreen reads OKGreenIcon, while OKGreenAnchor uses its own name as the stem.
            /// </summary>
            public static Bitmap OKGreen
            {
                get => GetImage("OKGreenIcon");
            }

            public static Bitmap OKGreenAnchor
            {
                get => GetImage("OKGreenAnchor");
            }

            public static Bitmap Warning
            {
                get => GetImage("Warning");
            }
        }

        /// <summary>
        /// Icons for element-type buttons and the search-cancel button; every stem ends in Icon
        /// except CancelSearch.
        /// </summary>
        public static class ButtonIcons
        {
            public static Bitmap Wall
            {
                get => GetImage("WallIcon");
            }

            public static Bitmap Column
            {
                get => GetImage("ColumnIcon");
            }

            public static Bitmap Beam
            {
                get => GetImage("BeamIcon");
            }

            public static Bitmap Slab
            {
                get => GetImage("SlabIcon");
            }

            public static Bitmap Shell
            {
                get => GetImage("ShellIcon");
            }

            public static Bitmap Roof
            {
                get => GetImage("RoofIcon");
            }
            public static Bitmap CancelSearch
            {
                get => GetImage("CancelSearch");
            }
        }

        /// <summary>
        /// Favorites icons, each read from a Favorites_ file whose suffix equals the property name,
        /// so adding one means embedding Favorites_&lt;Name&gt;.png and writing a matching getter.
        /// </summary>
        public static class Favorites
        {
            public static Bitmap Wall
            {
                get => GetImage("Favorites_Wall");
            }

            public static Bitmap Column
            {
                get => GetImage("Favorites_Column");
            }

            public static Bitmap Beam
            {
                get => GetImage("Favorites_Beam");
            }

            public static Bitmap Slab
            {
                get => GetImage("Favorites_Slab");
            }

            public static Bitmap Morph
            {
                get => GetImage("Favorites_Morph");
            }

            public static Bitmap Roof
            {
                get => GetImage("Favorites_Roof");
            }

            public static Bitmap Mesh
            {
                get => GetImage("Favorites_Mesh");
            }

            public static Bitmap CurtainWall
            {
                get => GetImage("Favorites_CurtainWall");
            }

            public static Bitmap Polyline
            {
                get => GetImage("Favorites_Polyline");
            }

            public static Bitmap Shell
            {
                get => GetImage("Favorites_Shell");
            }

            public static Bitmap Window
            {
                get => GetImage("Favorites_Window");
            }

            public static Bitmap Door
            {
                get => GetImage("Favorites_Door");
            }

            public static Bitmap Object
            {
                get => GetImage("Favorites_Object");
            }

            public static Bitmap Fill
            {
                get => GetImage("Favorites_Fill");
            }

            public static Bitmap CWFrame
            {
                get => GetImage("Favorites_CWFrame");
            }

            public static Bitmap CWPanel
            {
                get => GetImage("Favorites_CWPanel");
            }

            public static Bitmap CWScheme
            {
                get => GetImage("Favorites_CWScheme");
            }

            public static Bitmap Spline
            {
                get => GetImage("Favorites_Spline");
            }

            public static Bitmap Zone
            {
                get => GetImage("Favorites_Zone");
            }

            public static Bitmap Text
            {
                get => GetImage("Favorites_Text");
            }
        }
    }
}
