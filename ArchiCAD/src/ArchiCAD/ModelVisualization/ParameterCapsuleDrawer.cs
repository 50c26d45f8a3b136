/*
 * Measures and draws the contents of parameter capsules with System.Drawing, using the
 * environment's standard font and black text. Visualizers call MeasureCapsuleContent to report
 * their size and one of the Draw methods to render into the box they are given. The single-image
 * and no-image overloads turn their input into a list and call the list-based versions. Both
 * measuring and drawing put the images to the left of the text, so the two should be changed
 * together.
 */
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.Environment;
using ArchiCAD.Resources;
using DG = System.Drawing;
using Font = System.Drawing.Font;
using Pen = System.Drawing.Pen;
using Graphics = System.Drawing.Graphics;
using Rectangle = System.Drawing.Rectangle;
using RectangleF = System.Drawing.RectangleF;

namespace ArchiCAD.ModelVisualization
{
    public static class ParameterCapsuleDrawer
    {
        /// <summary>
        /// Left inset before the first image when drawing. Measuring counts it three times as
        /// padding.
        /// </summary>
        public const float Offset = 4;

        public static DG.SizeF MeasureCapsuleContent(string text)
        {
            return MeasureCapsuleContent(text, new List<DG.Image>());
        }

        public static DG.SizeF MeasureCapsuleContent(string text, DG.Image image)
        {
            // A null image becomes an empty list, which takes the text-only path.
            return MeasureCapsuleContent(text, image == null ? new List<DG.Image>() : new List<DG.Image> {image});
        }

        public static DG.SizeF MeasureCapsuleContent(string text, IEnumerable<DG.Image> images)
        {
            // Size of the text in the standard font, as measured by the environment's font
            // provider.
            DG.SizeF textWidth = Environment.Environment.FontProvider.MeasureString(text);
            // Text-only content gets 8 pixels of extra width, so text 50 wide measures 58.
            if (images == null || !images.Any())
                return textWidth + new DG.SizeF(8, 0);

            // Images sit side by side, so their widths add up. Example: two 16-pixel images and
            // 40-pixel text give 16+16+40+12 = 84.
            float width = images.Sum(image => image.Width) + textWidth.Width + Offset * 3;
            // Height is that of the tallest image or of the text, whichever is greater.
            float height = System.Math.Max(images.Max(image => image.Height), textWidth.Height);
            return new DG.SizeF(width, height);
        }

        public static void DrawText(string text, Graphics graphics, RectangleF bounds)
        {
            // Text is centred both ways in bounds narrowed by 3 pixels on each side.
            graphics.DrawString(text, Environment.Environment.FontProvider.StandardFont, new DG.SolidBrush(DG.Color.Black), DG.RectangleF.Inflate(bounds, -3, 0), new DG.StringFormat { LineAlignment = DG.StringAlignment.Center, Alignment = DG.StringAlignment.Center });
        }

        public static void DrawImagesAndText(IEnumerable<DG.Image> images, string text, Graphics graphics, RectangleF bounds)
        {
            float currentX = Offset;
            // Images are placed one after another with no gap between them, each centred
            // vertically in bounds.
            foreach (var image in images)
            {
                graphics.DrawImage(image, bounds.X + currentX, (bounds.Y + (bounds.Height - image.Height) / 2));
                currentX += image.Width;
            }
            // Text is centred in whatever width is left to the right of the last image.
            graphics.DrawString(text, Environment.Environment.FontProvider.StandardFont, new DG.SolidBrush(DG.Color.Black), new RectangleF(bounds.X + currentX, bounds.Y, bounds.Width - currentX, bounds.Height), new DG.StringFormat { LineAlignment = DG.StringAlignment.Center, Alignment = DG.StringAlignment.Center });
        }

        public static void DrawImageAndText(DG.Image image, string text, Graphics graphics, RectangleF bounds)
        {
            DrawImagesAndText(image == null ? new List<DG.Image>() : new List<DG.Image> {image}, text, graphics, bounds);
        }

        public static void DrawMissingImageAndText(Graphics graphics, RectangleF imageRect, RectangleF textRect)
        {
            // The placeholder box is drawn 4 pixels inside the image area horizontally and 3
            // pixels vertically. The resource text for a missing item goes in the separate text
            // area.
            DrawMissingImage(graphics, DG.RectangleF.Inflate(imageRect, -4, -3));
            DrawText(Resources.Resources.AC_Model_Visualization_Missing, graphics, textRect);
        }

        public static void DrawNotConnectedImage(Graphics graphics, RectangleF imageRect)
        {
            // Draws the same question-mark box as for a missing image, with no text.
            DrawMissingImage(graphics, DG.RectangleF.Inflate(imageRect, -4, -3));
        }

        public static void DrawMissingImage(Graphics graphics, RectangleF bounds)
        {
            // The outline is truncated to whole pixels, while the question mark is centred in the
            // unrounded bounds.
            graphics.DrawRectangle(new Pen(DG.Color.Black), Rectangle.Truncate(bounds));
            graphics.DrawString("?", Environment.Environment.FontProvider.StandardFont, new DG.SolidBrush(DG.Color.Black), bounds, new DG.StringFormat { Alignment = DG.StringAlignment.Center, LineAlignment = DG.StringAlignment.Center });
        }
    }
}
