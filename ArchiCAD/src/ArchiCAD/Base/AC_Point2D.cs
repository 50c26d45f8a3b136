using System;
using GH_IO.Types;
using Newtonsoft.Json;
using Rhino.Geometry;

namespace ArchiCAD.Base
{
  /// <summary>
	/// Representing a 2D point.
	/// </summary>
  [Serializable]
  [JsonObject()]
  public class AC_Point2D
  {
    /// <summary>
		/// The X coordinate of the point.
		/// </summary>
    [field: JsonProperty(PropertyName = "X")]
    public double X
    {
      get;
      set;
    }

    /// <summary>
		/// The Y coordinate of the point.
		/// </summary>
    [field: JsonProperty(PropertyName = "Y")]
    public double Y
    {
      get;
      set;
    }

    /// <summary>
		/// Gets the point in the ArchiCAD point format, the GH_Point2D type that could be gained by routine from Rhino point.
		/// </summary>
    public GH_Point2D GhPoint2D => new GH_Point2D(X, Y);

    /// <summary>
    /// Initializes a new <see cref="AC_Point2D"/> instance.
    /// </summary>
    public AC_Point2D()
    {
    }

    /// <summary>
    /// Initializes a new <see cref="AC_Point2D"/> instance.
    /// </summary>
    /// <param name="x">The x-coordinate.</param>
    /// <param name="y">The y-coordinate.</param>
    public AC_Point2D(double x, double y)
    {
      X = x;
      Y = y;
    }

    /// <summary>
    /// Initializes a new <see cref="AC_Point2D"/> instance.
    /// </summary>
    /// <param name="point"><see cref="GH_Point2D"/> instance that specifies the x- and y-coordinates of the new <see cref="AC_Point2D"/>.</param>
    public AC_Point2D(GH_Point2D point)
    {
      X = point.x;
      Y = point.y;
    }

    /// <summary>
    /// Converts Rhino 2D Point to ArchiCAD AC_Point2D.
    /// </summary>
    /// <param name="point">The Rhino 2D Point that will be converted.</param>
    /// <returns>The AC_Point2D result of the conversion.</returns>
    public static AC_Point2D ConvertToAc(Point2d point)
    {
      // Both axes share the scalar conversion used for 3D points, so 2D and 3D results agree in
      // units.
      double x = AC_Utility.Geometry.ConvertToAc(point.X, AC_Utility.ConnectionToReInfo.DoubleReturnType);
      double y = AC_Utility.Geometry.ConvertToAc(point.Y, AC_Utility.ConnectionToReInfo.DoubleReturnType);
      return new AC_Point2D(x, y);
    }

    /// <summary>
    /// Converts ArchiCAD AC_Point2D to Rhino Point2d.
    /// </summary>
    /// <param name="point">The AC_Point2D that will be converted.</param>
    /// <returns>The Rhino Point2d result of the conversion.</returns>
    public static Point2d ConvertToGh(AC_Point2D point)
    {
      double x = AC_Utility.Geometry.ConvertToGh(point.X, AC_Utility.ConnectionToReInfo.DoubleReturnType);
      double y = AC_Utility.Geometry.ConvertToGh(point.Y, AC_Utility.ConnectionToReInfo.DoubleReturnType);
      return new Point2d(x, y);
    }

    /// <summary>
    /// There is no unit conversion here, only a copy of the coordinates. Use ConvertToAc and
    /// ConvertToGh for unit changes.
    /// </summary>
    public static implicit operator AC_Point2D(GH_Point2D point)
    {
      return new AC_Point2D(point);
    }

    /// <summary>
    /// A null point throws here.
    /// </summary>
    public static implicit operator GH_Point2D(AC_Point2D point)
    {
      return point.GhPoint2D;
    }
  }
}
