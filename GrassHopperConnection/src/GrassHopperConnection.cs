/*
 * Plain data classes for 3D points, edges, polygons, vectors, 2D points and a coordinate frame,
 * with public fields and copy constructors. Edges and polygons store integer indices rather than
 * point objects, so they are only meaningful next to a separate point list. Every bool return and
 * the edge constructor's smooth flag are marshaled as one-byte values.
 */
using System.Collections.Generic;
using System.Security.Permissions;
using System.Runtime.InteropServices;





namespace GrassHopperConnection
{
    public class PointManaged
    {

        public PointManaged(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
        public PointManaged(PointManaged other)
        {
            x = other.x;
            y = other.y;
            z = other.z;

        }
        public PointManaged()
        {
            x = 0;
            y = 0;
            z = 0;
        }
        /// <summary>
        /// Coordinates are compared exactly, with no tolerance, and the runtime type must match, so
        /// an instance of a derived type never equals a base instance.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            PointManaged p = obj as PointManaged;
            return (x == p.x) && (y == p.y) && (z == p.z);
        }

        public override int GetHashCode()
        {
            // The result is effectively the sum of the three coordinate hashes, so points that are
            // equal under Equals always get the same hash.
            return (x.GetHashCode()) + (y.GetHashCode()) + (z.GetHashCode()).GetHashCode();
        }

        public double x = 0;
        public double y = 0;
        public double z = 0;

    };

    public class EdgeManaged
    {

        public EdgeManaged(int P1, int P2, [MarshalAs(UnmanagedType.U1)] bool smooth)
        {
            this.P1 = P1;
            this.P2 = P2;
            this.isSmooth = smooth;
        }
        public EdgeManaged(EdgeManaged other)
        {
            P1 = other.P1;
            P2 = other.P2;
            isSmooth = other.isSmooth;
        }
        public EdgeManaged()
        {
            // With the parameterless constructor, both indices are -1, which is not a valid index
            // into any list.
            P1 = -1;
            P2 = -1;
            isSmooth = false;
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;

            EdgeManaged p = obj as EdgeManaged;
            // Direction is ignored but smoothness is not: (3,7,smooth) equals (7,3,smooth) but not
            // (3,7,not smooth).
            return (((P1 == p.P1) && (P2 == p.P2) && (isSmooth == p.isSmooth)) || ((P1 == p.P2) && (P2 == p.P1) && (isSmooth == p.isSmooth)));
        }

        public override int GetHashCode()
        {
            // Summing the indices is order-independent, which keeps the hash consistent with the
            // direction-free Equals: (3,7) and (7,3) both hash to 10.
            return (P1.GetHashCode() + P2.GetHashCode());
        }

        public int P1;
        public int P2;
        public bool isSmooth = false;

    };

    public class PolygonManaged
    {

        public PolygonManaged(PolygonManaged other)
        {
            // The lists are shared rather than copied, so adding a point or edge through either
            // object changes both.
            Points = other.Points;
            Edges = other.Edges;

        }
        public PolygonManaged()
        {
            Points = new List<int>();
            Edges = new List<int>();
        }

        public void AddPoint(int P)
        {
            Points.Add(P);
        }

        public void AddEdge(int P)
        {
            Edges.Add(P);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsTriangle()
        {
            // Only the point count is checked; the Edges list plays no part in IsTriangle or
            // IsQuad.
            return Points.Count == 3;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsQuad()
        {
            return Points.Count == 4;
        }

        public List<int> Points;
        public List<int> Edges;
    };

    public class VectorManaged
    {


        public VectorManaged(double X, double Y, double Z)
        { this.X = X; this.Y = Y; this.Z = Z; }
        public VectorManaged(VectorManaged other)
        { X = other.X; Y = other.Y; Z = other.Z; }

        public VectorManaged()
        {
        }

        /// <summary>
        /// The parameterless constructor leaves all components at -1, not zero.
        /// </summary>
        public double X = -1;
        public double Y = -1;
        public double Z = -1;
    };

    public class Point2DManaged
    {

        public Point2DManaged(double x, double y)
        {
            this.X = x;
            this.Y = y;

        }

        public Point2DManaged(Point2DManaged other)
        {
            this.X = other.X;
            this.Y = other.Y;
        }
        public Point2DManaged()
        {
            X = 0;
            Y = 0;

        }


        [return: MarshalAs(UnmanagedType.U1)]
        public bool EpsilonEquals(Point2DManaged other, double eps)
        {
            double dx = other.X - this.X, dy = other.Y - this.Y;
            // The squared distance is compared with eps squared, so no square root is needed. With
            // the default eps of 1e-5, a point offset by (3e-6, 4e-6) is at distance 5e-6 and
            // counts as equal. The comparison is strict, so a distance of exactly eps counts as
            // different.
            return (dy * dy + dx * dx) < eps * eps;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool EpsilonEquals(Point2DManaged other)
        {
            return EpsilonEquals(other, 1.0e-5);
        }
        public double X;
        public double Y;





    };

    public class TransContainer
    {
        public TransContainer(TransContainer other)
        {
            // The center and axes are duplicated, so changing the copy's frame leaves the source
            // frame unchanged.
            center = new PointManaged(other.center);
            xAxis = new VectorManaged(other.xAxis);
            yAxis = new VectorManaged(other.yAxis);
            zAxis = new VectorManaged(other.zAxis);
        }

        public TransContainer(PointManaged center, VectorManaged xAxis, VectorManaged yAxis, VectorManaged zAxis)
        {
            // Unlike the copy constructor, this constructor keeps the caller's objects, so later
            // changes to them show through in the frame.
            this.center = center;
            this.xAxis = xAxis;
            this.yAxis = yAxis;
            this.zAxis = zAxis;
        }

        /// <summary>
        /// Fields keep their initializers: the frame sits at the origin with unit X, Y and Z axes.
        /// </summary>
        public TransContainer()
        {
        }

        public PointManaged center = new PointManaged(0, 0, 0);
        public VectorManaged xAxis = new VectorManaged(1, 0, 0);
        public VectorManaged yAxis = new VectorManaged(0, 1, 0);
        public VectorManaged zAxis = new VectorManaged(0, 0, 1);



    };



}
