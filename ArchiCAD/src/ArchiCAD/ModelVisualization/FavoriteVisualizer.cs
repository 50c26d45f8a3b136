/*
 * Adapts a favorite to IFavoriteVisualizer. Its name and element type pass through unchanged, and
 * its Eto icon comes from FavoriteImageGetter, which gives null for unlisted types.
 */
using Eto.Drawing;
using EtoImages = ArchiCAD.Resources.EtoImages;

namespace ArchiCAD.ModelVisualization
{
    public class FavoriteVisualizer : GeneralVisualizer<Model.Common.Favorite>, IFavoriteVisualizer
    {
        public Image Image => FavoriteImageGetter.GetImageForType(DataValue.Type);

        public string Name => DataValue.Name;

        public Base.AC_Elem_Type Type => DataValue.Type;

        public FavoriteVisualizer(Model.Common.Favorite favorite) : base(favorite)
        {
        }
    }
}
