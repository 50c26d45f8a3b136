/*
 * Provides three capsule visualizers: one draws nothing, one draws a missing-parameter image
 * followed by its text, and one draws a not-connected image over the whole box. Only the missing
 * variant reports non-empty bounds, the sum of its image and text sizes.
 */
using System.Drawing;

namespace ArchiCAD.ModelVisualization {
    public class EmptyParameterCapsuleVisualizer : IParameterCapsuleVisualizer {
        public RectangleF Bounds => RectangleF.Empty;
        public void RenderToCapsule(Rectangle capsuleBox, Graphics graphics) {
        }
    }

    public class MissingParameterCapsuleVisualizer : IParameterCapsuleVisualizer {
        public SizeF ImageSize { get; set; }
        public SizeF TextSize { get; set; }

        /// <summary>
        /// SizeF addition adds widths and heights: the 30x20 image and a measured 50x12 text give
        /// bounds of 80x32.
        /// </summary>
        public RectangleF Bounds => new(PointF.Empty, ImageSize + TextSize);

        public MissingParameterCapsuleVisualizer() {
            ImageSize = new SizeF(30.0f, 20.0f);
            TextSize = ParameterCapsuleDrawer.MeasureCapsuleContent(Resources.Resources.AC_Model_Visualization_Missing);
        }

        public void RenderToCapsule(Rectangle capsuleBox, Graphics graphics) {
            // The image width comes from ImageSize, while both rectangles take their height from
            // the capsule box, and the text starts right after the image.
            var imgRect = new RectangleF(capsuleBox.Location, new SizeF(ImageSize.Width, capsuleBox.Height));
            var textRect = new RectangleF(PointF.Add(capsuleBox.Location, new SizeF(imgRect.Width, 0.0f)), new SizeF(TextSize.Width, capsuleBox.Height));
            ParameterCapsuleDrawer.DrawMissingImageAndText(graphics, imgRect, textRect);
        }
    }

    public class NotConnectedCapsuleVisualizer : IParameterCapsuleVisualizer {
        public RectangleF Bounds => RectangleF.Empty;

        public void RenderToCapsule(Rectangle capsuleBox, Graphics graphics) {
            // Bounds stay empty even though the image fills the whole capsule box.
            ParameterCapsuleDrawer.DrawNotConnectedImage(graphics, capsuleBox);
        }
    }
}
