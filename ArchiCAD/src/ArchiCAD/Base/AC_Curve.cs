using System;
using System.Runtime.Serialization;
using Rhino.Geometry;

namespace ArchiCAD.Base
{
  /// <summary>
  /// Base class for all two-dimensional ArchiCAD geometric objects that can be created in a model.
  /// </summary>
  [Serializable]
  [DataContract]
  public abstract class AC_Curve : IAC_Curve
  {
    /// <summary>Indicates whether the curve is inverted.</summary>
    protected bool mIsInverted;

    /// <summary>The end point of the curve.</summary>
    [DataMember(Name = "EndPoint")]
    protected AC_Point3D mEndPoint;

    /// <summary>The middle point of the curve.</summary>
    [DataMember(Name = "MidPoint")]
    protected AC_Point3D mMidPoint;

    /// <summary>The start point of the curve.</summary>
    [DataMember(Name = "StartPoint")]
    protected AC_Point3D mStartPoint;

    /// <summary>Type of the curve.</summary>
    [DataMember(Name = "Type")]
    protected readonly AC_Curve_Type mType;

    /// <summary>Version of the curve.</summary>
    private readonly Version mVersion;

    /// <summary>Makes a duplicate copy of the curve.</summary>
    /// <returns>If the copy succeeds, a curve that is a copy of this curve is returned.<para/>If the copy fails, null is returned.</returns>
    public abstract Curve Curve { get; }

    /// <summary>Inverts the corresponding curve start and end points of the ArchiCAD segment.</summary>
    public abstract void Flip();

    /// <summary>
    /// Indicates whether the curve is inverted.
    /// </summary>
    public bool IsInverted => mIsInverted;

    /// <summary>
    /// The end point of the curve.
    /// </summary>
    public AC_Point3D EndPoint
    {
      get { return mEndPoint; }
      set { mEndPoint = value; }
    }

    /// <summary>
    /// The middle point of the curve.
    /// </summary>
    public AC_Point3D MidPoint
    {
      get { return mMidPoint; }
      set { mMidPoint = value; }
    }

    /// <summary>
    /// The start point of the curve.
    /// </summary>
    public AC_Point3D StartPoint
    {
      get { return mStartPoint; }
      set { mStartPoint = value; }
    }

    /// <summary>
    /// Gets the angle between the start and end point of the curve and the XY plane.<para/>The value is in the range -PI/2 to PI/2, inclusive.
    /// </summary>
    public double SlantAngle => Math.Asin((mEndPoint.Z - mStartPoint.Z) / mStartPoint.DistanceTo(mEndPoint));

    /// <summary>
    /// Gets the type of the ArchiCAD polycurve, can be line or arc.
    /// </summary>
    public AC_Curve_Type Type => mType;

    /// <summary>
    /// Gets the version number of the class definition.
    /// </summary>
    public Version Version => mVersion;

    /// <summary>
    /// Default <see cref="AC_Curve"/> constructor.
    /// </summary>
    protected AC_Curve()
    {
      // Only this constructor sets the version, and the typed constructor chains here so every
      // curve reports 2.0.0. mIsInverted is never assigned in this file, so IsInverted stays false
      // unless a subclass sets it.
      mVersion = new Version(2, 0, 0);
    }

    /// <summary>
    /// Initializes a new <see cref="AC_Curve"/> instance.
    /// </summary>
    /// <param name="type">Type of the curve.</param>
    protected AC_Curve(AC_Curve_Type type) : this()
    {
      // The type is readonly, so a subclass must pass it through this constructor; it cannot be
      // changed after construction.
      mType = type;
    }

    /// <summary>
    /// Determines whether the <see cref="AC_Curve"/> instance is planar and parallel with the specified <see cref="Rhino.Geometry.Plane"/>.
    /// </summary>
    /// <param name="plane">The specified plane.</param>
    /// <returns><c>true</c> if the specified <see cref="AC_Curve"/> instance is planar and parallel with the specified plane; otherwise, <c>false</c>.</returns>
    public bool IsParallelTo(Plane plane)
    {
      Plane tPlane;
      // The return value of TryGetPlane is ignored. For a non-planar curve the plane that comes
      // back is used anyway, so the result then depends on what that plane holds.
      Curve.TryGetPlane(out tPlane, AC_Utility.Tolerance);
      // IsParallelTo returns 1 for parallel and -1 for anti-parallel normals, so either direction
      // counts as parallel here.
      return tPlane.Normal.IsParallelTo(plane.Normal, AC_Utility.AngleTolerance) != 0;
    }
  }
}
