using System;
using System.Runtime.Serialization;
using GH_IO.Types;
using Rhino.Geometry;

namespace ArchiCAD.Base
{
  /// <summary>
  ///   Represents the properties of an ArchiCAD segment that has a line geometric type.
  /// </summary>
  [Serializable]
  [DataContract]
  public class AC_Line : AC_Curve
  {
    /// <summary>Version of the ArchiCAD line.</summary>
    private readonly Version mVersion;

    /// <summary>
    /// Makes a duplicate copy of the geometric object.
    /// </summary>
    /// <returns>If the copy succeeds, a Line that is a copy of this Line is returned.<para/>If the copy fails, null is returned.</returns>
    public override Curve Curve => new LineCurve(ConvertToGh(this));

    /// <summary>
    /// Gets the version number of the class definition.
    /// </summary>
    public Version Version => mVersion;

    /// <summary>
    /// Default <see cref="AC_Line"/> constructor.
    /// </summary>
    public AC_Line() : base(AC_Curve_Type.AC_Line)
    {
      // The base constructor fixes the curve type as a line before this runs.
      mVersion = new Version(2, 0, 0);
    }

    /// <summary>
    /// Initializes a new <see cref="AC_Line"/> instance.
    /// </summary>
    /// <param name="line">Geometric line with start and end point.</param>
    public AC_Line(Line line) : this()
    {
      mStartPoint = new AC_Point3D(line.From);
      mEndPoint = new AC_Point3D(line.To);
      // Line.PointAt takes the normalized parameter: 0.5 is the midpoint.
      mMidPoint = new AC_Point3D(line.PointAt(0.5));
    }

    /// <summary>
    /// Initializes a new <see cref="AC_Line"/> instance.
    /// </summary>
    /// <param name="startPoint">Start point of the line.</param>
    /// <param name="endPoint">End point of the line.</param>
    public AC_Line(AC_Point3D startPoint, AC_Point3D endPoint) : this()
    {
      mStartPoint = startPoint;
      mEndPoint = endPoint;
      // The average of the ends is computed through the point operators and then copied into a new
      // point.
      mMidPoint = new AC_Point3D((GH_Point3D)((startPoint + endPoint)/2.0));
    }

    /// <summary>
    /// Converts Rhino Line to ArchiCAD AC_Line.
    /// </summary>
    /// <param name="line">Rhino line which will be converted.</param>
    /// <returns>ArchiCAD line result of the conversion.</returns>
    public static AC_Line ConvertToAc(Line line)
    {
      // The ends are converted into ArchiCAD units first, and the midpoint is derived from the
      // converted points.
      var p0 = AC_Utility.Geometry.ConvertToAc(line.From);
      var p1 = AC_Utility.Geometry.ConvertToAc(line.To);
      return new AC_Line(p0, p1);
    }

    /// <summary>
    /// Converts ArchiCAD AC_Line to Rhino Line.
    /// </summary>
    /// <param name="line">ArchiCAD line which will be converted.</param>
    /// <returns>Rhino line result of the conversion.</returns>
    public static Line ConvertToGh(AC_Line line)
    {
      // The midpoint is ignored. A line is rebuilt from its ends only.
      var p0 = AC_Utility.Geometry.ConvertToGh(line.mStartPoint); 
      var p1 = AC_Utility.Geometry.ConvertToGh(line.mEndPoint);
      return new Line(p0, p1);
    }

    /// <summary>
    /// Inverts the corresponding line start and end point of the ArchiCAD segment.
    /// </summary>
    public override void Flip()
    {
      // The midpoint stays valid after a swap, because it is symmetric. IsInverted is not toggled
      // here.
      var temPoint = mStartPoint;
      mStartPoint = mEndPoint;
      mEndPoint = temPoint;
    }
  }
}
