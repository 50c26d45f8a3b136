/*
 * Wraps a MorphManaged element as Grasshopper geometric data: it builds a Rhino preview from the
 * element's points and polygons, and saves and restores the element through Grasshopper's reader
 * and writer. CalculatePreview looks up corners in Value.Points by each polygon's point indices,
 * so those indices must stay within that list. Write stores points, edges, polygons, normals and a
 * building-material chunk under named keys. Read rebuilds a fresh MorphManaged from those keys
 * when the stored major version is 1. Both Read and Write finish by delegating to the base class.
 */
using GrassHopperConnection;
using Grasshopper.GUI.HTML;
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace PelbeRen
{
    /// <summary>
    /// Represents a Morph element.
    /// </summary>
    public sealed class AC_Morph : AC_GeometricGoo<MorphManaged>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AC_Morph"/> class.
        /// </summary>
        public AC_Morph()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AC_Morph"/> class.
        /// </summary>
        /// <param name="elem">The elem.</param>
        public AC_Morph(MorphManaged elem) : base(elem)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AC_Morph"/> class.
        /// </summary>
        /// <param name="source">The source.</param>
        public AC_Morph(AC_Morph source) : base(source)
        {
        }

        /// <summary>
        /// Calculates the preview.
        /// </summary>
        /// <returns></returns>
        protected override bool CalculatePreview()
        {
            // Every stored point is converted to a Rhino point up front, so the polygon indices
            // below can find their corners in this list by position.
            List<Point3d> points = Value.Points.Select(point => Utility.Geometry.Point_ToRI(Utility.Geometry.Convert_ToGH(point))).ToList();

            // With no points, no preview geometry is added here.
            if (points.Count > 0)
            {
                // Try to extract surfaces.
                if (Value.Polygons.Count > 0)
                {
                    PolylineCurve crv;
                    Brep[] breps;

                    // Each polygon becomes a closed outline: its point indices are mapped to Rhino
                    // points and the first corner is repeated at the end. For example, indices 0,
                    // 1, 2 give the four-point outline p0, p1, p2, p0. The code assumes every
                    // polygon has at least one index and that each index lies within points.
                    foreach (PolygonManaged polygon in Value.Polygons)
                    {
                        List<Point3d> polygonPoints = new List<Point3d>();
                        polygon.Points.ForEach(point => polygonPoints.Add(points[point]));
                        polygonPoints.Add(polygonPoints[0]);
                        crv = new PolylineCurve(polygonPoints);

                        // Outlines that Rhino reports as invalid are skipped rather than passed to
                        // the planar-surface builder.
                        if (crv.IsValid)
                        {
                            // CreatePlanarBreps can return null when it cannot build a surface, so
                            // both the array and its entries are checked before they join the
                            // inherited preview list.
                            breps = Brep.CreatePlanarBreps(crv);
                            if (breps != null)
                            {
                                mPreviewBreps.AddRange(breps.Where(br => br != null));
                            }
                        }
                    }
                }

                // If there are no surfaces, try to extract curves.
                if (Value.Polygons.Count == 0)
                {
                    // Without polygons, the points are joined in stored order as one open
                    // polyline. The first point is not repeated, so the curve closes only if the
                    // stored list already ends where it starts.
                    PolylineCurve crv = new PolylineCurve(points);
                    if (crv.IsValid)
                    {
                        mPreviewCurves.Add(crv);
                    }
                }
            }

            // Returns true when at least one surface or curve is in the preview lists.
            return (mPreviewBreps.Count > 0 || mPreviewCurves.Count > 0);
        }

        public override IGH_Goo Duplicate()
        {
            // Copies through the copy constructor, which hands the source to the base class.
            return new AC_Morph(this);
        }

        public override string ToString()
        {
            return Resources.Resources.AC_Morph_ToString_Morph;
        }

        public override string TypeDescription
        {
            // TypeDescription, TypeName and ToString all return the same resource string.
            get { return Resources.Resources.AC_Morph_ToString_Morph; }
        }

        public override string TypeName
        {
            get { return Resources.Resources.AC_Morph_ToString_Morph; }
        }

        /// <summary>
        /// Reads the specified IO.
        /// </summary>
        /// <param name="reader">The IO reader.</param>
        /// <returns></returns>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // Only major version 1 is understood; any other version leaves Value as it was and
                // goes straight to base.Read.
                GH_IO.Types.GH_Version version = reader.GetVersion("AC_Morph");
                switch (version.major)
                {
                    case 1:
                        {
                            // A new element replaces Value, so the lists below fill from empty
                            // rather than appending to earlier data.
                            Value = new MorphManaged();
                            
                            var buildingMaterial = new ArchiCADAttributes.AC_BuildingMaterial();
                            // The building material is found by chunk name, so it can be read
                            // first even though Write creates that chunk last.
                            buildingMaterial.Read(reader.FindChunk("AC_Morph_BuildingMaterial"));
                            Value.BuildingMaterial = buildingMaterial.Value;

                            // Read points.
                            int pointCount = reader.GetInt32("AC_Morph_Point_Count");
                            for (int p = 0; p < pointCount; p++)
                            {
                                // Points are read back by position p, in the order Write stored
                                // them, and converted to the element's point type with Point_ToAC.
                                Value.Points.Add(Utility.Geometry.Point_ToAC(reader.GetPoint3D("AC_Morph_Point", p)));
                            }

                            // Read edges.
                            int edgeCount = reader.GetInt32("AC_Morph_Edge_Count");
                            for (int e = 0; e < edgeCount; e++)
                            {
                                // Edge endpoints are indices into Points; they are taken as
                                // written and are not checked against the point count.
                                EdgeManaged edge = new EdgeManaged()
                                {
                                    P1 = reader.GetInt32("AC_Morph_Edge_StartIndex", e),
                                    P2 = reader.GetInt32("AC_Morph_Edge_EndIndex", e),
                                    isSmooth = reader.GetBoolean("AC_Morph_Edge_Smooth", e)
                                };
                                Value.Edges.Add(edge);
                            }

                            // Read polygons.
                            int polyCount = reader.GetInt32("AC_Morph_Polygon_Count");
                            for (int p = 0; p < polyCount; p++)
                            {
                                int pointCnt = reader.GetInt32("AC_Morph_Polygon_Point_Count", p);
                                PolygonManaged polygon = new PolygonManaged();
                                for (int pc = 0; pc < pointCnt; pc++)
                                {
                                    polygon.Points.Add(reader.GetInt32("AC_Morph_Polygon_Point_Index", pc));
                                }
                                Value.Polygons.Add(polygon);
                            }

                            // Read normals.
                            int normalCount = reader.GetInt32("AC_Morph_Normal_Count");
                            for (int p = 0; p < normalCount; p++)
                            {
                                // Normals were saved in 3D-point form and are turned back into
                                // vectors here.
                                Value.Normals.Add(Utility.Geometry.Vector_GrassHopperToManaged(reader.GetPoint3D("AC_Morph_Normal", p)));
                            }
                        }
                        break;
                }
            }
            catch (NullReferenceException)
            {
                // ignored
            }
            // A NullReferenceException during reading is ignored and the base data is still read,
            // so Value may hold a partly filled element.
            return base.Read(reader);
        }

        /// <summary>
        /// Writes the specified IO.
        /// </summary>
        /// <param name="writer">The IO writer.</param>
        /// <returns></returns>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // With a null Value, none of the morph data is written and only the base data is
            // saved.
            if (Value != null)
            {
                // The stored version comes from the element itself, so Read's major-version check
                // depends on Value.Version.Major.
                writer.SetVersion("AC_Morph", new GH_IO.Types.GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));

                // Write points.
                writer.SetInt32("AC_Morph_Point_Count", Value.Points.Count);
                for (int p = 0; p < Value.Points.Count; p++)
                {
                    writer.SetPoint3D("AC_Morph_Point", p, Utility.Geometry.Point_ToGH(Value.Points[p]));
                }

                // Write edges.
                writer.SetInt32("AC_Morph_Edge_Count", Value.Edges.Count);
                for (int e = 0; e < Value.Edges.Count; e++)
                {
                    writer.SetInt32("AC_Morph_Edge_StartIndex", e, Value.Edges[e].P1);
                    writer.SetInt32("AC_Morph_Edge_EndIndex", e, Value.Edges[e].P2);
                    writer.SetBoolean("AC_Morph_Edge_Smooth", e, Value.Edges[e].isSmooth);
                }

                // Write polygons.
                writer.SetInt32("AC_Morph_Polygon_Count", Value.Polygons.Count);
                for (int p = 0; p < Value.Polygons.Count; p++)
                {
                    writer.SetInt32("AC_Morph_Polygon_Point_Count", p, Value.Polygons[p].Points.Count);
                    for (int pc = 0; pc < Value.Polygons[p].Points.Count; pc++)
                    {
                        writer.SetInt32("AC_Morph_Polygon_Point_Index", pc, Value.Polygons[p].Points[pc]);
                    }
                }

                // Write normals.
                writer.SetInt32("AC_Morph_Normal_Count", Value.Normals.Count);
                for (int p = 0; p < Value.Normals.Count; p++)
                {
                    writer.SetPoint3D("AC_Morph_Normal", p, Utility.Geometry.Vector_ManagedToGrassHopper(Value.Normals[p]));
                }

                // The building material is written into its own named chunk through an
                // AC_BuildingMaterial wrapper around Value.BuildingMaterial.
                new ArchiCADAttributes.AC_BuildingMaterial(Value.BuildingMaterial).Write(writer.CreateChunk("AC_Morph_BuildingMaterial"));
            }
            return base.Write(writer);
        }

        /// <summary>
        /// Duplicates the elem geometry.
        /// </summary>
        /// <returns></returns>
        public override IGH_GeometricGoo DuplicateGeometry()
        {
            // The element is copied with CloneForTransform and cast to MorphManaged to build the
            // new wrapper.
            return new AC_Morph((MorphManaged)Value.CloneForTransform());
        }
    }
}
