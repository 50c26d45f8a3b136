/*
 * Maps an element type to its Eto favorites icon. FavoriteFolderVisualizer and FavoriteVisualizer
 * both use this one lookup, so a folder and the favorites of that type show the same image. The
 * System.Drawing capsule icons come from a separate table in FavoriteParameterCapsuleVisualizer.
 */
using Eto.Drawing;
using ArchiCAD.Resources;

namespace ArchiCAD.ModelVisualization
{
    public static class FavoriteImageGetter
    {
        public static Image GetImageForType(Base.AC_Elem_Type type)
        {
            // Each case returns a property of EtoImages.Favorites, read on every call; this class
            // keeps no copy.
            switch (type)
            {
                case Base.AC_Elem_Type.Wall:
                    return EtoImages.Favorites.Wall;
                case Base.AC_Elem_Type.Column:
                    return EtoImages.Favorites.Column;
                case Base.AC_Elem_Type.Beam:
                    return EtoImages.Favorites.Beam;
                case Base.AC_Elem_Type.Window:
                    return EtoImages.Favorites.Window;
                case Base.AC_Elem_Type.Door:
                    return EtoImages.Favorites.Door;
                case Base.AC_Elem_Type.Object:
                    return EtoImages.Favorites.Object;
                case Base.AC_Elem_Type.Slab:
                    return EtoImages.Favorites.Slab;
                case Base.AC_Elem_Type.Zone:
                    return EtoImages.Favorites.Zone;
                case Base.AC_Elem_Type.Roof:
                    return EtoImages.Favorites.Roof;
                case Base.AC_Elem_Type.Mesh:
                    return EtoImages.Favorites.Mesh;
                // Hatch maps to the Fill image.
                case Base.AC_Elem_Type.Hatch:
                    return EtoImages.Favorites.Fill;
                case Base.AC_Elem_Type.Polyline:
                    return EtoImages.Favorites.Polyline;
                case Base.AC_Elem_Type.Morph:
                    return EtoImages.Favorites.Morph;
                case Base.AC_Elem_Type.Spline:
                    return EtoImages.Favorites.Spline;
                case Base.AC_Elem_Type.CurtainWall:
                    return EtoImages.Favorites.CurtainWall;
                case Base.AC_Elem_Type.CurtainWall_Scheme:
                    return EtoImages.Favorites.CWScheme;
                case Base.AC_Elem_Type.CurtainWall_Frame:
                    return EtoImages.Favorites.CWFrame;
                case Base.AC_Elem_Type.CurtainWall_Panel:
                    return EtoImages.Favorites.CWPanel;
                case Base.AC_Elem_Type.Shell:
                    return EtoImages.Favorites.Shell;
                case Base.AC_Elem_Type.Text:
                    return EtoImages.Favorites.Text;
            }

            // Types without a case get null, and the Image properties of both visualizers pass
            // that null on, so their callers must handle a missing icon.
            return null;
        }
    }
}
