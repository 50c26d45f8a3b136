// Stand-in for RhinoCommon (the CAD host's API): materials, text and a display pipeline that draws nothing.
using System;
using Color = System.Drawing.Color;
using System.Linq;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace Rhino.DocObjects
{
    public class Material
    {
        public Color DiffuseColor { get; set; } = Color.White;
        public Color SpecularColor { get; set; } = Color.White;
        public Color EmissionColor { get; set; } = Color.Black;
        public double Shine { get; set; }
        public double Transparency { get; set; }
        public double Reflectivity { get; set; }
    }

    public class DimensionStyle
    {
        public Guid Id { get; set; }
    }

    public class Font
    {
        public Font(string familyName) { FamilyName = familyName; }

        public string FamilyName { get; }
    }
}

namespace Rhino.Geometry
{
    public class TextEntity : GeometryBase
    {
        public DimensionStyle ParentDimensionStyle { get; set; }
        public string RichText { get; set; } = string.Empty;
        public Font Font { get; set; }
        public bool DrawForward { get; set; }
        public double TextRotationRadians { get; set; }
        public double TextHeight { get; set; } = 1.0;
        public Plane Plane { get; set; } = Plane.WorldXY;
        private bool mBold, mItalic, mUnderline;

        public bool SetBold(bool set) { mBold = set; return true; }
        public bool SetItalic(bool set) { mItalic = set; return true; }
        public bool SetUnderline(bool set) { mUnderline = set; return true; }

        public override bool Transform(Transform xform)
        {
            var plane = Plane;
            Point3d up = xform * (plane.Origin + TextHeight * plane.YAxis);
            plane.Transform(xform);
            TextHeight = up.DistanceTo(plane.Origin);
            Plane = plane;
            return true;
        }

        public override GeometryBase Duplicate() => (TextEntity)MemberwiseClone();

        /// <summary>The box of the text's lines, each character taken as 0.6 of the height wide.</summary>
        public override BoundingBox GetBoundingBox(bool accurate)
        {
            var lines = (RichText ?? string.Empty).Split('\n');
            double width = 0.6 * TextHeight * lines.Max(l => l.Length);
            double height = TextHeight * lines.Length;
            var plane = Plane;
            plane.Rotate(TextRotationRadians, plane.ZAxis, plane.Origin);
            return new BoundingBox(new[] { plane.PointAt(0, 0), plane.PointAt(width, 0), plane.PointAt(width, height), plane.PointAt(0, height) });
        }
    }
}

namespace Rhino.Display
{
    public class DisplayMaterial
    {
        public DisplayMaterial() : this(new Material()) { }

        /// <summary>
        /// Carries over only the diffuse colour, shine and transparency; RhinoCommon's
        /// DisplayMaterial also takes the specular and emission colours from the material.
        /// </summary>
        public DisplayMaterial(Material material)
        {
            Diffuse = material.DiffuseColor;
            Shine = material.Shine;
            Transparency = material.Transparency;
        }

        public DisplayMaterial(Color diffuse) : this() { Diffuse = diffuse; }

        public Color Diffuse { get; set; }
        public double Shine { get; set; }
        public double Transparency { get; set; }
    }

    /// <summary>
    /// Has no members here, unlike RhinoCommon's point styles, so only a cast number or the default
    /// value can be passed.
    /// </summary>
    public enum PointStyle
    {
    }

    /// <summary>There is no viewport here: every draw call does nothing.</summary>
    public class DisplayPipeline
    {
        public void DrawMeshShaded(Mesh mesh, DisplayMaterial material) { }
        public void DrawMeshWires(Mesh mesh, Color color, int thickness) { }
        public void DrawCurve(Curve curve, Color color, int thickness) { }
        public void DrawAnnotation(TextEntity annotation, Color color) { }
        public void DrawPoint(Point3d point, PointStyle style, int radius, Color color) { }
    }
}
