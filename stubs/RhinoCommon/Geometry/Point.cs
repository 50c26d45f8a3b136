// Stand-in for RhinoCommon (the CAD host's API): points and vectors.
using System;
using System.Globalization;

namespace Rhino.Geometry
{
    /// <summary>
    /// Stub note: the stub's perpendicular is the cross product of the given vector with the world
    /// axis along which that vector's component is smallest. Its direction and length can therefore
    /// differ from RhinoCommon's, which takes the two largest components, swaps them, negates one
    /// and sets the third to zero. Callers that need a particular perpendicular should not rely on
    /// the stub's choice.
    /// </summary>
    public struct Point3d : IEquatable<Point3d>
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public Point3d(Vector3d vector) { X = vector.X; Y = vector.Y; Z = vector.Z; }
        public Point3d(Point3f point) { X = point.X; Y = point.Y; Z = point.Z; }

        public static Point3d Origin => new Point3d(0, 0, 0);
        public static Point3d Unset => new Point3d(RhinoMath.UnsetValue, RhinoMath.UnsetValue, RhinoMath.UnsetValue);

        public bool IsValid => RhinoMath.IsValidDouble(X) && RhinoMath.IsValidDouble(Y) && RhinoMath.IsValidDouble(Z);

        public double DistanceTo(Point3d other) => (this - other).Length;

        public void Transform(Transform xform) => this = xform * this;

        public static Point3d operator +(Point3d p, Vector3d v) => new Point3d(p.X + v.X, p.Y + v.Y, p.Z + v.Z);
        public static Point3d operator +(Point3d p, Point3d q) => new Point3d(p.X + q.X, p.Y + q.Y, p.Z + q.Z);
        public static Point3d operator -(Point3d p, Vector3d v) => new Point3d(p.X - v.X, p.Y - v.Y, p.Z - v.Z);
        public static Vector3d operator -(Point3d p, Point3d q) => new Vector3d(p.X - q.X, p.Y - q.Y, p.Z - q.Z);
        public static Point3d operator -(Point3d p) => new Point3d(-p.X, -p.Y, -p.Z);
        public static Point3d operator *(Point3d p, double d) => new Point3d(p.X * d, p.Y * d, p.Z * d);
        public static Point3d operator *(double d, Point3d p) => new Point3d(p.X * d, p.Y * d, p.Z * d);
        public static Point3d operator /(Point3d p, double d) => new Point3d(p.X / d, p.Y / d, p.Z / d);
        public static bool operator ==(Point3d a, Point3d b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        public static bool operator !=(Point3d a, Point3d b) => !(a == b);
        public static explicit operator Vector3d(Point3d p) => new Vector3d(p.X, p.Y, p.Z);
        public static implicit operator Point3d(Point3f p) => new Point3d(p.X, p.Y, p.Z);

        public bool Equals(Point3d other) => this == other;
        public override bool Equals(object obj) => obj is Point3d p && this == p;
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", X, Y, Z);
    }

