/*
 * Shows a layer in a parameter capsule as its name after exactly two icons: visibility first, then
 * lock state. The icons reflect IsHidden and IsLocked as they were at construction. The name is
 * read again on each measure and draw, and both use the same icon list, so size and drawing agree.
 */
using System.Collections.Generic;
using System.Drawing;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Resources;

namespace ArchiCAD.ModelVisualization.Attributes
{
    public sealed class LayerParameterCapsuleVisualizer : GeneralVisualizer<Layer>, IParameterCapsuleVisualizer
    {
        public RectangleF Bounds
        {
            get
            {
                var bounds = new RectangleF(PointF.Empty, ParameterCapsuleDrawer.MeasureCapsuleContent(DataValue.Name, Images));
                return bounds;
            }
        }

        private List<Image> Images { get; } = new List<Image>();

        public LayerParameterCapsuleVisualizer(Layer attribute) : base(attribute)
        {
            Images.Add(DataValue.IsHidden ? ImageResources.Input_Layer_Hidden : ImageResources.Input_Layer_Visible);
            Images.Add(DataValue.IsLocked ? ImageResources.Input_Layer_Locked : ImageResources.Input_Layer_UnLocked);
        }
        public void RenderToCapsule(Rectangle capsuleBox, Graphics graphics)
        {
            ParameterCapsuleDrawer.DrawImagesAndText(Images, DataValue.Name, graphics, capsuleBox);
        }
    }
}
