/*
 * Wraps a CurtainWallManaged element as Grasshopper goo, builds its Rhino preview solid, and saves
 * or restores its fields through GH_IO. CalculatePreview first derives two side thicknesses from
 * the frame and panel settings. It then takes one of two paths. With a Contour, it offsets the
 * closed outline in its own plane and sweeps it through the wall thickness. Otherwise, it rebuilds
 * the plan polyline from the segment scheme points, offsets it to both faces, and extrudes it over
 * the Domain height. Write and Read use the same named entries, so a key renamed in one must be
 * renamed in the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GH_IO.Serialization;
using GrassHopperConnection;
using PelbeRen.ArchiCADAttributes;
using Grasshopper.Kernel.Types;
using Rhino.Geometry.Intersect;

namespace PelbeRen
{
    public sealed class AC_CurtainWall: AC_GeometricGoo<CurtainWallManaged>
    {
        public AC_CurtainWall() 
        { 
            Value = null;
        }

        public AC_CurtainWall(CurtainWallManaged cWall) 
        { 
            Value = cWall;
        }

        public AC_CurtainWall(AC_CurtainWall acCurtainWall) 
        { 
            Value = acCurtainWall.Value;
        }

        protected override bool CalculatePreview()
        {
            CurtainWallManaged gen = Value;

            // offMin collects the largest frame B2 and half the thickest panel, and offMax
            // collects the largest B1 − B2 and again half the thickest panel. Both start at 0, so
            // negative candidates never count. Example: mullion B1 = 150, B2 = 50 and panel
            // Thickness 30 give offMax = 100 and offMin = 50.
            double offMin = 0;
            double offMax = 0;

            // Null settings are skipped. A null B1 or B2 makes the lifted comparison with offMax
            // or offMin false, so that candidate is ignored.
            Action<CWFrameSettingsManaged> calcOff = delegate(CWFrameSettingsManaged fS)
            {
                if (fS != null)
                {
                    if ((fS.B1 - fS.B2) > offMax && (fS.B1 - fS.B2) != null)
                        offMax = (double) (fS.B1 - fS.B2);
                    if (fS.B2 > offMin && fS.B2 != null)
                        offMin = (double) fS.B2;
                }
            };

            // The condition tests half the panel thickness, and half the thickness is what gets
            // stored.
            Action<CWPanelSettingsManaged> calcOffPanel = delegate(CWPanelSettingsManaged pS)
            {
                if (pS != null)
                {
                    if ((pS.Thickness / 2) > offMax && (pS.Thickness / 2) != null)
                        offMax = (double) (pS.Thickness / 2);
                    if ((pS.Thickness / 2) > offMin && (pS.Thickness / 2) != null)
                        offMin = (double) (pS.Thickness / 2);
                }
            };

            // Each call can only raise offMin and offMax, so the order of these five calls does
            // not change the result.
            calcOff(gen.Boundary);
            calcOff(gen.Mullion);
            calcOff(gen.Trans);
            calcOffPanel(gen.Main);
            calcOffPanel(gen.Distinct);

            // Up to here the values are in ARCHICAD units. The tolerance test and all geometry
            // below use Grasshopper units.
            offMin = UnitConverter.ConvertFromAC2GrassHopper(offMin);
            offMax = UnitConverter.ConvertFromAC2GrassHopper(offMax);

            // A wall whose two sides together are thinner than the model tolerance gets no
            // preview.
            if ((offMin + offMax) < Rhino.RhinoDoc.ActiveDoc.ModelAbsoluteTolerance)
                return false;
            
            if (gen.Contour != null)
            {
                List<Rhino.Geometry.Curve> polyline2D = Utility.ACToRhinoPoly(gen.Contour);

                // Only the first curve returned by JoinCurves is used, so the contour segments are
                // expected to join into one chain.
                Rhino.Geometry.Curve borderBoundary = Rhino.Geometry.Curve.JoinCurves(polyline2D)[0];
                        
                double sign = 0;
                double maxDist = 0;

                // maxDist is the largest distance from the contour's first point to any segment
                // end, so a test line of twice that length reaches past the far side of the
                // contour.
                foreach(Rhino.Geometry.Curve seg in polyline2D)
                {
                    var dist = polyline2D[0].PointAtStart.DistanceTo(seg.PointAtEnd);

                    if (dist > maxDist)
                        maxDist = dist;
                }

                // The test line starts on the contour at its first point and runs to the left of
                // the first segment (tangent turned 90° about Z). The parity of its crossings with
                // the joined contour sets sign: even gives +1, odd gives −1. sign chooses which
                // side the Boundary.A2 offset moves the outline.
                Rhino.Geometry.Vector3d dev = new Rhino.Geometry.Vector3d(polyline2D[0].TangentAtStart);
                dev.Rotate(Math.PI / 2, Rhino.Geometry.Vector3d.ZAxis);

                Rhino.Geometry.Curve test = new Rhino.Geometry.LineCurve(polyline2D[0].PointAtStart, polyline2D[0].PointAtStart + dev * maxDist * 2);

                CurveIntersections cit = Rhino.Geometry.Intersect.Intersection.CurveCurve(borderBoundary, test, 1e-12, 0.0);

                sign = (cit.Count % 2 == 0) ? 1 : (-1);

                Rhino.Geometry.Plane plane = Utility.AC2RhinoPlane(gen.BasePlane);

                double flipVal = gen.IsFlipped ? -1 : 1;

                // Turning the base plane 90° about its X axis stands the contour's XY plane
                // upright. The shift along the normal by Offset − offMin, negated when flipped,
                // places the back face.
                plane.Rotate(Math.PI / 2, plane.XAxis);
                plane.Translate(flipVal * (Value.Offset.GetValueOrDefault() - offMin) * plane.Normal);
               
                // The outline is offset while still in world XY, where the contour coordinates
                // lie, and only then moved onto the upright plane.
                borderBoundary = borderBoundary.Offset(Rhino.Geometry.Plane.WorldXY, Value.Boundary.A2.GetValueOrDefault() * sign,
                                                 Rhino.RhinoDoc.ActiveDoc.ModelAbsoluteTolerance,
                                                 Rhino.Geometry.CurveOffsetCornerStyle.Sharp)[0];

                borderBoundary.Transform(Rhino.Geometry.Transform.PlaneToPlane(Rhino.Geometry.Plane.WorldXY,
                                                                                plane));

                // The profile line spans offMin + offMax along the plane normal in the flip
                // direction. Sweeping it around the outline and capping gives a closed slab.
                Rhino.Geometry.LineCurve l = new Rhino.Geometry.LineCurve(borderBoundary.PointAtStart,
                                                borderBoundary.PointAtStart + plane.Normal * (offMax + offMin) * flipVal);

                Rhino.Geometry.Brep breps = Rhino.Geometry.Brep.CreateFromSweep(l, borderBoundary,
                    true, Rhino.RhinoDoc.ActiveDoc.ModelAbsoluteTolerance)[0].CapPlanarHoles(Rhino.RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);

                mPreviewBreps.Add(breps);
            }
            else
            {
                List<Rhino.Geometry.Curve> segments = new List<Rhino.Geometry.Curve>();

                List<Rhino.Geometry.Curve> refLine = Utility.ACToRhinoPoly(gen.RefLine);

                Rhino.Geometry.Plane workPlane = Utility.AC2RhinoPlane(gen.BasePlane);

                UnitConverter.IConverter<PointManaged, Rhino.Geometry.Point3d> conv = 
                UnitConverter.GetConverter<PointManaged, Rhino.Geometry.Point3d>();

                // Each segment's scheme base points are converted to Rhino points and projected
                // onto the work plane. The loop below then rewrites them in that plane's local
                // coordinates, so the rest of this path works in plane space and is moved back at
                // the end.
                List<List<Rhino.Geometry.Point3d>> lines = (
                from x in gen.SegmentData
                select (from y in x.SchemeBasePoints
                        select workPlane.ClosestPoint(conv.Convert(y))).ToList()).ToList();

                for (int i = 0; i < lines.Count; i++)
                {
                    for (int j = 0; j < lines[i].Count; j++)
                    {
                        Rhino.Geometry.Point3d point;
                        workPlane.RemapToPlaneSpace(lines[i][j], out point);
                        lines[i][j] = point;
                    }
                }

                // lines is indexed by reference-line segment, so SegmentData needs at least as
                // many entries as refLine has segments, each with two or more points.
                for (int i = 0; i < refLine.Count; ++i)
                {
                    List<Rhino.Geometry.Point3d> points = lines[i];

                    // The last edge of segment i is extended or trimmed to meet the next segment's
                    // first edge. For the final segment, it meets the perpendicular through the
                    // reference line's end instead. LineLine returns that meeting point as
                    // parameter a on l1.
                    var l1 = new Rhino.Geometry.Line(points[points.Count - 2], points[points.Count - 1]);

                    double a, b;

                    if (i + 1 == refLine.Count)
                    {
                        var refVec = new Rhino.Geometry.Vector3d(refLine[i].TangentAtEnd);

                        refVec.Rotate(Math.PI / 2, Rhino.Geometry.Vector3d.ZAxis);

                        Rhino.Geometry.Intersect.Intersection.LineLine(l1,
                            new Rhino.Geometry.Line(refLine[i].PointAtEnd, refLine[i].PointAtEnd + refVec), out a, out b);
                    }
                    else
                    {
                        Rhino.Geometry.Intersect.Intersection.LineLine(l1,
                            new Rhino.Geometry.Line(lines[i+1][0], lines[i+1][1]), out a, out b);
                    }

                    points[points.Count - 1] = l1.PointAt(a);

                    for (int j = 0; j < points.Count - 1; j++)
                    {
                        segments.Add(new Rhino.Geometry.LineCurve(points[j], points[j+1]));
                    }
                }

                // Both open ends are pushed outward by Boundary.A2 along their own edge
                // directions. Example: a first edge from (0,0) to (10,0) with A2 = 0.5 then starts
                // at (−0.5,0).
                var db1 = segments[0].PointAtStart - segments[0].PointAtEnd;
                var db2 = segments[segments.Count - 1].PointAtEnd - segments[segments.Count - 1].PointAtStart;

                db1.Unitize();
                db2.Unitize();

                segments[0].SetStartPoint(segments[0].PointAtStart + db1 * Value.Boundary.A2.GetValueOrDefault());
                segments[segments.Count - 1].SetEndPoint(segments[segments.Count - 1].PointAtEnd + db2 * Value.Boundary.A2.GetValueOrDefault());

                // Merges runs of consecutive collinear edges into single lines, closing a run only
                // where the turn to the next edge exceeds UnitConverter.Eps. Example: (0,0)-(1,0),
                // (1,0)-(2,0), (2,0)-(2,1) become (0,0)-(2,0) and (2,0)-(2,1). An empty list
                // throws at l[0].
                Func<List<Rhino.Geometry.Curve>, List<Rhino.Geometry.Curve>> removeIdentity = delegate(List<Rhino.Geometry.Curve> l)
                {
                    List<Rhino.Geometry.Curve> res = new List<Rhino.Geometry.Curve>();

                    int counter = 0;
                    for (int i = 0; i < l.Count - 1; ++i)
                    {
                        var a1 = Rhino.Geometry.Vector3d.VectorAngle(l[i].TangentAtEnd,
                            l[i + 1].TangentAtStart);
                        if (a1 > UnitConverter.Eps)
                        {
                            res.Add(new Rhino.Geometry.LineCurve(l[counter].PointAtStart, l[i].PointAtEnd));
                            counter = i + 1;
                        }
                    }

                    res.Add(new Rhino.Geometry.LineCurve(l[counter].PointAtStart,
                        l[l.Count - 1].PointAtEnd));

                    return res;
                };

                segments = removeIdentity(segments);

                // first keeps the merged reference polyline for the open fallback below.
                List<Rhino.Geometry.Curve> first = segments;
            
                double sign = gen.IsFlipped ? -1 : 1;

                // One face lies offMax to the side chosen by IsFlipped, and the second offset, by
                // offMin + offMax, adds the other face. Merging after each step collapses any
                // collinear neighbours.
                segments = Utility.OffsetCurveList(segments, sign * offMax, false);
            
                segments = removeIdentity(segments);

                segments.AddRange(Utility.OffsetCurveList(segments, sign * (offMin + offMax), true));

                segments = removeIdentity(segments);

                Rhino.Geometry.Curve[] cTS = Rhino.Geometry.Curve.JoinCurves(segments);

                Rhino.Geometry.Brep breps = null;

                bool closed = true;

                // If the faces do not join into exactly one curve, the preview falls back to the
                // reference polyline alone, swept open as a surface with no thickness.
                if (cTS.Length != 1)
                {
                    cTS = Rhino.Geometry.Curve.JoinCurves(first);
                    closed = false;
                }

                if (cTS.Length == 1)
                {
                    // The outline is lowered to DomMin − A2 and swept up by the height plus 2·A2.
                    // Example: Domain 0..3 with A2 = 0.1 spans z = −0.1 to 3.1.
                    cTS[0].Translate(Rhino.Geometry.Vector3d.ZAxis * (gen.Domain.DomMin - Value.Boundary.A2.GetValueOrDefault()));

                    Rhino.Geometry.Brep[] meshes = Rhino.Geometry.Brep.CreateFromSweep(
                        new Rhino.Geometry.LineCurve(cTS[0].PointAtStart,
                            cTS[0].PointAtStart + Rhino.Geometry.Vector3d.ZAxis * (gen.Domain.DomMax - gen.Domain.DomMin + Value.Boundary.A2.GetValueOrDefault() * 2)), cTS[0], closed,
                        Rhino.RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);

                    // Only a single swept Brep is used. If capping returns null, the uncapped Brep
                    // is kept.
                    if (meshes != null && meshes.Length == 1)
                        breps = meshes[0];
                    
                    if (breps != null)
                    {
                        if (closed)
                        {
                            Rhino.Geometry.Brep final = breps.CapPlanarHoles(Rhino.RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);

                            if (final != null)
                            {
                                breps = final;
                            }
                        }
                    }
                }

                if (breps != null)
                {
                    // Moves the plane-space result back into the wall's base plane.
                    breps.Transform(Rhino.Geometry.Transform.PlaneToPlane(Rhino.Geometry.Plane.WorldXY, workPlane));

                    mPreviewBreps.Add(breps);
                }
            }     
            
            // Reached on both paths, including when the reference-line path built no Brep.
            return true;
        }

        public override IGH_Goo Duplicate()
        {
            return new AC_CurtainWall(Value);
        }

        public override string ToString()
        {
            return Resources.Resources.AC_CurtainWall_ToString_Curtain_Wall;
        }

        public override string TypeDescription => Resources.Resources.AC_CurtainWall_ToString_Curtain_Wall;

        public override string TypeName => Resources.Resources.AC_CurtainWall_ToString_Curtain_Wall;

        /// <summary>
        /// Only version major 1 is decoded. For any other version Value is left as it was, and
        /// base.Read still runs.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                var version = reader.GetVersion(nameof(AC_CurtainWall));

                if ( version.major == 1)
                {
                    Value = new CurtainWallManaged
                    {
                        Domain = new ManagedInterval<double>(reader.GetDouble("AC_CurtainWall_DomMin"), 
                            reader.GetDouble("AC_CurtainWall_DomMax")),
                        
                        IsFlipped = reader.GetBoolean("AC_CurtainWall_IsFlipped"),
                        
                        Contour = Utility.IO.Read<PolyLine2DManaged>(reader.FindChunk("AC_CurtainWall_Contour")),
                        
                        BasePlane = Utility.IO.Read<TransContainer>(reader.FindChunk("AC_CurtainWall_BasePlane")),
                        
                        RefLine = Utility.IO.Read< PolyLine2DManaged>(reader.FindChunk("AC_CurtainWall_RefLine"))
                    };

                    // Files saved before the settings were written lack these entries; the
                    // NullReferenceException from a missing one is ignored below, so the geometry
                    // read above stays.
                    double offset = 0;
                    double thickness = 0;
                    // TryGetDouble leaves Offset and Thickness null when the entry is absent,
                    // matching Write, which skips them when null.
                    Value.Offset = reader.TryGetDouble("AC_CurtainWall_Offset", ref offset) ? (double?)offset : null;
                    Value.Thickness = reader.TryGetDouble("AC_CurtainWall_Thickness", ref thickness) ? (double?)thickness : null;
                    Value.CWScheme = Utility.IO.Read<CWSchemeSettingsManaged>(reader.FindChunk("AC_CurtainWall_Scheme"));
                    Value.Boundary = Utility.IO.Read<CWFrameSettingsManaged>(reader.FindChunk("AC_CurtainWall_Boundary"));
                    Value.Mullion = Utility.IO.Read<CWFrameSettingsManaged>(reader.FindChunk("AC_CurtainWall_Mullion"));
                    Value.Trans = Utility.IO.Read<CWFrameSettingsManaged>(reader.FindChunk("AC_CurtainWall_Trans"));
                    Value.Main = Utility.IO.Read<CWPanelSettingsManaged>(reader.FindChunk("AC_CurtainWall_Main"));
                    Value.Distinct = Utility.IO.Read<CWPanelSettingsManaged>(reader.FindChunk("AC_CurtainWall_Distinct"));

                    AC_BuildingMaterial frameMaterial = new AC_BuildingMaterial();
                    frameMaterial.Read(reader.FindChunk("AC_CurtainWall_FrameMaterial"));
                    Value.FrameMaterial = frameMaterial.Value;
                    AC_BuildingMaterial panelMaterial = new AC_BuildingMaterial();
                    panelMaterial.Read(reader.FindChunk("AC_CurtainWall_PanelMaterial"));
                    Value.PanelMaterial = panelMaterial.Value;
                }
            }
            catch(Exception e)
            {
                if (e.GetType() != typeof(System.NullReferenceException))
                    throw;
            }

            return base.Read(reader);
        }

        /// <summary>
        /// Nothing of this type is written for a null Value. The version stored is the element's
        /// own Version, and Read decodes only major 1. Entries are looked up by name, so the write
        /// order need not match Read.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            if (Value != null)
            {
                writer.SetVersion(nameof(AC_CurtainWall), new GH_IO.Types.GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));

                writer.SetDouble("AC_CurtainWall_DomMin", Value.Domain.DomMin);
                writer.SetDouble("AC_CurtainWall_DomMax", Value.Domain.DomMax);

                writer.SetBoolean("AC_CurtainWall_IsFlipped", Value.IsFlipped);

                Utility.IO.Write<PolyLine2DManaged>(writer.CreateChunk("AC_CurtainWall_RefLine"),Value.RefLine);
                Utility.IO.Write<PolyLine2DManaged>(writer.CreateChunk("AC_CurtainWall_Contour"), Value.Contour);
                Utility.IO.Write<TransContainer>(writer.CreateChunk("AC_CurtainWall_BasePlane"), Value.BasePlane);

                if (Value.Offset != null) { writer.SetDouble("AC_CurtainWall_Offset", Value.Offset.GetValueOrDefault()); }
                if (Value.Thickness != null) { writer.SetDouble("AC_CurtainWall_Thickness", Value.Thickness.GetValueOrDefault()); }
                Utility.IO.Write<CWSchemeSettingsManaged>(writer.CreateChunk("AC_CurtainWall_Scheme"), Value.CWScheme);
                Utility.IO.Write<CWFrameSettingsManaged>(writer.CreateChunk("AC_CurtainWall_Boundary"), Value.Boundary);
                Utility.IO.Write<CWFrameSettingsManaged>(writer.CreateChunk("AC_CurtainWall_Mullion"), Value.Mullion);
                Utility.IO.Write<CWFrameSettingsManaged>(writer.CreateChunk("AC_CurtainWall_Trans"), Value.Trans);
                Utility.IO.Write<CWPanelSettingsManaged>(writer.CreateChunk("AC_CurtainWall_Main"), Value.Main);
                Utility.IO.Write<CWPanelSettingsManaged>(writer.CreateChunk("AC_CurtainWall_Distinct"), Value.Distinct);
                new AC_BuildingMaterial(Value.FrameMaterial).Write(writer.CreateChunk("AC_CurtainWall_FrameMaterial"));
                new AC_BuildingMaterial(Value.PanelMaterial).Write(writer.CreateChunk("AC_CurtainWall_PanelMaterial"));
            }

            return base.Write(writer);
        }
    }
}
