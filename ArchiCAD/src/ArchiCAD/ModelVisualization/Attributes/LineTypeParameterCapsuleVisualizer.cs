/*
 * Shows a line type in a parameter capsule by its name alone, with no icons. Bounds measures the
 * name with the text-only overload, matching the DrawText call used to render it.
 */
using System.Drawing;
using ArchiCAD.Model.Attributes;

namespace ArchiCAD.ModelVisualization.Attributes
{
    public sealed class LineTypeParameterCapsuleVisualizer : GeneralVisualizer<LineType>, IParameterCapsuleVisualizer
    {
        public RectangleF Bounds
        {
            get
            {
                var bounds = new RectangleF(PointF.Empty, ParameterCapsuleDrawer.MeasureCapsuleContent(DataValue.Name));
                return bounds;
            }
        }

        public LineTypeParameterCapsuleVisualizer(LineType attribute) : base(attribute)
        {
        }

        public void RenderToCapsule(Rectangle capsuleBox, Graphics graphics)
        {
            ParameterCapsuleDrawer.DrawText(DataValue.Name, graphics, capsuleBox);
        }
    }
}
