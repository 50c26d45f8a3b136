/*
 * Implements IFavoriteVisualizer in the same way as FavoriteVisualizer, but it holds only an
 * element type and no favorite, so it stands for a folder of favorites of that type. Its label is
 * a resource string chosen by the element type. Its icon comes from FavoriteImageGetter, the same
 * lookup that single favorites use, so a folder and the favorites of its type show the same image.
 * Name and Image are both worked out from Type on every read, so setting Type later changes the
 * label and the icon together.
 */
using Eto.Drawing;
using ArchiCAD.Resources;

namespace ArchiCAD.ModelVisualization
{
    public class FavoriteFolderVisualizer : IFavoriteVisualizer
    {
        /// <summary>
        /// Null for element types that FavoriteImageGetter does not list.
        /// </summary>
        public Image Image => FavoriteImageGetter.GetImageForType(Type);

        public string Name
        {
            get
            {
                // Each listed element type maps to its own resource string. These twenty cases are
                // the same as those in FavoriteImageGetter, so a type has a label exactly when it
                // has an icon.
                switch (Type)
                {
                    case Base.AC_Elem_Type.Wall:
                        return Resources.Resources.ACFavoriteSelector_InitializeComponent_Wall_Favorites;
                    case Base.AC_Elem_Type.Column:
                        return Resources.Resources.ACFavoriteSelector_InitializeComponent_Column_Favorites;
                    case Base.AC_Elem_Type.Beam:
                        return Resources.Resources.ACFavoriteSelector_InitializeComponent_Beam_Favorites;
                    case Base.AC_Elem_Type.Window:
                        return Resources.Resources.ACFavoriteSelector_InitializeComponent_Window_Favorites;
                    case Base.AC_Elem_Type.Door:
                        return Resources.Resources.ACFavoriteSelector_InitializeComponent_Door_Favorites;
                    case Base.AC_Elem_Type.Object:
                        return Resources.Resources.ACFavoriteSelector_InitializeComponent_Object_Favorites;
                    case Base.AC_Elem_Type.Slab:
                        return Resources.Resources.ACFavoriteSelector_InitializeComponent_Slab_Favorites;
                    case Base.AC_Elem_Type.Zone:
                        return Resources.Resources.ACFavoriteSelector_InitializeComponent_Zone_Favorites;
                    case Base.AC_Elem_Type.Roof:
                        return Resources.Resources.ACFavoriteSelector_InitializeComponent_Roof_Favorites;
                    case Base.AC_Elem_Type.Mesh:
                        return Resources.Resources.ACFavoriteSelector_InitializeComponent_Mesh_Favorites;
                    // Hatch elements get the resource string named for Fill, which matches the
                    // Fill icon that FavoriteImageGetter gives this type.
                    case Base.AC_Elem_Type.Hatch:
                        return Resources.Resources.ACFavoriteSelector_InitializeComponent_Fill_Favorites;
                    case Base.AC_Elem_Type.Polyline:
                        return Resources.Resources.ACFavoriteSelector_InitializeComponent_PolyLine_Favorites;
                    case Base.AC_Elem_Type.Morph:
                        return Resources.Resources.ACFavoriteSelector_InitializeComponent_Morph_Favorites;
                    case Base.AC_Elem_Type.Spline:
                        return Resources.Resources.ACFavoriteSelector_InitializeComponent_Spline_Favorites;
                    case Base.AC_Elem_Type.CurtainWall:
                        return Resources.Resources.ACFavoriteSelector_InitializeComponent_Curtain_Wall_Favorites;
                    case Base.AC_Elem_Type.CurtainWall_Scheme:
                        return Resources.Resources.ACFavoriteSelector_InitializeComponent_CW_Scheme_Favorites;
                    case Base.AC_Elem_Type.CurtainWall_Frame:
                        return Resources.Resources.ACFavoriteSelector_InitializeComponent_CW_Frame_Favorites;
                    case Base.AC_Elem_Type.CurtainWall_Panel:
                        return Resources.Resources.ACFavoriteSelector_InitializeComponent_CW_Panel_Favorites;
                    case Base.AC_Elem_Type.Shell:
                        return Resources.Resources.ACFavoriteSelector_InitializeComponent_Shell_Favorites;
                    case Base.AC_Elem_Type.Text:
                        return Resources.Resources.ACFavoriteSelector_InitializeComponent_Text_Favorites;
                }

                // Any other element type gets a null label.
                return null;
            }
        }

        /// <summary>
        /// Settable, and read again on every access to Name and Image, because nothing is cached.
        /// </summary>
        public Base.AC_Elem_Type Type { get; set; }

        public FavoriteFolderVisualizer(Base.AC_Elem_Type type)
        {
            Type = type;
        }
    }
}
