/*
 * Shows a set of stories in a parameter capsule as one icon plus text, both chosen by how many
 * stories there are. The constructor computes the text and icon once by enumerating the sequence.
 * Bounds and RenderToCapsule reuse them, so the measured size matches what is drawn.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ArchiCAD.Model.Viewpoints;
using ArchiCAD.Resources;

namespace ArchiCAD.ModelVisualization
{
    public class StoryItemParameterCapsuleVisualizer : GeneralVisualizer<IEnumerable<Story>>, IParameterCapsuleVisualizer
    {
        private string StoryName { get; }

        public RectangleF Bounds
        {
            get
            {
                var bounds = new RectangleF(PointF.Empty, ParameterCapsuleDrawer.MeasureCapsuleContent(StoryName, Images));
                return bounds;
            }
        }

        private List<Image> Images { get; } = new List<Image>();

        public StoryItemParameterCapsuleVisualizer(IEnumerable<Story> storyItems) : base(storyItems)
        {
            StoryName = CreateCapsuleText();
            var iconImage = CreateCapsuleImage();
            if (iconImage != null)
                Images.Add(iconImage);
        }

        public void RenderToCapsule(Rectangle capsuleBox, Graphics graphics)
        {
            // An empty sequence draws nothing, while Bounds still measures the empty text with no
            // icons.
            if (!DataValue.Any())
                return;
            ParameterCapsuleDrawer.DrawImagesAndText(Images, StoryName, graphics, capsuleBox);
        }

        private Image CreateCapsuleImage()
        {
            switch (DataValue.Count())
            {
                case 0: return null;
                case 1: return ImageResources.Input_Param_StoryPlane_One;
                default: return ImageResources.Input_Param_StoryPlane_More;
            }
        }

        private string CreateCapsuleText()
        {
            // Example: one story shows that story's ToString with the single-plane icon; two or
            // more show the fixed text "List of Stories" with the multi-plane icon.
            switch (DataValue.Count())
            {
                case 0: return string.Empty;
                case 1: return DataValue.First().ToString();
                default: return "List of Stories";
            }
        }
    }
}
