/*
 * Shows a composite in a parameter capsule as its name preceded by one icon for each of IsWall,
 * IsSlab, IsRoof and IsShell that is true, in that order. The icon list is built once in the
 * constructor. Bounds and RenderToCapsule use the same list and name, so the measured size matches
 * what is drawn.
 */
using System.Collections.Generic;
using System.Drawing;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Resources;

namespace ArchiCAD.ModelVisualization.Attributes
{
    public sealed class CompositeParameterCapsuleVisualizer : GeneralVisualizer<Composite>, IParameterCapsuleVisualizer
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

        public CompositeParameterCapsuleVisualizer(Composite attribute) : base(attribute)
        {
            if (DataValue.IsWall)
                Images.Add(ImageResources.Input_Param_Wall);
            if (DataValue.IsSlab)
                Images.Add(ImageResources.Input_Param_Slab);
            if (DataValue.IsRoof)
                Images.Add(ImageResources.Input_Param_Roof);
            if (DataValue.IsShell)
                Images.Add(ImageResources.Input_Param_Shell);
        }
        public void RenderToCapsule(Rectangle capsuleBox, Graphics graphics)
        {
            ParameterCapsuleDrawer.DrawImagesAndText(Images, DataValue.Name, graphics, capsuleBox);
        }
    }
}
