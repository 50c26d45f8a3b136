/*
 * Draws a hotlink module as a text-only capsule showing its name. ParameterCapsuleDrawer sizes it
 * as text width plus 8 and draws the name centred, with a 3-pixel margin on each side.
 */
using System.Drawing;

namespace ArchiCAD.ModelVisualization
{
    public class HotlinkModuleParameterCapsuleVisualizer : GeneralVisualizer<Model.Elements.HotlinkModule>, IParameterCapsuleVisualizer
    {
        public RectangleF Bounds => new RectangleF(PointF.Empty, ParameterCapsuleDrawer.MeasureCapsuleContent(DataValue.Name));

        public HotlinkModuleParameterCapsuleVisualizer(Model.Elements.HotlinkModule hotlinkModule) : base(hotlinkModule)
        {
        }

        public void RenderToCapsule(Rectangle capsuleBox, Graphics graphics)
        {
            ParameterCapsuleDrawer.DrawText(DataValue.Name, graphics, capsuleBox);
        }
    }
}
