/*
 * Previews a fill pattern in a parameter capsule, drawn in black inside the capsule box shrunk by
 * 3 on each side. Bounds is always empty rather than measured.
 */
using System.Drawing;
using ArchiCAD.Model.Attributes;

namespace ArchiCAD.ModelVisualization.Attributes
{
    public sealed class FillPatternParameterCapsuleVisualizer : GeneralVisualizer<FillPattern>, IParameterCapsuleVisualizer
    {
        public RectangleF Bounds { get { return RectangleF.Empty; } }

        public FillPatternParameterCapsuleVisualizer(FillPattern attribute) : base(attribute)
        {
        }

        public void RenderToCapsule(Rectangle capsuleBox, Graphics graphics)
        {
            AttributeDrawer.Draw(DataValue, graphics, RectangleF.Inflate(capsuleBox, -3f, -3f), System.Drawing.Color.Black);
        }
    }
}
