/*
 * Common view of a curve wrapping a Rhino curve: its kind, start, mid and end points, slant angle,
 * a plane-parallel test, and Flip, which returns nothing and so acts on the curve itself.
 */
using ArchiCAD.Model.Geometry;

namespace ArchiCAD.Base
{
    public interface IAC_Curve
    {
        Rhino.Geometry.Curve Curve { get; }

        AC_Curve_Type Type { get; }

        AC_Point3D StartPoint { get; }

        AC_Point3D MidPoint { get; }

        AC_Point3D EndPoint { get; }

        double SlantAngle { get; }

        bool IsParallelTo(Rhino.Geometry.Plane plane);

        void Flip();
    }
}
