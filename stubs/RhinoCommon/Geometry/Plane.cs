// Stand-in for RhinoCommon (the CAD host's API): planes, transforms, intervals and bounding boxes.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Rhino.Geometry
{
    public struct Plane
    {
        public Point3d Origin { get; set; }
        public Vector3d XAxis { get; set; }
        public Vector3d YAxis { get; set; }
        public Vector3d ZAxis { get; set; }
        public Vector3d Normal => ZAxis;

        public Plane(Plane other) { this = other; }

        public Plane(Point3d origin, Vector3d normal) : this()
        {
            Origin = origin;
            Vector3d z = normal;
            z.Unitize();
            Vector3d x;
            if (Math.Abs(z.X) < RhinoMath.SqrtEpsilon && Math.Abs(z.Y) < RhinoMath.SqrtEpsilon)
                x = Vector3d.XAxis;
            else
                x = new Vector3d(-z.Y, z.X, 0);
            x.Unitize();
            ZAxis = z;
            XAxis = x;
            YAxis = Vector3d.CrossProduct(z, x);
        }

        public Plane(Point3d origin, Vector3d xDirection, Vector3d yDirection) : this()
        {
            Origin = origin;
            Vector3d x = xDirection;
            x.Unitize();
            Vector3d z = Vector3d.CrossProduct(xDirection, yDirection);
            z.Unitize();
            XAxis = x;
            ZAxis = z;
            YAxis = Vector3d.CrossProduct(z, x);
        }

        public Plane(Point3d origin, Point3d xPoint, Point3d yPoint) : this(origin, xPoint - origin, yPoint - origin) { }

        public static Plane WorldXY => new Plane { Origin = Point3d.Origin, XAxis = Vector3d.XAxis, YAxis = Vector3d.YAxis, ZAxis = Vector3d.ZAxis };
        public static Plane Unset => new Plane { Origin = Point3d.Unset, XAxis = Vector3d.Unset, YAxis = Vector3d.Unset, ZAxis = Vector3d.Unset };

        /// <summary>
        /// Only the X and Y axes are tested here (their unit length and their dot product); the Z
        /// axis is never checked. In RhinoCommon a plane is valid only when all three axes form an
        /// orthonormal right-handed frame.
        /// </summary>
        public bool IsValid => Origin.IsValid && XAxis.IsValid && YAxis.IsValid && ZAxis.IsValid
            && Math.Abs(XAxis.Length - 1) < RhinoMath.SqrtEpsilon && Math.Abs(YAxis.Length - 1) < RhinoMath.SqrtEpsilon
            && Math.Abs(XAxis * YAxis) < RhinoMath.SqrtEpsilon;

        public Point3d PointAt(double u, double v) => Origin + u * XAxis + v * YAxis;
        public Point3d PointAt(double u, double v, double w) => Origin + u * XAxis + v * YAxis + w * ZAxis;

        public bool ClosestParameter(Point3d point, out double s, out double t)
        {
            Vector3d d = point - Origin;
            s = d * XAxis;
            t = d * YAxis;
            return true;
        }

        public double DistanceTo(Point3d point) => (point - Origin) * ZAxis;

        /// <summary>Swaps the X and Y axes and reverses the Z axis.</summary>
        public void Flip()
        {
            Vector3d x = XAxis;
            XAxis = YAxis;
            YAxis = x;
            ZAxis = -ZAxis;
        }

        public bool Transform(Transform xform)
        {
            Point3d o = xform * Origin;
            Vector3d x = (xform * (Origin + XAxis)) - o;
            Vector3d y = (xform * (Origin + YAxis)) - o;
            this = new Plane(o, x, y);
            return IsValid;
        }

        /// <summary>
        /// This stub makes the method internal, so other assemblies cannot call it; RhinoCommon's
        /// Plane.Rotate with an angle, an axis and a centre is public.
        /// </summary>
        internal bool Rotate(double angle, Vector3d axis, Point3d centerOfRotation) => Transform(Geometry.Transform.Rotation(angle, axis, centerOfRotation));

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "Origin={0} XAxis={1} YAxis={2} ZAxis={3}", Origin, XAxis, YAxis, ZAxis);
    }

    /// <summary>A 4x4 matrix acting on homogeneous points.</summary>
    public struct Transform
    {
        public double M00 { get; set; }
        public double M01 { get; set; }
        public double M02 { get; set; }
        public double M03 { get; set; }
        public double M10 { get; set; }
        public double M11 { get; set; }
        public double M12 { get; set; }
        public double M13 { get; set; }
        public double M20 { get; set; }
        public double M21 { get; set; }
        public double M22 { get; set; }
        public double M23 { get; set; }
        public double M30 { get; set; }
        public double M31 { get; set; }
        public double M32 { get; set; }
        public double M33 { get; set; }

        public Transform(double diagonal) : this()
        {
            M00 = M11 = M22 = M33 = diagonal;
        }

        public double this[int row, int column]
        {
            get
            {
                switch (row * 4 + column)
                {
                    case 0: return M00; case 1: return M01; case 2: return M02; case 3: return M03;
                    case 4: return M10; case 5: return M11; case 6: return M12; case 7: return M13;
                    case 8: return M20; case 9: return M21; case 10: return M22; case 11: return M23;
                    case 12: return M30; case 13: return M31; case 14: return M32; case 15: return M33;
                    default: throw new IndexOutOfRangeException();
                }
            }
            set
            {
                switch (row * 4 + column)
                {
                    case 0: M00 = value; break; case 1: M01 = value; break; case 2: M02 = value; break; case 3: M03 = value; break;
                    case 4: M10 = value; break; case 5: M11 = value; break; case 6: M12 = value; break; case 7: M13 = value; break;
                    case 8: M20 = value; break; case 9: M21 = value; break; case 10: M22 = value; break; case 11: M23 = value; break;
                    case 12: M30 = value; break; case 13: M31 = value; break; case 14: M32 = value; break; case 15: M33 = value; break;
                    default: throw new IndexOutOfRangeException();
                }
            }
        }

        public static Transform Identity => new Transform(1.0);

        public static Transform Unset
        {
            get
            {
                var t = new Transform();
                for (int i = 0; i < 16; i++)
                    t[i / 4, i % 4] = RhinoMath.UnsetValue;
                return t;
            }
        }

        public static Transform Translation(Vector3d motion) => Translation(motion.X, motion.Y, motion.Z);

        public static Transform Translation(double dx, double dy, double dz)
        {
            var t = Identity;
            t.M03 = dx; t.M13 = dy; t.M23 = dz;
            return t;
        }

        /// <summary>Scales along the plane's axes about its origin.</summary>
        public static Transform Scale(Plane plane, double xScaleFactor, double yScaleFactor, double zScaleFactor)
        {
            var s = Identity;
            s.M00 = xScaleFactor; s.M11 = yScaleFactor; s.M22 = zScaleFactor;
            return ChangeBasis(plane, Plane.WorldXY) * s * ChangeBasis(Plane.WorldXY, plane);
        }

        /// <summary>Rotation about an axis through a centre (right-hand rule).</summary>
        public static Transform Rotation(double angleRadians, Vector3d rotationAxis, Point3d rotationCenter)
        {
            Vector3d a = rotationAxis;
            if (!a.Unitize())
                return Identity;
            double c = Math.Cos(angleRadians), s = Math.Sin(angleRadians), v = 1 - c;
            var r = Identity;
            r.M00 = a.X * a.X * v + c; r.M01 = a.X * a.Y * v - a.Z * s; r.M02 = a.X * a.Z * v + a.Y * s;
            r.M10 = a.Y * a.X * v + a.Z * s; r.M11 = a.Y * a.Y * v + c; r.M12 = a.Y * a.Z * v - a.X * s;
            r.M20 = a.Z * a.X * v - a.Y * s; r.M21 = a.Z * a.Y * v + a.X * s; r.M22 = a.Z * a.Z * v + c;
            Vector3d center = new Vector3d(rotationCenter);
            return Translation(center) * r * Translation(-center);
        }

        public static Transform Rotation(double angleRadians, Point3d rotationCenter) => Rotation(angleRadians, Vector3d.ZAxis, rotationCenter);

        /// <summary>Rotation that turns the start direction onto the end direction.</summary>
        public static Transform Rotation(Vector3d startDirection, Vector3d endDirection, Point3d rotationCenter)
        {
            Vector3d axis = Vector3d.CrossProduct(startDirection, endDirection);
            double angle = Vector3d.VectorAngle(startDirection, endDirection);
            if (!RhinoMath.IsValidDouble(angle))
                return Identity;
            if (axis.Length < RhinoMath.ZeroTolerance)
            {
                if (angle < Math.PI / 2)
                    return Identity;
                axis.PerpendicularTo(startDirection);
            }
            return Rotation(angle, axis, rotationCenter);
        }

        /// <summary>Projects points along the plane's normal onto the plane.</summary>
        public static Transform PlanarProjection(Plane plane)
        {
            Vector3d n = plane.ZAxis;
            n.Unitize();
            var t = Identity;
            t.M00 = 1 - n.X * n.X; t.M01 = -n.X * n.Y; t.M02 = -n.X * n.Z;
            t.M10 = -n.Y * n.X; t.M11 = 1 - n.Y * n.Y; t.M12 = -n.Y * n.Z;
            t.M20 = -n.Z * n.X; t.M21 = -n.Z * n.Y; t.M22 = 1 - n.Z * n.Z;
            double d = new Vector3d(plane.Origin) * n;
            t.M03 = d * n.X; t.M13 = d * n.Y; t.M23 = d * n.Z;
            return t;
        }

        /// <summary>Maps a point whose coordinates in plane1 are (u, v, w) to the point with the same coordinates in plane0.</summary>
        public static Transform ChangeBasis(Plane plane0, Plane plane1)
        {
            var toLocal = Identity;
            Vector3d x = plane1.XAxis, y = plane1.YAxis, z = plane1.ZAxis;
            Vector3d o = new Vector3d(plane1.Origin);
            toLocal.M00 = x.X; toLocal.M01 = x.Y; toLocal.M02 = x.Z; toLocal.M03 = -(x * o);
            toLocal.M10 = y.X; toLocal.M11 = y.Y; toLocal.M12 = y.Z; toLocal.M13 = -(y * o);
            toLocal.M20 = z.X; toLocal.M21 = z.Y; toLocal.M22 = z.Z; toLocal.M23 = -(z * o);

            var toWorld = Identity;
            toWorld.M00 = plane0.XAxis.X; toWorld.M01 = plane0.YAxis.X; toWorld.M02 = plane0.ZAxis.X; toWorld.M03 = plane0.Origin.X;
            toWorld.M10 = plane0.XAxis.Y; toWorld.M11 = plane0.YAxis.Y; toWorld.M12 = plane0.ZAxis.Y; toWorld.M13 = plane0.Origin.Y;
            toWorld.M20 = plane0.XAxis.Z; toWorld.M21 = plane0.YAxis.Z; toWorld.M22 = plane0.ZAxis.Z; toWorld.M23 = plane0.Origin.Z;
            return toWorld * toLocal;
        }

        /// <summary>Reflection in the plane through the point with the given normal.</summary>
        public static Transform Mirror(Point3d pointOnMirrorPlane, Vector3d normalToMirrorPlane)
        {
            Vector3d n = normalToMirrorPlane;
            n.Unitize();
            var t = Identity;
            t.M00 = 1 - 2 * n.X * n.X; t.M01 = -2 * n.X * n.Y; t.M02 = -2 * n.X * n.Z;
            t.M10 = -2 * n.Y * n.X; t.M11 = 1 - 2 * n.Y * n.Y; t.M12 = -2 * n.Y * n.Z;
            t.M20 = -2 * n.Z * n.X; t.M21 = -2 * n.Z * n.Y; t.M22 = 1 - 2 * n.Z * n.Z;
            double d = 2 * (n * new Vector3d(pointOnMirrorPlane));
            t.M03 = d * n.X; t.M13 = d * n.Y; t.M23 = d * n.Z;
            return t;
        }

        public double Determinant
        {
            get
            {
                var m = new double[4, 4];
                for (int i = 0; i < 16; i++)
                    m[i / 4, i % 4] = this[i / 4, i % 4];
                double det = 1;
                for (int c = 0; c < 4; c++)
                {
                    int pivot = c;
                    for (int r = c + 1; r < 4; r++)
                        if (Math.Abs(m[r, c]) > Math.Abs(m[pivot, c]))
                            pivot = r;
                    if (m[pivot, c] == 0)
                        return 0;
                    if (pivot != c)
                    {
                        det = -det;
                        for (int j = 0; j < 4; j++)
                        {
                            double tmp = m[c, j]; m[c, j] = m[pivot, j]; m[pivot, j] = tmp;
                        }
                    }
                    det *= m[c, c];
                    for (int r = c + 1; r < 4; r++)
                    {
                        double f = m[r, c] / m[c, c];
                        for (int j = c; j < 4; j++)
                            m[r, j] -= f * m[c, j];
                    }
                }
                return det;
            }
        }

        private bool IsAffine => M30 == 0 && M31 == 0 && M32 == 0 && M33 == 1;

        /// <summary>Splits an affine transform into its linear part and its translation.</summary>
        public bool DecomposeAffine(out Transform linear, out Vector3d translation)
        {
            translation = new Vector3d(M03, M13, M23);
            linear = this;
            linear.M03 = linear.M13 = linear.M23 = 0;
            return IsAffine;
        }

        /// <summary>
        /// Splits an affine transform into translation * rotation * orthogonal * diagonal * orthogonal^T (the polar
        /// decomposition of its linear part, the stretch then split by its eigenvectors).
        /// </summary>
        public bool DecomposeAffine(out Vector3d translation, out Transform rotation, out Transform orthogonal, out Vector3d diagonal)
        {
            DecomposeAffine(out Transform linear, out translation);
            rotation = Identity;
            orthogonal = Identity;
            diagonal = new Vector3d(1, 1, 1);
            if (!IsAffine || Math.Abs(linear.Determinant) < 1e-300)
                return false;
            // Polar decomposition: R = (R + R^-T) / 2 until it settles.
            Transform r = linear;
            for (int k = 0; k < 100; k++)
            {
                if (!r.TryGetInverse(out Transform inverse))
                    return false;
                var next = Identity;
                double change = 0;
                for (int i = 0; i < 3; i++)
                    for (int j = 0; j < 3; j++)
                    {
                        next[i, j] = 0.5 * (r[i, j] + inverse[j, i]);
                        change = Math.Max(change, Math.Abs(next[i, j] - r[i, j]));
                    }
                r = next;
                if (change < 1e-15)
                    break;
            }
            rotation = r;
            // The stretch S = R^T L is symmetric: Jacobi rotations diagonalize it.
            var s = new double[3, 3];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    for (int k = 0; k < 3; k++)
                        s[i, j] += r[k, i] * linear[k, j];
            var v = new double[3, 3] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
            for (int sweep = 0; sweep < 50; sweep++)
            {
                double off = Math.Abs(s[0, 1]) + Math.Abs(s[0, 2]) + Math.Abs(s[1, 2]);
                if (off < 1e-15)
                    break;
                for (int p = 0; p < 2; p++)
                    for (int q = p + 1; q < 3; q++)
                    {
                        if (Math.Abs(s[p, q]) < 1e-300)
                            continue;
                        double theta = 0.5 * Math.Atan2(2 * s[p, q], s[q, q] - s[p, p]);
                        double c = Math.Cos(theta), sn = Math.Sin(theta);
                        for (int k = 0; k < 3; k++)
                        {
                            double skp = s[k, p], skq = s[k, q];
                            s[k, p] = c * skp - sn * skq;
                            s[k, q] = sn * skp + c * skq;
                        }
                        for (int k = 0; k < 3; k++)
                        {
                            double spk = s[p, k], sqk = s[q, k];
                            s[p, k] = c * spk - sn * sqk;
                            s[q, k] = sn * spk + c * sqk;
                        }
                        for (int k = 0; k < 3; k++)
                        {
                            double vkp = v[k, p], vkq = v[k, q];
                            v[k, p] = c * vkp - sn * vkq;
                            v[k, q] = sn * vkp + c * vkq;
                        }
                    }
            }
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    orthogonal[i, j] = v[i, j];
            diagonal = new Vector3d(s[0, 0], s[1, 1], s[2, 2]);
            return true;
        }

        /// <summary>Angles of a rotation written as Rz(yaw) * Ry(pitch) * Rx(roll).</summary>
        public bool GetYawPitchRoll(out double yaw, out double pitch, out double roll)
        {
            pitch = Math.Asin(Math.Max(-1, Math.Min(1, -M20)));
            if (Math.Abs(M20) < 1 - 1e-12)
            {
                yaw = Math.Atan2(M10, M00);
                roll = Math.Atan2(M21, M22);
            }
            else
            {
                yaw = Math.Atan2(-M01, M11);
                roll = 0;
            }
            return IsAffine && Math.Abs(Determinant - 1) < 1e-9;
        }

        public static Transform Multiply(Transform a, Transform b) => a * b;

        public static Transform operator *(Transform a, Transform b)
        {
            var r = new Transform();
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                {
                    double sum = 0;
                    for (int k = 0; k < 4; k++)
                        sum += a[i, k] * b[k, j];
                    r[i, j] = sum;
                }
            return r;
        }

        public static Point3d operator *(Transform t, Point3d p)
        {
            double x = t.M00 * p.X + t.M01 * p.Y + t.M02 * p.Z + t.M03;
            double y = t.M10 * p.X + t.M11 * p.Y + t.M12 * p.Z + t.M13;
            double z = t.M20 * p.X + t.M21 * p.Y + t.M22 * p.Z + t.M23;
            double w = t.M30 * p.X + t.M31 * p.Y + t.M32 * p.Z + t.M33;
            if (w != 0 && w != 1)
                return new Point3d(x / w, y / w, z / w);
            return new Point3d(x, y, z);
        }

        public static Vector3d operator *(Transform t, Vector3d v)
        {
            v.Transform(t);
            return v;
        }

        public bool TryGetInverse(out Transform inverse)
        {
            // Gauss-Jordan elimination with partial pivoting.
            var a = new double[4, 8];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                    a[i, j] = this[i, j];
                a[i, 4 + i] = 1;
            }
            for (int c = 0; c < 4; c++)
            {
                int pivot = c;
                for (int r = c + 1; r < 4; r++)
                    if (Math.Abs(a[r, c]) > Math.Abs(a[pivot, c]))
                        pivot = r;
                if (Math.Abs(a[pivot, c]) < 1e-300)
                {
                    inverse = Unset;
                    return false;
                }
                for (int j = 0; j < 8; j++)
                {
                    double tmp = a[c, j]; a[c, j] = a[pivot, j]; a[pivot, j] = tmp;
                }
                double d = a[c, c];
                for (int j = 0; j < 8; j++)
                    a[c, j] /= d;
                for (int r = 0; r < 4; r++)
                {
                    if (r == c)
                        continue;
                    double f = a[r, c];
                    for (int j = 0; j < 8; j++)
                        a[r, j] -= f * a[c, j];
                }
            }
            inverse = new Transform();
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    inverse[i, j] = a[i, 4 + j];
            return true;
        }

        public static bool operator ==(Transform a, Transform b)
        {
            for (int i = 0; i < 16; i++)
                if (a[i / 4, i % 4] != b[i / 4, i % 4])
                    return false;
            return true;
        }

        public static bool operator !=(Transform a, Transform b) => !(a == b);
        public override bool Equals(object obj) => obj is Transform t && this == t;
        public override int GetHashCode() => M00.GetHashCode() ^ M11.GetHashCode() ^ M22.GetHashCode() ^ M03.GetHashCode();
    }

    public struct Interval
    {
        public double T0 { get; set; }
        public double T1 { get; set; }

        public Interval(double t0, double t1) { T0 = t0; T1 = t1; }

        public static Interval Unset => new Interval(RhinoMath.UnsetValue, RhinoMath.UnsetValue);

        public double Min => Math.Min(T0, T1);
        public double Max => Math.Max(T0, T1);
        public double Length => T1 - T0;
        public double Mid => 0.5 * (T0 + T1);
        public bool IsValid => RhinoMath.IsValidDouble(T0) && RhinoMath.IsValidDouble(T1);

        public double ParameterAt(double normalizedParameter) => T0 + normalizedParameter * (T1 - T0);
        public double NormalizedParameterAt(double intervalParameter) => T1 == T0 ? 0 : (intervalParameter - T0) / (T1 - T0);

        public static bool operator ==(Interval a, Interval b) => a.T0 == b.T0 && a.T1 == b.T1;
        public static bool operator !=(Interval a, Interval b) => !(a == b);
        public override bool Equals(object obj) => obj is Interval i && this == i;
        public override int GetHashCode() => T0.GetHashCode() ^ (T1.GetHashCode() * 397);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0} To {1}", T0, T1);
    }

    public struct BoundingBox
    {
        public Point3d Min { get; set; }
        public Point3d Max { get; set; }

        public BoundingBox(Point3d min, Point3d max) { Min = min; Max = max; }

        public BoundingBox(IEnumerable<Point3d> points) : this()
        {
            this = Empty;
            foreach (Point3d p in points)
                Union(p);
        }

        public static BoundingBox Empty => new BoundingBox(new Point3d(1, 0, 0), new Point3d(-1, 0, 0));
        public static BoundingBox Unset => new BoundingBox(Point3d.Unset, Point3d.Unset);

        public bool IsValid => Min.IsValid && Max.IsValid && Min.X <= Max.X && Min.Y <= Max.Y && Min.Z <= Max.Z;
        public Vector3d Diagonal => Max - Min;

        public void Union(Point3d point)
        {
            if (!IsValid)
            {
                Min = point;
                Max = point;
                return;
            }
            Min = new Point3d(Math.Min(Min.X, point.X), Math.Min(Min.Y, point.Y), Math.Min(Min.Z, point.Z));
            Max = new Point3d(Math.Max(Max.X, point.X), Math.Max(Max.Y, point.Y), Math.Max(Max.Z, point.Z));
        }

        public void Union(BoundingBox other)
        {
            if (!other.IsValid)
                return;
            Union(other.Min);
            Union(other.Max);
        }

        public static BoundingBox Union(BoundingBox a, BoundingBox b)
        {
            a.Union(b);
            return a;
        }

        public Point3d[] GetCorners() => new[]
        {
            new Point3d(Min.X, Min.Y, Min.Z), new Point3d(Max.X, Min.Y, Min.Z), new Point3d(Max.X, Max.Y, Min.Z), new Point3d(Min.X, Max.Y, Min.Z),
            new Point3d(Min.X, Min.Y, Max.Z), new Point3d(Max.X, Min.Y, Max.Z), new Point3d(Max.X, Max.Y, Max.Z), new Point3d(Min.X, Max.Y, Max.Z),
        };
    }
}
