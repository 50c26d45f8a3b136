/*
 * Draws a font as a text-only capsule that shows the font's name, measured and drawn through
 * ParameterCapsuleDrawer.
 */
using System.Drawing;

namespace ArchiCAD.ModelVisualization
{
    public class FontParameterCapsuleVisualizer : GeneralVisualizer<Base.AC_Font>, IParameterCapsuleVisualizer
    {
        /// <summary>
        /// With no image, the width is the text width plus 8, so 50 becomes 58. The location is the
        /// origin.
        /// </summary>
        public RectangleF Bounds => new RectangleF(PointF.Empty, ParameterCapsuleDrawer.MeasureCapsuleContent(DataValue.Name));

        public FontParameterCapsuleVisualizer(Base.AC_Font font) : base(font)
        {
        }

        public void RenderToCapsule(Rectangle capsuleBox, Graphics graphics)
        {
            ParameterCapsuleDrawer.DrawText(DataValue.Name, graphics, capsuleBox);
        }
    }
}
