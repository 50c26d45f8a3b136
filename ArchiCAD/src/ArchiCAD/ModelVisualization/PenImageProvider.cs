/*
 * Draws a pen swatch, a framed box holding two bars in the pen's colour, on either System.Drawing
 * or Eto graphics. Both overloads use the same proportions. Only the first bar's width reflects
 * the pen weight, through ScalePenWeight.
 */
using Eto.Drawing;

namespace ArchiCAD.ModelVisualization
{
    public static class PenImageProvider
    {
        public static Color ToEto(System.Drawing.Color color)
        {
            // Converts through the packed ARGB value, so alpha is kept.
            return Color.FromArgb(color.ToArgb());
        }

        public static void DrawPenImage(Model.Pen pen, System.Drawing.Graphics graphics, System.Drawing.RectangleF bounds)
        {
            // Example for bounds 100 by 20: the bars are inset 3 from the top and bottom, so they
            // are 14 tall. The first bar starts at x 10. The second bar starts at 10*2+20 = 40 and
            // is 50 wide.
            var yOffset = bounds.Height * 0.15f;
            var firstBarXOffset = bounds.Width * 0.1f;
            var spaceSize = bounds.Width * 0.2f;
            var secondBarWidth = bounds.Width * 0.5f;

            // An absolute pixel width from 1 to 4, not scaled with the bounds.
            var firstBarWidth = ScalePenWeight(pen.Weight);

            graphics.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.DarkGray), bounds.X, bounds.Y, bounds.Width, bounds.Height);
            graphics.FillRectangle(new System.Drawing.SolidBrush(pen.Color), new System.Drawing.RectangleF(bounds.X + firstBarXOffset, bounds.Y + yOffset, firstBarWidth, bounds.Height - yOffset * 2));
            graphics.FillRectangle(new System.Drawing.SolidBrush(pen.Color), new System.Drawing.RectangleF(bounds.X + firstBarXOffset * 2 + spaceSize, bounds.Y + yOffset, secondBarWidth, bounds.Height - yOffset * 2));
        }

        public static void DrawPenImage(Model.Pen pen, Eto.Drawing.Graphics graphics, RectangleF bounds)
        {
            const float penWidth = 1.0f;
            var yOffset = bounds.Height * 0.15f;
            var firstBarXOffset = bounds.Width * 0.1f;
            var spaceSize = bounds.Width * 0.2f;
            var secondBarWidth = bounds.Width * 0.5f;

            var firstBarWidth = ScalePenWeight(pen.Weight);

            // Unlike the System.Drawing overload, this one paints a white background first.
            graphics.FillRectangle(new SolidBrush(Colors.White), bounds.X, bounds.Y, bounds.Width, bounds.Height);
            graphics.DrawRectangle(new Eto.Drawing.Pen(Brushes.DarkGray, penWidth), bounds.X, bounds.Y, bounds.Width, bounds.Height);
            graphics.FillRectangle(new SolidBrush(ToEto(pen.Color)), new RectangleF(bounds.X + firstBarXOffset, bounds.Y + yOffset, firstBarWidth, bounds.Height - yOffset * 2));
            graphics.FillRectangle(new SolidBrush(ToEto(pen.Color)), new RectangleF(bounds.X + firstBarXOffset * 2 + spaceSize, bounds.Y + yOffset, secondBarWidth, bounds.Height - yOffset * 2));
        }

        private static float ScalePenWeight(double weight)
        {
            // Example: 0.3 gives 3 and 0.1 gives 1. Negative or NaN weights fail every comparison
            // and give 1.
            if (weight >= 0.35)
                return 4;
            if (weight >= 0.25)
                return 3;
            if (weight >= 0.15)
                return 2;

            return 1;
        }
    }
}
