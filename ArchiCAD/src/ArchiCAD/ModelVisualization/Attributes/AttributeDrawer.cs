/*
 * Renders small previews of model attributes (building materials, composites, fill patterns,
 * surface materials, zone categories and line types), each through a pair of overloads: one for
 * System.Drawing (GDI+) and one for Eto.Drawing. The GDI+ overloads outline in black, while the
 * Eto ones use the system text color so previews follow the UI theme. The composite and
 * building-material previews split the target rectangle into sub-rectangles and pass each one to
 * the fill-pattern or material overload. When a referenced attribute cannot be resolved, they draw
 * a question-mark box instead. Both line-type overloads share one private scale calculation, and
 * the Eto overloads convert GDI+ colors through ToEto.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using ArchiCAD.Environment;
using ArchiCAD.Model.Attributes;
using Rhino;

namespace ArchiCAD.ModelVisualization.Attributes
{
    public static class AttributeDrawer
    {
        /// <summary>
        /// Splits the bounds into two side-by-side halves. The left half shows the cut fill
        /// pattern, painted in the color of the pen at CutFillPenIndex. The right half shows the
        /// cut surface color. A half becomes a question-mark box when its reference is null or
        /// resolves to null. Example: bounds at X 0 with width 100 give a left rectangle 48 wide at
        /// X 0 and a right one 48 wide at X 51, with a gap between them.
        /// </summary>
        public static void Draw(BuildingMaterial buildingMaterial, Graphics graphics, RectangleF bounds, PenCollection drawingPens)
        {
            FillPattern fillPattern = buildingMaterial.CutFill?.Get;
            Material material = buildingMaterial.CutSurface?.Get;

            RectangleF rect1 = new RectangleF(bounds.Location, new SizeF(bounds.Width / 2 - 2, bounds.Height));

            if (fillPattern == null)
                DrawMissingImage(graphics, rect1);
            else
                Draw(fillPattern, graphics, rect1, drawingPens[buildingMaterial.CutFillPenIndex].Color);

            RectangleF rect2 = new RectangleF(bounds.X + bounds.Width / 2 + 1, bounds.Y, bounds.Width / 2 - 2, bounds.Height);

            if (material == null)
                DrawMissingImage(graphics, rect2);
            else
                Draw(material, graphics, rect2);
        }

        /// <summary>
        /// Eto counterpart of the building-material preview, with halves one unit wider. Example:
        /// width 100 gives a left half 49 wide and a right half 49 wide starting 51 units from the
        /// left, leaving a two-unit gap.
        /// </summary>
        public static void Draw(BuildingMaterial buildingMaterial, Eto.Drawing.Graphics graphics, Eto.Drawing.RectangleF bounds, PenCollection drawingPens)
        {
            FillPattern fillPattern = buildingMaterial.CutFill?.Get;
            Material material = buildingMaterial.CutSurface?.Get;

            Eto.Drawing.RectangleF rect1 = new Eto.Drawing.RectangleF(bounds.Location, new Eto.Drawing.SizeF(bounds.Width / 2 - 1, bounds.Height));
            
            if (fillPattern == null)
                DrawMissingImage(graphics, rect1);
            else
                Draw(fillPattern, graphics, rect1, ToEto(drawingPens[buildingMaterial.CutFillPenIndex].Color));

            Eto.Drawing.RectangleF rect2 = new Eto.Drawing.RectangleF(bounds.Location + new Eto.Drawing.PointF(bounds.Width / 2 + 1, 0), new Eto.Drawing.SizeF(bounds.Width / 2 - 1, bounds.Height));

            if (material == null)
                DrawMissingImage(graphics, rect2);
            else
                Draw(material, graphics, rect2);
        }

        /// <summary>
        /// Draws the skins as vertical strips from left to right, each sized by its share of the
        /// composite thickness. Each strip gets a black separator on its left edge, and the whole
        /// preview gets a black frame. Skins without a resolvable building material or cut fill are
        /// skipped and take no width. Later skins then shift left, and the right end of the frame
        /// can stay empty.
        /// </summary>
        public static void Draw(Composite composite, Graphics graphics, RectangleF bounds, PenCollection drawingPens)
        {
            float offset = 0;
            foreach (Composite.CompositeSkin skin in composite.CompositeSkins)
            {
                BuildingMaterial material = skin.BuildingMaterial?.Get;
                if (material == null)
                    continue;

                FillPattern fillPattern = material.CutFill?.Get;
                if (fillPattern == null)
                    continue;

                graphics.DrawLine(new Pen(System.Drawing.Color.Black, 1), bounds.X + offset, bounds.Y, bounds.X + offset, bounds.Bottom);

                // Example: a skin 100 thick in a 300-thick composite, drawn into a 90-wide box,
                // takes 30 units. The strips fill the full width when the thicknesses of the drawn
                // skins add up to the composite thickness.
                float width = skin.Thickness / composite.Thickness * bounds.Width;
                // Without a frame pen index the pattern color is transparent, so pattern pixels
                // show nothing and only the strip outline drawn by the fill-pattern overload
                // remains.
                System.Drawing.Color color = skin.FramePenIndex.HasValue ? drawingPens[skin.FramePenIndex].Color : System.Drawing.Color.Transparent;

                Draw(fillPattern, graphics, new RectangleF(bounds.X + offset, bounds.Y, width, bounds.Height), color);

                offset += width;
            }
            // The frame is drawn after all strips so it lies over their edges.
            graphics.DrawRectangle(new Pen(System.Drawing.Color.Black, 1), bounds.X, bounds.Y, bounds.Width, bounds.Height);
        }

        /// <summary>
        /// Eto counterpart of the composite preview, drawing separators and frame in the system
        /// text color.
        /// </summary>
        public static void Draw(Composite composite, Eto.Drawing.Graphics graphics, Eto.Drawing.RectangleF bounds, PenCollection drawingPens)
        {
            float offset = 0;
            foreach (Composite.CompositeSkin skin in composite.CompositeSkins)
            {
                BuildingMaterial material = skin.BuildingMaterial?.Get;
                if (material == null)
                    continue;

                FillPattern fillPattern = material.CutFill?.Get;
                if (fillPattern == null)
                    continue;

                graphics.DrawLine(new Eto.Drawing.Pen(Eto.Drawing.SystemColors.ControlText, 1), bounds.X + offset, bounds.Y, bounds.X + offset, bounds.Bottom);

                float width = skin.Thickness / composite.Thickness * bounds.Width;
                Eto.Drawing.Color color = skin.FramePenIndex.HasValue ? ToEto(drawingPens[skin.FramePenIndex].Color) : Eto.Drawing.Colors.Transparent;

                Draw(fillPattern, graphics, new Eto.Drawing.RectangleF(bounds.X + offset, bounds.Y, width, bounds.Height), color);

                offset += width;
            }
            graphics.DrawRectangle(new Eto.Drawing.Pen(Eto.Drawing.SystemColors.ControlText, 1), bounds.X, bounds.Y, bounds.Width, bounds.Height);
        }

        /// <summary>
        /// Fills the whole bounds with the surface color, then outlines them in black. The brush is
        /// disposed after both calls.
        /// </summary>
        public static void Draw(Material material, Graphics graphics, RectangleF bounds)
        {
            using (Brush brush = new SolidBrush(material.SurfaceColor))
            {
                graphics.FillRectangle(brush, bounds);
                graphics.DrawRectangles(new Pen(System.Drawing.Color.Black), new RectangleF[] { bounds });
            }
        }

        public static void Draw(Material material, Eto.Drawing.Graphics graphics, Eto.Drawing.RectangleF bounds)
        {
            using (Eto.Drawing.Brush brush = new Eto.Drawing.SolidBrush(ToEto(material.SurfaceColor)))
            {
                graphics.FillRectangle(brush, bounds);
                // The outline is one unit smaller in each direction so its right and bottom edges
                // fall on the last column and row inside the bounds.
                graphics.DrawRectangle(new Eto.Drawing.Pen(Eto.Drawing.SystemColors.ControlText, 1), new Eto.Drawing.RectangleF(bounds.Location, bounds.Size - 1));
            }
        }

        /// <summary>
        /// Paints an 8-by-8 bit tile, taken from Pattern, repeated across the bounds. Each set bit
        /// fills a one-unit square in the given color, or black when none is passed. The bounds are
        /// outlined last.
        /// </summary>
        public static void Draw(FillPattern fillPattern, Graphics graphics, RectangleF bounds, Color? color = null)
        {
            // Row lookups use indexes 0 to 7, so Pattern must convert to at least eight bytes.
            // Each byte is one tile row, in the byte order that BitConverter uses on this machine.
            byte[] patternBytes = BitConverter.GetBytes(fillPattern.Pattern);

            using (SolidBrush brush = new SolidBrush(color ?? System.Drawing.Color.Black))
            {
                for (int rowIndex = 0; rowIndex < bounds.Height; rowIndex++)
                {
                    for (int columnIndex = 0; columnIndex < bounds.Width; columnIndex++)
                    {
                        // Example: row 10, column 3 reads byte 2 and tests bit 3 (value 8). Bit 0
                        // is the leftmost column of a tile.
                        int byteIndex = rowIndex % 8;
                        int bitIndex = columnIndex % 8;

                        if (((patternBytes[byteIndex] >> bitIndex) & 1) == 1)
                        {
                            // Row 0 maps to the bottom edge (Bottom − 0 − 1), so the first byte is
                            // drawn on the lowest row and later rows go upward. Each set bit
                            // creates and disposes its own Region.
                            using (Region region = new Region(new RectangleF(bounds.Left + columnIndex, bounds.Bottom - rowIndex - 1, 1, 1)))
                                graphics.FillRegion(brush, region);
                        }
                    }
                }
            }

            graphics.DrawRectangles(new Pen(System.Drawing.Color.Black), new RectangleF[] { bounds });
        }

        /// <summary>
        /// Eto counterpart with the same tile layout. It fills set pixels as 1-by-1 rectangles and
        /// defaults to the system text color.
        /// </summary>
        public static void Draw(FillPattern fillPattern, Eto.Drawing.Graphics graphics, Eto.Drawing.RectangleF bounds, Eto.Drawing.Color? color = null)
        {
            byte[] patternBytes = BitConverter.GetBytes(fillPattern.Pattern);

            using (Eto.Drawing.SolidBrush brush = new Eto.Drawing.SolidBrush(color ?? Eto.Drawing.SystemColors.ControlText))
            {
                for (int rowIndex = 0; rowIndex < bounds.Height; rowIndex++)
                {
                    for (int columnIndex = 0; columnIndex < bounds.Width; columnIndex++)
                    {
                        int byteIndex = rowIndex % 8;
                        int bitIndex = columnIndex % 8;

                        if (((patternBytes[byteIndex] >> bitIndex) & 1) == 1)
                        {
                            graphics.FillRectangle(brush, new Eto.Drawing.RectangleF(bounds.Left + columnIndex, bounds.Bottom - rowIndex - 1, 1, 1));
                        }
                    }
                }
            }
            graphics.DrawRectangle(new Eto.Drawing.Pen(Eto.Drawing.SystemColors.ControlText, 1), new Eto.Drawing.RectangleF(bounds.Location, bounds.Size - 1));
        }

        /// <summary>
        /// Fills the bounds with the zone color. The outline is one unit narrower and shorter so
        /// its right and bottom edges land inside the filled area.
        /// </summary>
        public static void Draw(ZoneCategory zoneCategory, Graphics graphics, RectangleF bounds)
        {
            using (Brush brush = new SolidBrush(zoneCategory.Color))
            {
                graphics.FillRectangle(brush, bounds);
                graphics.DrawRectangle(new Pen(System.Drawing.Color.Black), bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            }
        }

        public static void Draw(ZoneCategory zoneCategory, Eto.Drawing.Graphics graphics, Eto.Drawing.RectangleF bounds)
        {
            using (Eto.Drawing.Brush brush = new Eto.Drawing.SolidBrush(ToEto(zoneCategory.Color)))
            {
                graphics.FillRectangle(brush, bounds);
                graphics.DrawRectangle(new Eto.Drawing.Pen(Eto.Drawing.SystemColors.ControlText, 1), new Eto.Drawing.RectangleF(bounds.Location, bounds.Size - 1));
            }
        }

        /// <summary>
        /// Draws one horizontal sample of the line type through the vertical middle of the bounds,
        /// starting one unit in from the left, with all model lengths multiplied by
        /// CalculateScaleFactor. Solid lines are a single stroke. Dashed lines turn each dash item
        /// into a dash and a gap. Symbol lines repeat their items once per period until the right
        /// edge is passed. Categories not matched by the switch draw nothing. The graphics object
        /// stays in anti-alias mode after return.
        /// </summary>
        public static void Draw(LineType lineType, Graphics graphics, RectangleF bounds)
        {
            // Uses StartPos as the circle center and builds a square reaching Radius times the
            // scale on each side, with model Y negated.
            RectangleF CalculateArcItemBoundingBox(LineType.LineItem arcItem, float xOffset, float yOffset, float scale)
            {
                float xLeft = xOffset + arcItem.StartPos.X * scale;
                float yTop = yOffset - arcItem.StartPos.Y * scale;
                float diameter = arcItem.Radius * scale;
                return new RectangleF(xLeft - diameter, yTop - diameter, 2 * diameter, 2 * diameter);
            }

            Pen pen = new Pen(System.Drawing.Color.Black);
            float yOffset = bounds.Top + bounds.Height / 2;
            float xOffset = bounds.Left + 1;
            float scaleFactor = CalculateScaleFactor(lineType);
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            switch (lineType.LineCategory)
            {
                case LineCategory.SolidLine:
                    graphics.DrawLine(pen, xOffset, yOffset, xOffset + bounds.Width, yOffset);
                    break;
                case LineCategory.DashedLine:
                    List<float> dashPattern = new List<float>();
                    foreach (LineType.DashItem dashItem in lineType.DashItems)
                    {
                        // A dash shorter than float.Epsilon, such as zero or a negative value, is
                        // drawn one unit long so it still shows as a dot. Gaps are only scaled.
                        dashPattern.Add((float.Epsilon > dashItem.Line) ? 1 : dashItem.Line * scaleFactor);
                        dashPattern.Add(dashItem.Gap * scaleFactor);
                    }
                    // GDI+ measures DashPattern entries in multiples of the pen width. The width
                    // is 1 here, so the scaled lengths act as drawing units.
                    graphics.DrawLine(new Pen(System.Drawing.Color.Black) { DashPattern = dashPattern.ToArray() }, xOffset, yOffset, xOffset + bounds.Width, yOffset);
                    break;
                case LineCategory.SymbolLine:
                    // Each pass draws every item relative to the current xOffset, then advances by
                    // one period. The last pass can extend past the right edge.
                    while (xOffset < bounds.Right)
                    {
                        foreach (LineType.LineItem lineItem in lineType.LineItems)
                        {
                            switch (lineItem.LineItemType)
                            {
                                case LineItemType.SeparatorItemType:
                                    // Separators are eight-unit vertical ticks centered on the
                                    // line, not scaled.
                                    graphics.DrawLine(pen, xOffset + lineItem.CenterOffset * scaleFactor, yOffset - 4, xOffset + lineItem.CenterOffset * scaleFactor, yOffset + 4);
                                    break;
                                case LineItemType.CenterDotItemType:
                                    // Equal endpoints produce a single dot at the item's center
                                    // offset.
                                    graphics.DrawLine(pen, xOffset + lineItem.CenterOffset * scaleFactor, yOffset, xOffset + lineItem.CenterOffset * scaleFactor, yOffset);
                                    break;
                                case LineItemType.CenterLineItemType:
                                    graphics.DrawLine(pen, xOffset + lineItem.CenterOffset * scaleFactor, yOffset, xOffset + (lineItem.CenterOffset + lineItem.Length) * scaleFactor, yOffset);
                                    break;
                                case LineItemType.DotItemType:
                                    // Y is subtracted because screen Y grows downward while model
                                    // Y grows upward.
                                    graphics.DrawLine(pen, xOffset + lineItem.StartPos.X * scaleFactor, yOffset - lineItem.StartPos.Y * scaleFactor, xOffset + lineItem.StartPos.X * scaleFactor, yOffset - lineItem.StartPos.Y * scaleFactor);
                                    break;
                                case LineItemType.ParallelItemType:
                                case LineItemType.RightAngleItemType:
                                    graphics.DrawLine(pen, xOffset + lineItem.StartPos.X * scaleFactor, yOffset - lineItem.StartPos.Y * scaleFactor, xOffset + (lineItem.StartPos.X + lineItem.Length) * scaleFactor, yOffset - lineItem.StartPos.Y * scaleFactor);
                                    break;
                                case LineItemType.LineItemType:
                                    graphics.DrawLine(pen, xOffset + lineItem.StartPos.X * scaleFactor, yOffset - lineItem.StartPos.Y * scaleFactor, xOffset + lineItem.EndPos.X * scaleFactor, yOffset - lineItem.EndPos.Y * scaleFactor);
                                    break;
                                case LineItemType.CircItemType:
                                    graphics.DrawArc(pen, CalculateArcItemBoundingBox(lineItem, xOffset, yOffset, scaleFactor), 0, 360);
                                    break;
                                case LineItemType.ArcItemType:
                                    // Angles are negated for the flipped Y axis and converted from
                                    // radians to degrees, and the sweep is the negated difference.
                                    // Example: an arc from 0 to π/2 becomes start 0 and sweep −90.
                                    graphics.DrawArc(pen, CalculateArcItemBoundingBox(lineItem, xOffset, yOffset, scaleFactor), (float)RhinoMath.ToDegrees(lineItem.StartAngle * -1), (float)RhinoMath.ToDegrees(lineItem.EndAngle * -1 - lineItem.StartAngle * -1));
                                    break;
                            }
                        }

                        // Falls back to a one-unit step when the scaled period is zero, negative
                        // or NaN, so xOffset keeps moving toward the right edge.
                        xOffset += (lineType.Period * scaleFactor > 0) ? lineType.Period * scaleFactor : 1;
                    }
                    break;
            }
        }

        /// <summary>
        /// Eto counterpart of the line-type preview. It draws in the system text color and turns on
        /// AntiAlias for the graphics object, leaving it on.
        /// </summary>
        public static void Draw(LineType lineType, Eto.Drawing.Graphics graphics, Eto.Drawing.RectangleF bounds)
        {
            Eto.Drawing.RectangleF CalculateArcItemBoundingBox(LineType.LineItem arcItem, float xOffset, float yOffset, float scale)
            {
                float xLeft = xOffset + arcItem.StartPos.X * scale;
                float yTop = yOffset - arcItem.StartPos.Y * scale;
                float diameter = arcItem.Radius * scale;
                return new Eto.Drawing.RectangleF(xLeft - diameter, yTop - diameter, 2 * diameter, 2 * diameter);
            }

            graphics.AntiAlias = true;
            Eto.Drawing.Pen pen = new Eto.Drawing.Pen(Eto.Drawing.SystemColors.ControlText, 1);
            float xOffset = bounds.Left + 1;
            float yOffset = bounds.Top + bounds.Height / 2;
            float scaleFactor = CalculateScaleFactor(lineType);

            switch (lineType.LineCategory)
            {
                case LineCategory.SolidLine:
                    graphics.DrawLine(pen, xOffset, yOffset, xOffset + bounds.Width, yOffset);
                    break;
                case LineCategory.DashedLine:
                    List<float> dashPattern = new List<float>();
                    foreach (LineType.DashItem dashItem in lineType.DashItems)
                    {
                        dashPattern.Add((float.Epsilon > dashItem.Line) ? 1 : dashItem.Line * scaleFactor);
                        dashPattern.Add(dashItem.Gap * scaleFactor);
                    }
                    graphics.DrawLine(new Eto.Drawing.Pen(Eto.Drawing.SystemColors.ControlText, 1) { DashStyle = new Eto.Drawing.DashStyle(0, dashPattern.ToArray()) }, xOffset, yOffset, xOffset + bounds.Width, yOffset);
                    break;
                case LineCategory.SymbolLine:
                    while (xOffset < bounds.Right)
                    {
                        foreach (LineType.LineItem lineItem in lineType.LineItems)
                        {
                            switch (lineItem.LineItemType)
                            {
                                case LineItemType.SeparatorItemType:
                                    graphics.DrawLine(pen, xOffset + lineItem.CenterOffset * scaleFactor, yOffset - 4, xOffset + lineItem.CenterOffset * scaleFactor, yOffset + 4);
                                    break;
                                case LineItemType.CenterDotItemType:
                                    graphics.DrawLine(pen, xOffset + lineItem.CenterOffset * scaleFactor, yOffset, xOffset + lineItem.CenterOffset * scaleFactor, yOffset);
                                    break;
                                case LineItemType.CenterLineItemType:
                                    graphics.DrawLine(pen, xOffset + lineItem.CenterOffset * scaleFactor, yOffset, xOffset + (lineItem.CenterOffset + lineItem.Length) * scaleFactor, yOffset);
                                    break;
                                case LineItemType.DotItemType:
                                    graphics.DrawLine(pen, xOffset + lineItem.StartPos.X * scaleFactor, yOffset - lineItem.StartPos.Y * scaleFactor, xOffset + lineItem.StartPos.X * scaleFactor, yOffset - lineItem.StartPos.Y * scaleFactor);
                                    break;
                                case LineItemType.ParallelItemType:
                                case LineItemType.RightAngleItemType:
                                    graphics.DrawLine(pen, xOffset + lineItem.StartPos.X * scaleFactor, yOffset - lineItem.StartPos.Y * scaleFactor, xOffset + (lineItem.StartPos.X + lineItem.Length) * scaleFactor, yOffset - lineItem.StartPos.Y * scaleFactor);
                                    break;
                                case LineItemType.LineItemType:
                                    graphics.DrawLine(pen, xOffset + lineItem.StartPos.X * scaleFactor, yOffset - lineItem.StartPos.Y * scaleFactor, xOffset + lineItem.EndPos.X * scaleFactor, yOffset - lineItem.EndPos.Y * scaleFactor);
                                    break;
                                case LineItemType.CircItemType:
                                    graphics.DrawArc(pen, CalculateArcItemBoundingBox(lineItem, xOffset, yOffset, scaleFactor), 0, 360);
                                    break;
                                case LineItemType.ArcItemType:
                                    graphics.DrawArc(pen, CalculateArcItemBoundingBox(lineItem, xOffset, yOffset, scaleFactor), (float)RhinoMath.ToDegrees(lineItem.StartAngle * -1), (float)RhinoMath.ToDegrees(lineItem.EndAngle * -1 - lineItem.StartAngle * -1));
                                    break;
                            }
                        }
                        xOffset += (lineType.Period * scaleFactor > 0) ? lineType.Period * scaleFactor : 1;
                    }
                    break;
            }
        }

        /// <summary>
        /// Placeholder for an unresolved attribute: an outlined box with a centered question mark.
        /// Font size is a third of the height, capped at 18. Height 30 gives 10 and height 90 gives
        /// 18.
        /// </summary>
        public static void DrawMissingImage(Eto.Drawing.Graphics graphics, Eto.Drawing.RectangleF bounds)
        {
            Eto.Drawing.Font textFont = Eto.Drawing.SystemFonts.Default(Math.Min(bounds.Height / 3f, 18));
            graphics.DrawRectangle(new Eto.Drawing.Pen(Eto.Drawing.SystemColors.ControlText, 1), new Eto.Drawing.RectangleF(bounds.Location, bounds.Size - 1));
            graphics.DrawText(textFont, new Eto.Drawing.SolidBrush(Eto.Drawing.SystemColors.ControlText), Eto.Drawing.RectangleF.FromCenter(bounds.Center, textFont.MeasureString("?")), "?");
        }

        /// <summary>
        /// GDI+ placeholder: a black outline with a question mark centered by StringFormat, in the
        /// environment's standard font.
        /// </summary>
        public static void DrawMissingImage(Graphics graphics, RectangleF bounds)
        {
            graphics.DrawRectangles(new Pen(System.Drawing.Color.Black), new RectangleF[] { bounds });
            graphics.DrawString("?", Environment.Environment.FontProvider.StandardFont, new SolidBrush(System.Drawing.Color.Black), bounds, new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
        }

        /// <summary>
        /// Chooses the factor that maps line-type model lengths to preview units. It starts from
        /// 2.822 and shrinks it in proportion when the type's height exceeds that value. When Scale
        /// differs from 1 by more than 1e-05, it applies 1000 / Scale both to the height before the
        /// test and to the result. Example: Scale 1 with Height 5.644 gives 2.822 × 2.822 / 5.644 =
        /// 1.411. Scale 100 with Height 0.1 gives an adjusted height of 1, no shrink, and a result
        /// of 28.22.
        /// </summary>
        private static float CalculateScaleFactor(LineType lineType)
        {
            float preferredScale = 2.822f;
            float height = lineType.Height;
            if (Math.Abs(lineType.Scale - 1.0) > 1e-05)
            {
                height *= 1000 / lineType.Scale;
            }
            if (height > preferredScale)
            {
                // The result falls in inverse proportion to height: doubling a height above the
                // threshold halves the factor.
                preferredScale *= preferredScale / height;
            }
            if (Math.Abs(lineType.Scale - 1.0) > 1e-05)
            {
                preferredScale *= 1000 / lineType.Scale;
            }
            return preferredScale;
        }

        /// <summary>
        /// Round-trips through a packed 32-bit ARGB value, so alpha carries over along with the
        /// color channels.
        /// </summary>
        private static Eto.Drawing.Color ToEto(System.Drawing.Color color)
        {
            return Eto.Drawing.Color.FromArgb(color.ToArgb());
        }
    }
}
