/*
 * Previews a building material in a parameter capsule using the GDI+ building-material preview and
 * the pens given at construction. Bounds is always empty.
 */
using System.Drawing;
using ArchiCAD.Environment;
using ArchiCAD.Model.Attributes;

namespace ArchiCAD.ModelVisualization.Attributes
{
    public sealed class BuildingMaterialParameterCapsuleVisualizer : GeneralVisualizer<BuildingMaterial>, IParameterCapsuleVisualizer
    {
        private PenCollection DrawingPens { get; }

        public RectangleF Bounds { get { return RectangleF.Empty; } }

        public BuildingMaterialParameterCapsuleVisualizer(BuildingMaterial attribute, PenCollection activeDrawingPens) : base(attribute)
        {
            DrawingPens = activeDrawingPens;
        }
        public void RenderToCapsule(Rectangle capsuleBox, Graphics graphics)
        {
            // Shrinks the box by 3 on each side: 40×20 at (0,0) becomes 34×14 at (3,3).
            AttributeDrawer.Draw(DataValue, graphics, RectangleF.Inflate(capsuleBox, -3f, -3f), DrawingPens);
        }
    }
}
