/*
 * Draws a pen as a swatch that fills its capsule box, less 3 pixels on every side. Bounds is
 * always empty, so this visualizer reports no size of its own.
 */
using System.Drawing;

namespace ArchiCAD.ModelVisualization
{
    public class PenParameterCapsuleVisualizer : GeneralVisualizer<Model.Pen>, IParameterCapsuleVisualizer
    {
        public RectangleF Bounds => RectangleF.Empty;

        public PenParameterCapsuleVisualizer(Model.Pen pen) : base(pen)
        {
        }

        public void RenderToCapsule(Rectangle capsuleBox, Graphics graphics)
        {
            PenImageProvider.DrawPenImage(DataValue, graphics, RectangleF.Inflate(capsuleBox, -3, -3));
        }
    }
}
