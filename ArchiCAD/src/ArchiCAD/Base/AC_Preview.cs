/*
 * Holds stored preview geometry (polygon bodies, a set of joined curves, a spline and a box) and
 * turns it into Rhino geometry for display. GenerateMeshes converts every Body into an
 * AC_Preview_Mesh, which groups polygons by display material, and keeps the results in mMeshes.
 * GenerateBreps reads only that list, so it yields nothing until GenerateMeshes has run. Curves,
 * spline and box are built on demand from their nested data objects, and null or Box.Unset is
 * returned when a part is absent. Each nested class converts its stored points through
 * AC_Utility.Geometry.ConvertToGh before building Rhino geometry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Rhino.Geometry;

namespace ArchiCAD.Base
{
    [DataContract]
    [Serializable]
    [JsonObject]
    public sealed class AC_Preview : ISerializable
    {
        /// <summary>
        /// The DataMember names are the keys of the data-contract payload. These readonly fields
        /// have no setters, so they hold either deserialized values or the defaults set by the
        /// constructor.
        /// </summary>
        [DataMember(Name = "Bodies")]
        private readonly List<Body> mBodies;
        [DataMember(Name = "Curve")]
        private readonly CurveData mCurve;
        [DataMember(Name = "Spline")]
        private readonly SplineData mSpline;
        [DataMember(Name = "Box")]
        private readonly BoxData mBox;

        /// <summary>
        /// Holds the converted meshes. It has no DataMember, so it is filled locally by
        /// GenerateMeshes and is never read from the payload.
        /// </summary>
        private readonly List<AC_Preview_Mesh> mMeshes;

        private readonly Version mVersion;

        public Version Version
        {
            get
            {
                return mVersion;
            }
        }

        public AC_Preview()
        {
            mBodies = new List<Body>();
            mMeshes = new List<AC_Preview_Mesh>();
            mVersion = new Version(3, 0, 0);
        }

        private AC_Preview(SerializationInfo info, StreamingContext context)
        {
         
        }

        /// <summary>
        /// This custom serialization writes only the version and none of the geometry fields.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Version", mVersion);
        }

        /// <summary>
        /// The projection is lazy: the Brep getter of each cached mesh runs when the result is
        /// enumerated, and again on every later enumeration.
        /// </summary>
        public IEnumerable<Brep> GenerateBreps()
        {
            try
            {
                return mMeshes.Select(mesh => mesh.Brep);
            }
            catch (Exception)
            {
                return null;

            }
        }

        /// <summary>
        /// Converts every body and appends the results to mMeshes, then returns that list itself
        /// rather than a copy. Nothing here clears the list, so a second call on a preview with
        /// three bodies leaves six entries.
        /// </summary>
        public IEnumerable<AC_Preview_Mesh> GenerateMeshes()
        {
            foreach (var body in mBodies)
            {
                var mesh = body.CreateMesh();
                mMeshes.Add(mesh);
            }

            return mMeshes;
        }

        /// <summary>
        /// Returns null when no curve data was supplied; otherwise returns the sub-curves joined
        /// end to end.
        /// </summary>
        public IEnumerable<Curve> GenerateCurves()
        {
            return mCurve == null ? null : mCurve.Curves;
        }

        public Curve GenerateSpline()
        {
            return mSpline == null ? null : mSpline.Curve;
        }

        /// <summary>
        /// Box is a value type, so Box.Unset marks a missing box instead of null.
        /// </summary>
        public Box GenerateBox()
        {
            return mBox == null ? Box.Unset : mBox.Box;
        }

        /// <summary>
        /// One polyhedral body: a point list and a material list that its polygons reference by
        /// index.
        /// </summary>
        [Serializable]
        [DataContract]
        private sealed class Body
        {
            [DataMember(Name = "Materials")]
            private readonly List<AC_Material> mMaterials;
            [DataMember(Name = "Points")]
            private readonly List<AC_Point3D> mPoints;
            [DataMember(Name = "Polygons")]
            private readonly List<Polygon> mPolygons;
            private readonly Version mVersion;

            public Version Version
            {
                get
                {
                    return mVersion;
                }
            }

            public Body()
            {
                mPolygons = new List<Polygon>();
                mPoints = new List<AC_Point3D>();
                mMaterials = new List<AC_Material>();
                mVersion = new Version(2, 0, 0);
            }

            /// <summary>
            /// Points are converted once and shared by all polygons, which select them by index.
            /// Each polygon becomes its own small mesh and is merged into the mesh for its
            /// material.
            /// </summary>
            public AC_Preview_Mesh CreateMesh()
            {
                var points = mPoints.Select(p => AC_Utility.Geometry.ConvertToGh(p)).ToList();
                var meshDictionary = new Dictionary<AC_DisplayMaterial, Mesh>();
                foreach (var polygon in mPolygons)
                {
                    var mesh = polygon.CreateMesh(points);
                    // A material index of -1 takes the active document's preview colour. Any other
                    // value indexes mMaterials, so a polygon pointing past the list's end throws
                    // here.
                    var material = polygon.Material == -1
                                       ? new AC_DisplayMaterial(
                                             AC_DocumentManager.Instance.ActiveDocument.PreviewColour)
                                       : new AC_DisplayMaterial(mMaterials[polygon.Material].SurfaceColor.Color);

                    // The first polygon for a material is stored as it is, and later ones are
                    // appended to that same mesh. For materials -1, 0, 0, the second and third
                    // polygons share one entry whenever the two keys built from material 0 compare
                    // equal as dictionary keys.
                    if (meshDictionary.ContainsKey(material))
                    {
                        meshDictionary[material].Append(mesh);
                    }
                    else
                    {
                        meshDictionary.Add(material, mesh);
                    }
                }

                return new AC_Preview_Mesh(meshDictionary);
            }


            /// <summary>
            /// A face given as indexes into the body's point list, with per-vertex normals and a
            /// material index that defaults to -1 (the preview colour).
            /// </summary>
            [Serializable]
            [DataContract]
            private sealed class Polygon
            {
                [DataMember(Name = "Indexes")]
                private readonly List<int> mIndexes;
                [DataMember(Name = "Normals")]
                private readonly List<AC_Vector3D> mNormals;
                [DataMember(Name = "Material")]
                private readonly int mMaterial;

                private readonly Version mVersion;

                public List<int> Indexes
                {
                    get
                    {
                        return mIndexes;
                    }
                }
                public List<AC_Vector3D> Normals
                {
                    get
                    {
                        return mNormals;
                    }
                }
                public int Material
                {
                    get
                    {
                        return mMaterial;
                    }
                }
                public Version Version
                {
                    get
                    {
                        return mVersion;
                    }
                }

                public Polygon()
                {
                    mIndexes = new List<int>();
                    mNormals = new List<AC_Vector3D>();
                    mVersion = new Version(2, 0, 0);
                    mMaterial = -1;
                }

                /// <summary>
                /// Faces use local vertex numbers 0 to n-1 because CreateMesh adds the polygon's
                /// own copy of each vertex in index order. Three indexes give one triangle and four
                /// give one quad. More are fanned from vertex 0, so five indexes give (0,1,2),
                /// (0,2,3) and (0,3,4). Fewer than three add no face.
                /// </summary>
                private void CreateFaces(Mesh mesh)
                {
                    if (mIndexes.Count == 3)
                    {
                        mesh.Faces.AddFace(0, 1, 2);
                        return;
                    }

                    if (mIndexes.Count == 4)
                    {
                        mesh.Faces.AddFace(0, 1, 2, 3);
                        return;
                    }

                    if (mIndexes.Count > 4)
                    {
                        for (var i = 1; i < mIndexes.Count - 1; i++)
                        {
                            mesh.Faces.AddFace(0, i, i + 1);
                        }
                    }
                }

                /// <summary>
                /// Vertices are copied for each polygon rather than shared, so neighbouring
                /// polygons are not welded. Normals are narrowed to single precision and added in
                /// stored order, pairing with vertices by position.
                /// </summary>
                public Mesh CreateMesh(IList<Point3d> points)
                {
                    var mesh = new Mesh();
                    var meshPoints = mIndexes.Select(p => points[p]);
                    mesh.Vertices.AddVertices(meshPoints);

                    var normals = mNormals.Select(
                        normal =>
                        new Vector3f((float)normal.X, (float)normal.Y, (float)normal.Z));
                    mesh.Normals.AddRange(normals.ToArray());

                    CreateFaces(mesh);

                    return mesh;
                }
            }
        }


        /// <summary>
        /// A path stored as one shared point list plus sub-curves that reference it by begin and
        /// end index.
        /// </summary>
        [Serializable]
        [DataContract]
        private sealed class CurveData
        {
            [DataMember(Name = "Points")]
            private readonly List<AC_Point3D> mPoints;
            [DataMember(Name = "SubCurves")]
            private readonly List<SubCurveData> mSubCurves;
            private readonly Version mVersion;

            /// <summary>
            /// Builds each sub-curve from the shared points and hands them to Curve.JoinCurves.
            /// Segments that do not meet end to end come back as separate curves in the returned
            /// array.
            /// </summary>
            public IEnumerable<Curve> Curves
            {
                get
                {
                    return
                        Curve.JoinCurves(
                            mSubCurves.Select(sCrv => sCrv.GetCurve(mPoints)));
                }
            }
            public Version Version
            {
                get
                {
                    return mVersion;
                }
            }

            public CurveData()
            {
                mPoints = new List<AC_Point3D>();
                mSubCurves = new List<SubCurveData>();
                mVersion = new Version(1, 0, 0);
            }

            [Serializable]
            [DataContract]
            private sealed class SubCurveData
            {
                [DataMember(Name = "BIdx")]
                private readonly int mBegIdx;
                [DataMember(Name = "EIdx")]
                private readonly int mEndIdx;
                [DataMember(Name = "Tan")]
                private readonly AC_Vector3D mTangent;
                private readonly Version mVersion;

                public Version Version
                {
                    get
                    {
                        return mVersion;
                    }
                }

                public SubCurveData()
                {
                    mVersion = new Version(1, 0, 0);
                }

                /// <summary>
                /// The endpoints are looked up with ElementAtOrDefault, so an out-of-range index
                /// gives the element type's default instead of throwing at the lookup. With a valid
                /// tangent the segment is an arc that starts at beg, heads along tan and ends at
                /// end. Otherwise it is a straight line.
                /// </summary>
                public Curve GetCurve(IEnumerable<AC_Point3D> points)
                {
                    var beg = AC_Utility.Geometry.ConvertToGh(points.ElementAtOrDefault(mBegIdx));
                    var end = AC_Utility.Geometry.ConvertToGh(points.ElementAtOrDefault(mEndIdx));
                    var tan = AC_Utility.Geometry.ConvertToGh(mTangent);

                    if (tan.IsValid)
                    {
                        return new ArcCurve(new Arc(beg, tan, end));
                    }
                    return new LineCurve(new Line(beg, end));
                }
            }
        }
        [Serializable]
        [DataContract]
        public sealed class SplineData
        {
            [DataMember(Name = "Degree")]
            private readonly int mDegree;
            [DataMember(Name = "Knots")]
            private readonly List<double> mKnots;
            [DataMember(Name = "Order")]
            private readonly int mOrder;
            [DataMember(Name = "Points")]
            private readonly List<AC_Point3D> mPoints;
            private readonly Version mVersion;

            public Curve Curve
            {
                get
                {
                    // Builds a non-rational three-dimensional NURBS curve with the stored order
                    // and one control point per stored point.
                    var curve = new NurbsCurve(3, false, mOrder, mPoints.Count);
                    for (var i = 0; i < mPoints.Count; i++)
                    {
                        curve.Points.SetPoint(i, AC_Utility.Geometry.ConvertToGh(mPoints[i]));
                    }
                    // Rhino keeps order + count - 2 knots, which is two fewer than the full knot
                    // vector stored here. The first and last stored knots are therefore dropped
                    // and the rest shift down one slot. Example: order 4 with 5 points gives 7
                    // Rhino knots, and stored entries 1 to 7 fill slots 0 to 6.
                    for (var i = 1; i < mKnots.Count - 1; i++)
                    {
                        curve.Knots[i - 1] = mKnots[i];
                    }
                    return curve;
                }
            }
            public Version Version
            {
                get
                {
                    return mVersion;
                }
            }

            public SplineData()
            {
                mKnots = new List<double>();
                mPoints = new List<AC_Point3D>();
                mVersion = new Version(1, 0, 0);
            }
        }
        [Serializable]
        [DataContract]
        public sealed class BoxData
        {
            [DataMember(Name = "P1")]
            private readonly AC_Point3D mP1;
            [DataMember(Name = "P2")]
            private readonly AC_Point3D mP2;
            private readonly Version mVersion;

            /// <summary>
            /// P1 is passed as the minimum corner and P2 as the maximum corner of a world-aligned
            /// box.
            /// </summary>
            public Box Box
            {
                get
                {
                    var p1 = AC_Utility.Geometry.ConvertToGh(mP1);
                    var p2 = AC_Utility.Geometry.ConvertToGh(mP2);
                    return new Box(new BoundingBox(p1, p2));
                }
            }
            public Version Version
            {
                get
                {
                    return mVersion;
                }
            }

            public BoxData()
            {
                mVersion = new Version(1, 0, 0);
            }
        }
    }

    
}
