using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Rhino.Geometry;
using Rhino.Geometry.Intersect;

namespace ArchiCAD.Base
{
  /// <summary>
  ///   Represents a consecutive collection of lines and arcs that form a polycurve in 3D space.
  /// </summary>
  [Serializable]
  [DataContract]
  public sealed class AC_PolylineSegment
  {
    /// <summary>All the curve of the ArchiCAD segment.</summary>
    [DataMember(Name = "Curves")]
    private readonly List<IAC_Curve> mCurves;

    /// <summary>Version of the ArchiCAD segment.</summary>
    private readonly Version mVersion;

    /// <summary>
    /// Makes a duplicate copy of the polycurve.
    /// </summary>
    /// <returns>If the copy succeeds, a curve that is a copy of this polycurve is returned. If the copy fails, null is returned.</returns>
    public Curve Curve => ConvertToGh(this);

    /// <summary>
    /// Gets all the curve that was contained in the ArchiCAD segment that could be processed as polycurve ultimately.
    /// </summary>
    public List<IAC_Curve> Curves => mCurves;

    /// <summary>
    /// Gets a value indicating whether the polycurve is closed.
    /// </summary>
    public bool IsClosed => Curve.IsClosed;

    /// <summary>
    /// Gets a value indicating whether the polycurve is planar.
    /// </summary>
    public bool IsPlanar => Curve.IsPlanar(AC_Utility.Tolerance);

    /// <summary>
    /// Gets a value indicating whether the polycurve is planar on XY-plane.
    /// </summary>
    public bool IsPlanarOnXY
    {
      get
      {
        // Curve rebuilds the polycurve on every access, so it is fetched once and reused.
        var tCurve = Curve;
        Plane plane;
        // If the curve is not planar, the plane is still read, but the IsPlanar test that follows
        // rejects the result.
        tCurve.TryGetPlane(out plane, AC_Utility.Tolerance);
        var tVector = plane.Normal;
        // The normal may point up or down; either counts as lying on the XY plane.
        return tCurve.IsPlanar(AC_Utility.Tolerance) && tVector.IsParallelTo(Vector3d.ZAxis, AC_Utility.Tolerance) != 0;
      }
    }

    /// <summary>
    /// Gets if the curve is self intersecting.
    /// </summary>
    public bool IsSelfIntersect
    {
      get
      {
        var tCurve = Curve;
        // Any self-intersection event counts, including overlaps.
        var tIntersectEvents = Intersection.CurveSelf(tCurve, AC_Utility.Tolerance);
        return tIntersectEvents.Count > 0;
      }
    }

    /// <summary>
    /// Gets the version number of the class definition.
    /// </summary>
    public Version Version => mVersion;

    /// <summary>
    /// Default <see cref="AC_PolylineSegment"/> constructor.
    /// </summary>
    public AC_PolylineSegment()
    {
      mCurves = new List<IAC_Curve>();
      mVersion = new Version(2, 0, 0);
    }

    /// <summary>
    /// Initializes a new <see cref="AC_PolylineSegment"/> instance.
    /// </summary>
    /// <param name="subCurves">Subcurves of the polycurve.</param>
    public AC_PolylineSegment(List<IAC_Curve> subCurves) : this()
    {
      // The references are copied, so the curve objects are shared with the caller's list.
      mCurves.AddRange(subCurves);
    }

    /// <summary>
    /// Splits the curve that consists of straight lines and circular arcs into ArchiCAD curves.
    /// </summary>
    /// <param name="curve">The curve that is going to be splitted. </param>
    private void SplitCurve(Curve curve)
    {
      // This appends rather than replaces, so it is only called on a fresh segment.
      mCurves.AddRange(AC_Utility.Geometry.SplitCurve(curve));
    }

    /// <summary>
    /// Converts Rhino curve to ArchiCAD AC_PolylineSegment.
    /// </summary>
    /// <param name="curve">Rhino curve which will be converted.</param>
    /// <returns>ArchiCAD segment result of the conversion.</returns>
    public static AC_PolylineSegment ConvertToAc(Curve curve)
    {
      var segment = new AC_PolylineSegment();
      segment.SplitCurve(curve);
      return segment;
    }

    /// <summary>
    /// Converts ArchiCAD AC_PolylineSegment to Rhino Polycurve.
    /// </summary>
    /// <param name="curve">ArchiCAD segment which will be converted.</param>
    /// <returns>Rhino polycurve result of the conversion.</returns>
    public static Curve ConvertToGh(AC_PolylineSegment curve)
    {
      var result = new PolyCurve();
      // The curves are appended in list order. An empty list gives an empty polycurve, and a gap
      // between curves is left as PolyCurve.Append handles it.
      foreach (var subCurve in curve.mCurves)
        result.Append(subCurve.Curve);
      return result;
    }
  }
}
