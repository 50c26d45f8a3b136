using System;
using GH_IO.Types;
using Newtonsoft.Json;
using Rhino.Geometry;

namespace ArchiCAD.Base
{
  /// <summary>
  /// Represents a point in three-dimensional space.
  /// </summary>
  [Serializable]
  [JsonObject]
  public class AC_Point3D
  {
    /// <summary>
    /// Gets or sets the X coordinate of the point.
    /// </summary>
    [field: JsonProperty(PropertyName = "X")]
    public double X
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the Y coordinate of the point.
    /// </summary>
    [field: JsonProperty(PropertyName = "Y")]
    public double Y
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the Z coordinate of the point.
    /// </summary>
    [field: JsonProperty(PropertyName = "Z")]
    public double Z
    {
      get;
      set;
    }

    /// <summary>
    /// Gets the point in the ArchiCAD point format, the GH_Point3D type that could be gained by routine from Rhino point.
    /// </summary>
    public GH_Point3D GhPoint3D => new GH_Point3D(X, Y, Z);

    /// <summary>
    /// Gets the point in the Rhino point format.
    /// </summary>
    public Point3d RhPoint3D => new Point3d(X, Y, Z);

    /// <summary>
    /// Default <see cref="AC_Point3D"/> constructor.
    /// </summary>
    public AC_Point3D()
    {
    }

    /// <summary>
    /// Initializes a new <see cref="AC_Point3D"/> instance.
    /// </summary>
    /// <param name="point"><see cref="Point3d"/> instance that specifies the x-, y-, and z-coordinates of the new <see cref="AC_Point3D"/>.</param>
    public AC_Point3D(Point3d point)
    {
      X = point.X;
      Y = point.Y;
      Z = point.Z;
    }

    /// <summary>
    /// Initializes a new <see cref="AC_Point3D"/> instance.
    /// </summary>
    /// <param name="x">The x-coordinate.</param>
    /// <param name="y">The y-coordinate.</param>
    /// <param name="z">The z-coordinate.</param>
    public AC_Point3D(double x, double y, double z)
    {
      X = x;
      Y = y;
      Z = z;
    }

    /// <summary>
    /// Initializes a new <see cref="AC_Point3D"/> instance.
    /// </summary>
    /// <param name="point"><see cref="GH_Point3D"/> instance that specifies the x-, y-, and z-coordinates of the new <see cref="AC_Point3D"/>.</param>
    public AC_Point3D(GH_Point3D point)
    {
      X = point.x;
      Y = point.y;
      Z = point.z;
    }

    /// <summary>
    /// Every operator returns a new point and leaves its operands unchanged. Null operands throw.
    /// </summary>
    public static AC_Point3D operator +(AC_Point3D point1, AC_Point3D point2)
    {
      return new AC_Point3D(point1.X + point2.X, point1.Y + point2.Y, point1.Z + point2.Z);
    }

    /// <summary>
    /// Dividing by zero gives infinities or NaN, not an exception.
    /// </summary>
    public static AC_Point3D operator /(AC_Point3D point,double num)
    {
      return new AC_Point3D(point.X/num, point.Y/num, point.Z/num);
    }

    public static implicit operator AC_Point3D(GH_Point3D point)
    {
      return new AC_Point3D(point);
    }

    /// <summary>
    /// This produces a fresh GH_Point3D value. Changes to it do not reach this point.
    /// </summary>
    public static implicit operator GH_Point3D(AC_Point3D point)
    {
      return point.GhPoint3D;
    }

    public static AC_Point3D operator *(AC_Point3D point, double num)
    {
      return new AC_Point3D(point.X * num, point.Y * num, point.Z * num);
    }

    public static AC_Point3D operator *(double num, AC_Point3D point)
    {
      return new AC_Point3D(point.X * num, point.Y * num, point.Z * num);
    }

    public static AC_Point3D operator -(AC_Point3D point1, AC_Point3D point2)
    {
      return new AC_Point3D(point1.X - point2.X, point1.Y - point2.Y, point1.Z - point2.Z);
    }

    /// <summary>
    /// Converts Rhino 3D Point to ArchiCAD AC_Point3D.
    /// </summary>
    /// <param name="point">The Rhino 3D Point that will be converted.</param>
    /// <returns>The AC_Point3D result of the conversion.</returns>
    public static AC_Point3D ConvertToAc(Point3d point)
    {
      // Each coordinate gets the same scalar conversion, so the point scales uniformly about the
      // origin.
      double x = AC_Utility.Geometry.ConvertToAc(point.X, AC_Utility.ConnectionToReInfo.DoubleReturnType);
      double y = AC_Utility.Geometry.ConvertToAc(point.Y, AC_Utility.ConnectionToReInfo.DoubleReturnType);
      double z = AC_Utility.Geometry.ConvertToAc(point.Z, AC_Utility.ConnectionToReInfo.DoubleReturnType);
      return new AC_Point3D(x, y, z);
    }

    /// <summary>
    /// Converts ArchiCAD AC_Point3D to Rhino Point3d.
    /// </summary>
    /// <param name="point">The AC_Point3D that will be converted.</param>
    /// <returns>The Rhino Point3d result of the conversion.</returns>
    public static Point3d ConvertToGh(AC_Point3D point)
    {
      double x = AC_Utility.Geometry.ConvertToGh(point.X, AC_Utility.ConnectionToReInfo.DoubleReturnType);
      double y = AC_Utility.Geometry.ConvertToGh(point.Y, AC_Utility.ConnectionToReInfo.DoubleReturnType);
      double z = AC_Utility.Geometry.ConvertToGh(point.Z, AC_Utility.ConnectionToReInfo.DoubleReturnType);
      return new Point3d(x, y, z);
    }

    /// <summary>
    /// Gets the distance from this point to a specified point.
    /// </summary>
    /// <param name="point">Specified point.</param>
    /// <returns>Distance between the two three-dimensional points.</returns>
    public double DistanceTo(AC_Point3D point)
    {
      // Copies are made into Rhino points so that RhinoCommon's distance can be used. The result
      // is in this point's units, without conversion.
      var tPoint0 = new Point3d(X, Y, Z);
      var tPoint1 = new Point3d(point.X, point.Y, point.Z);
      return tPoint0.DistanceTo(tPoint1);
    }
  }
}
