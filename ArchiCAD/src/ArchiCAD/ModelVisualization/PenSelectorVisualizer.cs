/*
 * Gives a pen a selector label, an Eto colour and a swatch bitmap.
 */
using System;
using Eto.Drawing;
using Pen = ArchiCAD.Model.Pen;

namespace ArchiCAD.ModelVisualization
{
    public class PenSelectorVisualizer : GeneralVisualizer<Pen>
    {
        /// <summary>
        /// Shows the weight in millimetres and in points, each rounded to two places. Example: 0.35
        /// gives "0.35 mm / 0.99 Pt  -  " followed by the description.
        /// </summary>
        public string Name => Math.Round(DataValue.Weight, 2) + " mm / " + Math.Round(DataValue.Weight * 2.83464567, 2) + " Pt  -  " + DataValue.Description;

        public Color Color => PenImageProvider.ToEto(DataValue.Color);

        public PenSelectorVisualizer(Pen pen) : base(pen)
        {
        }

        public Image CreatePenImage(Size size)
        {
            var image = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppRgb);

            using (var graphics = new Graphics(image))
            {
                // One pixel smaller than the bitmap, so the right and bottom edges of the frame
                // fall inside it. The caller owns the returned bitmap.
                PenImageProvider.DrawPenImage(DataValue, graphics, new RectangleF(0, 0, size.Width - 1, size.Height - 1));
            }

            return image;
        }
    }
}
