/*
 * Previews a surface material in a parameter capsule as its color swatch, drawn inside the capsule
 * box shrunk by 3 on each side. Bounds is always empty.
 */
using System.Drawing;
using ArchiCAD.Model.Attributes;

namespace ArchiCAD.ModelVisualization.Attributes
{
    public sealed class MaterialParameterCapsuleVisualizer : GeneralVisualizer<Material>, IParameterCapsuleVisualizer
    {
        public RectangleF Bounds { get { return RectangleF.Empty; } }

        public MaterialParameterCapsuleVisualizer(Material attribute) : base(attribute)
        {
        }

        public void RenderToCapsule(Rectangle capsuleBox, Graphics graphics)
        {
            AttributeDrawer.Draw(DataValue, graphics, RectangleF.Inflate(capsuleBox, -3f, -3f));
        }
    }
}