    public struct Point3f
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }

        public Point3f(float x, float y, float z) { X = x; Y = y; Z = z; }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", X, Y, Z);
    }

    public struct Point2d
    {
        public double X { get; set; }
        public double Y { get; set; }

        public Point2d(double x, double y) { X = x; Y = y; }
        public Point2d(Point3d point) { X = point.X; Y = point.Y; }

        public static Point2d Unset => new Point2d(RhinoMath.UnsetValue, RhinoMath.UnsetValue);

        public double DistanceTo(Point2d other) => Math.Sqrt((X - other.X) * (X - other.X) + (Y - other.Y) * (Y - other.Y));

        public static bool operator ==(Point2d a, Point2d b) => a.X == b.X && a.Y == b.Y;
        public static bool operator !=(Point2d a, Point2d b) => !(a == b);
        public override bool Equals(object obj) => obj is Point2d p && this == p;
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0},{1}", X, Y);
    }

    public struct Vector3d : IEquatable<Vector3d>
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public Vector3d(Point3d point) { X = point.X; Y = point.Y; Z = point.Z; }

        public static Vector3d XAxis => new Vector3d(1, 0, 0);
        public static Vector3d YAxis => new Vector3d(0, 1, 0);
        public static Vector3d ZAxis => new Vector3d(0, 0, 1);
        public static Vector3d Zero => new Vector3d(0, 0, 0);
        public static Vector3d Unset => new Vector3d(RhinoMath.UnsetValue, RhinoMath.UnsetValue, RhinoMath.UnsetValue);

        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);
        public double SquareLength => X * X + Y * Y + Z * Z;
        public bool IsValid => RhinoMath.IsValidDouble(X) && RhinoMath.IsValidDouble(Y) && RhinoMath.IsValidDouble(Z);
        public bool IsZero => X == 0 && Y == 0 && Z == 0;

        public bool Unitize()
        {
            double length = Length;
            if (!(length > 0) || !IsValid)
                return false;
            X /= length; Y /= length; Z /= length;
            return true;
        }

        public void Transform(Transform xform)
        {
            double x = xform.M00 * X + xform.M01 * Y + xform.M02 * Z;
            double y = xform.M10 * X + xform.M11 * Y + xform.M12 * Z;
            double z = xform.M20 * X + xform.M21 * Y + xform.M22 * Z;
            X = x; Y = y; Z = z;
        }

        /// <summary>Sets this vector to one perpendicular to the given one.</summary>
        public bool PerpendicularTo(Vector3d other)
        {
            Vector3d v = Math.Abs(other.X) <= Math.Abs(other.Y) && Math.Abs(other.X) <= Math.Abs(other.Z) ? XAxis
                : Math.Abs(other.Y) <= Math.Abs(other.Z) ? YAxis : ZAxis;
            this = CrossProduct(other, v);
            return !IsZero;
        }

        /// <summary>1 when parallel, -1 when antiparallel, 0 otherwise (within the angle tolerance).</summary>
        public int IsParallelTo(Vector3d other) => IsParallelTo(other, RhinoMath.DefaultAngleTolerance);

        public int IsParallelTo(Vector3d other, double angleTolerance)
        {
            double l = Length * other.Length;
            if (!(l > 0))
                return 0;
            double cos = (this * other) / l;
            double cosTol = Math.Cos(angleTolerance);
            if (cos >= cosTol)
                return 1;
            if (cos <= -cosTol)
                return -1;
            return 0;
        }

        public bool IsPerpendicularTo(Vector3d other, double angleTolerance)
        {
            double l = Length * other.Length;
            if (!(l > 0))
                return false;
            return Math.Abs((this * other) / l) <= Math.Sin(angleTolerance);
        }

        public static Vector3d CrossProduct(Vector3d a, Vector3d b) =>
            new Vector3d(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);

        public static double VectorAngle(Vector3d a, Vector3d b)
        {
            if (!a.Unitize() || !b.Unitize())
                return RhinoMath.UnsetValue;
            double d = Math.Max(-1.0, Math.Min(1.0, a * b));
            return Math.Acos(d);
        }

        public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3d operator -(Vector3d a, Vector3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vector3d operator -(Vector3d a) => new Vector3d(-a.X, -a.Y, -a.Z);
        public static Vector3d operator *(Vector3d a, double d) => new Vector3d(a.X * d, a.Y * d, a.Z * d);
        public static Vector3d operator *(double d, Vector3d a) => new Vector3d(a.X * d, a.Y * d, a.Z * d);
        public static double operator *(Vector3d a, Vector3d b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        public static Vector3d operator /(Vector3d a, double d) => new Vector3d(a.X / d, a.Y / d, a.Z / d);
        public static bool operator ==(Vector3d a, Vector3d b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        public static bool operator !=(Vector3d a, Vector3d b) => !(a == b);
        public static explicit operator Point3d(Vector3d v) => new Point3d(v.X, v.Y, v.Z);

        public bool Equals(Vector3d other) => this == other;
        public override bool Equals(object obj) => obj is Vector3d v && this == v;
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", X, Y, Z);
    }

    public struct Vector2d
    {
        public double X { get; set; }
        public double Y { get; set; }

        public Vector2d(double x, double y) { X = x; Y = y; }

        public double Length => Math.Sqrt(X * X + Y * Y);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0},{1}", X, Y);
    }
}
