using System;
using System.Runtime.Serialization;
using Rhino.Geometry;

namespace ArchiCAD.Base
{
  /// <summary>
  ///   Represents the properties of an ArchiCAD segment that has an arc geometric type.
  /// </summary>
  [Serializable]
  [DataContract]
  public class AC_Arc : AC_Curve
  {
    /// <summary>
    /// Makes a duplicate copy of the geometric object.
    /// </summary>
    public override Curve Curve => new ArcCurve(ConvertToGh(this));

    /// <summary>
    /// Gets the sweep angle of the arc in radians.
    /// </summary>
    public double Angle => new Arc(mStartPoint.RhPoint3D, mMidPoint.RhPoint3D, mEndPoint.RhPoint3D).Angle;

    /// <summary>
    /// Default <see cref="AC_Arc"/> constructor.
    /// </summary>
    public AC_Arc() : base(AC_Curve_Type.AC_Arc)
    {
    }

    /// <summary>
    /// Initializes a new <see cref="AC_Arc"/> instance.
    /// </summary>
    /// <param name="startPoint">Start point of the arc.</param>
    /// <param name="midPoint">Point of the arc halfway along it.</param>
    /// <param name="endPoint">End point of the arc.</param>
    public AC_Arc(AC_Point3D startPoint, AC_Point3D midPoint, AC_Point3D endPoint) : this()
    {
      mStartPoint = startPoint;
      mMidPoint = midPoint;
      mEndPoint = endPoint;
    }

    /// <summary>
    /// Converts Rhino Arc to ArchiCAD AC_Arc.
    /// </summary>
    public static AC_Arc ConvertToAc(Arc arc)
    {
      var p0 = AC_Utility.Geometry.ConvertToAc(arc.StartPoint);
      var p1 = AC_Utility.Geometry.ConvertToAc(arc.MidPoint);
      var p2 = AC_Utility.Geometry.ConvertToAc(arc.EndPoint);
      return new AC_Arc(p0, p1, p2);
    }

    /// <summary>
    /// Converts ArchiCAD AC_Arc to Rhino Arc.
    /// </summary>
    public static Arc ConvertToGh(AC_Arc arc)
    {
      var p0 = AC_Utility.Geometry.ConvertToGh(arc.mStartPoint);
      var p1 = AC_Utility.Geometry.ConvertToGh(arc.mMidPoint);
      var p2 = AC_Utility.Geometry.ConvertToGh(arc.mEndPoint);
      return new Arc(p0, p1, p2);
    }

    /// <summary>
    /// Inverts the corresponding arc start and end point of the ArchiCAD segment.
    /// </summary>
    public override void Flip()
    {
      var temPoint = mStartPoint;
      mStartPoint = mEndPoint;
      mEndPoint = temPoint;
    }
  }
}
