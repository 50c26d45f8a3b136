/*
 * Exposes a font's name for a selector. CreatePenImage returns null for any size, so fonts get no
 * image.
 */
using System.Drawing;

namespace ArchiCAD.ModelVisualization
{
    public class FontSelectorVisualizer : GeneralVisualizer<Base.AC_Font>
    {
        public string Name => DataValue.Name;

        public FontSelectorVisualizer(Base.AC_Font font) : base(font)
        {
        }

        public Image CreatePenImage(int width, int height)
        {
            return null;
        }
    }
}
