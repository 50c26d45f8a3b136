using System;
using System.Runtime.Serialization;

namespace ArchiCAD.Base
{
  /// <summary>
  /// A point picked in or sent to ArchiCAD, in ArchiCAD units.
  /// </summary>
  [Serializable]
  [DataContract]
  public sealed class AC_Point : AC_Item
  {
    /// <summary>The point coordinates.</summary>
    [DataMember(Name = "Point")]
    private AC_Point3D mPoint;

    /// <summary>The guid of the element the point belongs to.</summary>
    [DataMember(Name = "ACElemGuid")]
    private string mACElemGuid;

    /// <summary>
    /// The guid of the element the point belongs to.
    /// </summary>
    public string ACElemGuid
    {
      get { return mACElemGuid; }
      set { mACElemGuid = value; }
    }

    /// <summary>
    /// The point coordinates.
    /// </summary>
    public AC_Point3D Point
    {
      get { return mPoint; }
      set { mPoint = value; }
    }

    /// <summary>
    /// Default <see cref="AC_Point"/> constructor.
    /// </summary>
    public AC_Point()
    {
    }

    /// <summary>
    /// Reads a point saved by version 1 as a single point item.
    /// </summary>
    public void Read(GH_IO.Serialization.GH_IReader reader)
    {
      mPoint = new AC_Point3D(reader.GetPoint3D("Point"));
    }
  }
}
