/*
 * Extension methods that stroke or fill a rectangle with rounded corners on a GDI+ Graphics. Each
 * public method checks its arguments, builds a closed GraphicsPath, draws or fills it, and
 * disposes the path. One path builder takes a separate radius for each corner; the other takes one
 * radius for all four.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ArchiCAD.Drawing;

public static class GraphicsExtensions
{
    /// <summary>
    /// Radii are given clockwise from the top left, which is the order in which the path visits the
    /// corners.
    /// </summary>
    public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, Rectangle bounds, int radiusTopLeft, int radiusTopRight,
        int radiusBottomRight, int radiusBottomLeft)
    {
        if(graphics == null)
        {
            throw new ArgumentNullException(nameof(graphics));
        }

        if(pen == null)
        {
            throw new ArgumentNullException(nameof(pen));
        }

        using(GraphicsPath path = CreateRoundedRectangle(bounds, radiusTopLeft, radiusTopRight, radiusBottomRight, radiusBottomLeft))
        {
            graphics.DrawPath(pen, path);
        }
    }

    #nullable enable
    /// <summary>
    /// The Pen? annotation only reflects the nullable context; a null pen still throws
    /// ArgumentNullException, as it does in the brush overload below.
    /// </summary>
    public static void DrawRoundedRectangle(this Graphics graphics, Pen? pen, Rectangle bounds, int cornerRadius)
    {
        if (graphics == null)
        {
            throw new ArgumentNullException(nameof(graphics));
        }

        if (pen == null)
        {
            throw new ArgumentNullException(nameof(pen));
        }

        using (GraphicsPath path = CreateRoundedRectangle(bounds, cornerRadius))
        {
            graphics.DrawPath(pen, path);
        }
    }

    public static void FillRoundedRectangle(this Graphics graphics, Brush brush, Rectangle bounds, int radiusTopLeft, int radiusTopRight,
        int radiusBottomRight, int radiusBottomLeft)
    {
        if (graphics == null)
        {
            throw new ArgumentNullException(nameof(graphics));
        }

        if (brush == null)
        {
            throw new ArgumentNullException(nameof(brush));
        }

        using (GraphicsPath path = CreateRoundedRectangle(bounds, radiusTopLeft, radiusTopRight, radiusBottomRight, radiusBottomLeft))
        {
            graphics.FillPath(brush, path);
        }
    }

    public static void FillRoundedRectangle(this Graphics graphics, Brush? brush, Rectangle bounds, int cornerRadius)
    {
        if (graphics == null)
        {
            throw new ArgumentNullException(nameof(graphics));
        }

        if (brush == null)
        {
            throw new ArgumentNullException(nameof(brush));
        }

        using (GraphicsPath path = CreateRoundedRectangle(bounds, cornerRadius))
        {
            graphics.FillPath(brush, path);
        }
    }
    #nullable disable

    /// <summary>
    /// Traces the corners clockwise from the top left. Each arc sits in a square of side twice its
    /// radius (radius &lt;&lt; 1) placed in that corner, and CloseFigure adds the left edge. A zero
    /// radius adds a zero-length line at the corner point so the corner stays sharp. Example:
    /// bounds (0,0,100,50) with radii 10,0,5,0 gives an arc in (0,0,20,20), a point at (100,0), an
    /// arc in (90,40,10,10) and a point at (0,50).
    /// </summary>
    private static GraphicsPath CreateRoundedRectangle(Rectangle bounds, int radiusTopLeft, int radiusTopRight, int radiusBottomRight, int radiusBottomLeft)
    {
        Size size = new(radiusTopLeft << 1, radiusTopLeft << 1);
        Rectangle arc = new(bounds.Location, size);
        GraphicsPath path = new();

        if(radiusTopLeft == 0)
        {
            path.AddLine(arc.Location, arc.Location);
        }
        else
        {
            path.AddArc(arc, 180, 90);
        }

        // The square is resized only when this corner's radius differs from the previous one; it
        // is then moved to the new corner either way.
        if(radiusTopRight != radiusTopLeft)
        {
            size = new Size(radiusTopRight << 1, radiusTopRight << 1);
            arc.Size = size;
        }
        arc.X = bounds.Right - size.Width;
        if(radiusTopRight == 0)
        {
            path.AddLine(arc.Location, arc.Location);
        }
        else
        {
            path.AddArc(arc, 270, 90);
        }

        if(radiusTopRight != radiusBottomRight)
        {
            size = new Size(radiusBottomRight << 1, radiusBottomRight << 1);
            arc.X = bounds.Right - size.Width;
            arc.Size = size;
        }
        // At this point size always holds the current corner's square, since it is updated
        // whenever the radius changes.
        arc.Y = bounds.Bottom - size.Height;
        if(radiusBottomRight == 0)
        {
            path.AddLine(arc.Location, arc.Location);
        }
        else
        {
            path.AddArc(arc, 0, 90);
        }

        if(radiusBottomRight != radiusBottomLeft)
        {
            arc.Size = new Size(radiusBottomLeft << 1, radiusBottomLeft << 1);
            arc.Y = bounds.Bottom - arc.Height;
        }
        arc.X = bounds.Left;
        if(radiusBottomLeft == 0)
        {
            path.AddLine(arc.Location, arc.Location);
        }
        else
        {
            path.AddArc(arc, 90, 90);
        }

        path.CloseFigure();

        return path;
    }

    /// <summary>
    /// Draws the same clockwise arcs using a single radius. Example: bounds (10,10,100,40) with
    /// radius 8 gives 16×16 squares at (10,10), (94,10), (94,34) and (10,34).
    /// </summary>
    private static GraphicsPath CreateRoundedRectangle(Rectangle bounds, int radius)
    {
        GraphicsPath path = new();

        // If the corner radius is zero, 
        // return the original rectangle 
        if(radius == 0)
        {
            path.AddRectangle(bounds);
            return path;
        }

        // Double the corner radius to factor in rounding 
        // in both directions 
        int doubleRadius = radius * 2;

        // Get the rectangle representing the arc 
        Size size = new(doubleRadius, doubleRadius);
        Rectangle arc = new(bounds.Location, size);

        // Top left angle 
        path.AddArc(arc, 180, 90);

        // Only one coordinate changes per step, which moves the same square from corner to corner.
        arc.X = bounds.Right - doubleRadius;

        // Top right angle 
        path.AddArc(arc, 270, 90);

        arc.Y = bounds.Bottom - doubleRadius;

        // Bottom right angle 
        path.AddArc(arc, 0, 90);

        arc.X = bounds.Left;

        // Bottom left angle 
        path.AddArc(arc, 90, 90);

        // Close the figure 
        path.CloseFigure();

        return path;
    }
}
