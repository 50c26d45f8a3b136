/*
 * Shows a viewpoint in a parameter capsule as text only. The viewpoint's ToString is used both to
 * measure Bounds and to draw, so the two stay consistent. The text is recomputed on each call.
 */
using System.Drawing;
using ArchiCAD.Model.Viewpoints;

namespace ArchiCAD.ModelVisualization
{
    public class ViewpointParameterCapsuleVisualizer : GeneralVisualizer<GeneralViewpoint>, IParameterCapsuleVisualizer
    {
        public RectangleF Bounds
        {
            get
            {
                var bounds = new RectangleF(PointF.Empty, ParameterCapsuleDrawer.MeasureCapsuleContent(DataValue.ToString()));
                return bounds;
            }
        }

        public ViewpointParameterCapsuleVisualizer(GeneralViewpoint viewpoint) : base(viewpoint)
        {
        }

        public void RenderToCapsule(Rectangle capsuleBox, Graphics graphics)
        {
            ParameterCapsuleDrawer.DrawText(DataValue.ToString(), graphics, capsuleBox);
        }
    }
}
