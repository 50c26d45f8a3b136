/*
 * Builds a Rhino preview of a ruled shell stored as a RuledShellManaged value, and saves and loads
 * that value in Grasshopper's chunk archive. CalculatePreview places the begin and end profiles on
 * their own planes and links them with ruling lines, either by pairing vertex groups or, in smooth
 * mode, along the whole curves. It sweeps a surface along the two profiles; where neither profile
 * crosses the other's plane, it instead thickens an extended sweep and trims it back to both
 * planes. Each result is moved by the element's transformation before it is added to
 * mPreviewBreps. Write and Read share chunk names, so renaming a key in one means renaming it in
 * the other.
 */
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using GrassHopperConnection;
using System;
using System.Collections.Generic;
using System.Linq;
using GH_IO.Serialization;
using GH_IO.Types;
using PelbeRen.ArchiCADAttributes;
using Rhino.Geometry.Intersect;

using Grasshopper;
using Grasshopper.Kernel;
using Rhino.DocObjects;
using Rhino;
using PelbeRen.Resources;
namespace PelbeRen
{
    public sealed class AC_RuledShell : AC_ShellGoo<RuledShellManaged>
    {
        public AC_RuledShell() { }
        public AC_RuledShell(RuledShellManaged elem) : base(elem) { }
        public AC_RuledShell(AC_RuledShell source) : base(source) { }

        /// <summary>
        /// Returns false if a profile does not join into a single curve, if a section yields no
        /// ruling curves, or if there is nothing to show. Otherwise it appends breps to
        /// mPreviewBreps and returns true.
        /// </summary>
        protected override bool CalculatePreview()
        {
            RuledShellManaged rc = Value;

            double dOffSet;

            // A composite takes its thickness from the sum of its layers. Any other structure
            // falls back to Thickness, and a missing value gives zero.
            if (rc.StructureType == ModelElemStructureType.Composite && rc.Composite != null)
                dOffSet = UnitConverter.ConvertFromAC2GrassHopper(Utilities.Utility.GetCompoziteThickness(rc.Composite));
            else dOffSet = UnitConverter.ConvertFromAC2GrassHopper(rc.Thickness.GetValueOrDefault());

            // Flipping negates the offset, so the solid grows to the other side of the swept face.
            // Extension uses the absolute value.
            if (rc.Flipped != null && (bool)rc.Flipped) dOffSet *= -1.0;

            // baseTrans takes the shell from its local frame to world space. It is applied to
            // every result, as the last step.
            Transform baseTrans = Transform.ChangeBasis(Utilities.Utility.AC2RhinoPlane(rc.Transformation), Plane.WorldXY);

            Plane begPlane = Utilities.Utility.AC2RhinoPlane(rc.BegPlane);
            Transform transA = Transform.ChangeBasis(begPlane, Plane.WorldXY);

            Plane endPlane = Utilities.Utility.AC2RhinoPlane(rc.EndPlane);
            Transform transB = Transform.ChangeBasis(endPlane, Plane.WorldXY);

            var begCrvs = Utilities.Utility.ACToRhinoPoly(rc.BegPoly);
            var endCrvs = Utilities.Utility.ACToRhinoPoly(rc.EndPoly);

            //Fix for degenerated closed curves
            Func<Curve, Curve> NudgeCurve = (Curve c) =>
            {
                // A line has its start moved by Eps along its start tangent. An arc is rebuilt
                // through the point at parameter Eps, its midpoint and its end. Any other curve
                // type yields null.
                if (c is LineCurve)
                    return new LineCurve(c.PointAtStart + c.TangentAtStart * UnitConverter.Eps, c.PointAtEnd);
                else if (c is ArcCurve)
                {
                    ArcCurve ac = c as ArcCurve;
                    return new ArcCurve(new Arc(ac.PointAt(UnitConverter.Eps), ac.Arc.MidPoint, ac.PointAtEnd));
                }
                return null;
            };
            // When exactly one profile closes within model tolerance, its first segment is nudged
            // so that it opens. This lets both rails have the same open or closed state. The tests
            // use strict < and >, so a gap exactly equal to the tolerance nudges neither.
            if (begCrvs[0].PointAtStart.DistanceTo(begCrvs[begCrvs.Count - 1].PointAtEnd) < RhinoDoc.ActiveDoc.ModelAbsoluteTolerance
                && endCrvs[0].PointAtStart.DistanceTo(endCrvs[endCrvs.Count - 1].PointAtEnd) > RhinoDoc.ActiveDoc.ModelAbsoluteTolerance)
                begCrvs[0] = NudgeCurve(begCrvs[0]);
            else if (begCrvs[0].PointAtStart.DistanceTo(begCrvs[begCrvs.Count - 1].PointAtEnd) > RhinoDoc.ActiveDoc.ModelAbsoluteTolerance
                && endCrvs[0].PointAtStart.DistanceTo(endCrvs[endCrvs.Count - 1].PointAtEnd) < RhinoDoc.ActiveDoc.ModelAbsoluteTolerance)
                endCrvs[0] = NudgeCurve(endCrvs[0]);

            List<Curve> begSectCrvs = new List<Curve>();
            List<Curve> endSectCrvs = new List<Curve>();

            // The segments are transformed in place. The later GetRange calls and ruling endpoints
            // therefore work on 3D curves on the begin and end planes.
            begCrvs.ForEach(c => { c.Transform(transA); });
            endCrvs.ForEach(c => { c.Transform(transB); });

            //get transformed curves
            Curve[] begTcrvs = Curve.JoinCurves(begCrvs);
            Curve[] endTcrvs = Curve.JoinCurves(endCrvs);

            // The sweep needs a single rail per side. A profile that breaks into several pieces
            // ends the preview.
            if (!(begTcrvs.Length == 1 && endTcrvs.Length == 1))
                return false;

            List<Curve> lines = new List<Curve>();

            // The first ruling joins the two start points. Each section later adds rulings at its
            // far end.
            lines.Add(new LineCurve(begCrvs[0].PointAtStart, endCrvs[0].PointAtStart));

            if (!(rc.IsSmoothMethod.HasValue && rc.IsSmoothMethod.Value))
            {
                // calc sections
                List<Tuple<int, int>> sections = new List<Tuple<int, int>>();

                // These sizes are vertex counts: a profile with n segments has n + 1 vertices.
                int begsz = begCrvs.Count + 1;
                int endsz = endCrvs.Count + 1;

                if (begsz == 0 || endsz == 0)
                    return false;

                // With equal vertex counts, vertex i pairs with vertex i, so each segment is ruled
                // against its counterpart.
                if (begsz == endsz)
                {
                    for (int i = 0; i < begsz; ++i)
                    {
                        sections.Add(new Tuple<int, int>(i, i));
                    }
                }
                else if (begsz == 1)
                {
                    // A side with no segments pairs its only vertex with the first and last vertex
                    // of the other side.
                    sections.Add(new Tuple<int, int>(0, 0));
                    sections.Add(new Tuple<int, int>(0, endsz - 1));
                }
                else if (endsz == 1)
                {
                    sections.Add(new Tuple<int, int>(0, 0));
                    sections.Add(new Tuple<int, int>(begsz - 1, 0));
                }
                else if (begsz < endsz)
                {
                    for (int i = 0; i < begsz; ++i)
                    {
                        // Begin vertices spread evenly over end vertices, rounded to the nearest
                        // index. For example, begsz 3 and endsz 5 gives j = 0, 2, 4, so pairs
                        // (0,0), (1,2), (2,4).
                        int j = (int)((i * ((double)(endsz - 1) / (begsz - 1))) + 0.5);
                        sections.Add(new Tuple<int, int>(i, j));
                    }
                }
                else //always ordered towards the shorter one
                {
                    for (int i = 0; i < endsz; ++i)
                    {
                        // Mirrors the previous branch with the roles swapped. For example, begsz 5
                        // and endsz 3 gives pairs (0,0), (2,1), (4,2).
                        int j = (int)((i * ((double)(begsz - 1) / (endsz - 1))) + 0.5);
                        sections.Add(new Tuple<int, int>(j, i));
                    }
                }

                //tesselate
                var first = sections[0];
                // Consecutive pairs bound a group of segments on each side. For example, (0,0)
                // then (1,2) rules begin segment 0 against end segments 0 and 1.
                for (int i = 1; i < sections.Count; ++i)
                {
                    List<Curve> begCurves = begCrvs.GetRange(first.Item1, sections[i].Item1 - first.Item1);
                    List<Curve> endCurves = endCrvs.GetRange(first.Item2, sections[i].Item2 - first.Item2);
                    first = sections[i];

                    Curve[] begJcrvs = Curve.JoinCurves(begCurves);
                    Curve[] endJcrvs = Curve.JoinCurves(endCurves);

                    // A zero-length range, as in the single-vertex cases, joins to nothing, and
                    // that pair is skipped.
                    if (begJcrvs.Length == 0 || endJcrvs.Length == 0)
                        continue;

                    // The returned arrays are paired by index. Each ruling runs from the end of
                    // Item1[j] to the end of Item2[j].
                    Tuple<Curve[], Curve[]> crvs = Utilities.Utility.CreateUniformRuledCurves(begCurves, endCurves, begJcrvs[0], endJcrvs[0]);

                    if (crvs.Item1.Length == 0)
                        return false;

                    begSectCrvs.AddRange(crvs.Item1);
                    endSectCrvs.AddRange(crvs.Item2);

                    lines.AddRange(crvs.Item1.Select((t, j) => new LineCurve(t.PointAtEnd, crvs.Item2[j].PointAtEnd)));
                }
            }
            else
            {
                // first establish a uniform distribution of points
                var crvs = Utilities.Utility.CreateUniformRuledCurves(begCrvs, endCrvs, begTcrvs[0], endTcrvs[0]);

                // Smooth mode treats each whole profile as one section, with no vertex matching.
                begSectCrvs.AddRange(crvs.Item1);
                endSectCrvs.AddRange(crvs.Item2);
                lines.AddRange(crvs.Item1.Select((t, j) => new LineCurve(t.PointAtEnd, crvs.Item2[j].PointAtEnd)));
            }

            bool intersects = false;
            bool caps = false;

            // Close shell?
            if (begTcrvs[0].IsClosed && endTcrvs[0].IsClosed)
            {
                // With both rails closed, the last ruling repeats the first, so it is dropped and
                // the sweep is built closed.
                lines.RemoveAt(lines.Count - 1);
                caps = true;
            }
            // Two-rail sweep with the rulings as cross-sections, at tolerance 0.05. This is the
            // fallback surface for every later failure.
            Brep[] surfaces = Brep.CreateFromSweep(begTcrvs[0], endTcrvs[0], lines, caps, 0.05);

            // CurvePlane returns null when there is no crossing. If either rail crosses the other
            // profile's plane, the thin surface is used without thickening or trimming.
            CurveIntersections intersections = Intersection.CurvePlane(begTcrvs[0], endPlane, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
            if (intersections != null)
                intersects = true;

            intersections = Intersection.CurvePlane(endTcrvs[0], begPlane, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
            if (intersections != null)
                intersects = true;

            if (intersects)
            {
                if (surfaces.Length == 0)
                    return false;

                Array.ForEach(surfaces, p => { p.Transform(baseTrans); });
                mPreviewBreps.AddRange(surfaces);
                return true;
            }

            // The first ruling, from the begin start to the end start, orients the trimming planes
            // below.
            Curve section = lines[0];

            // The rulings are extended using the absolute thickness and both planes, then swept as
            // a closed surface. If this fails or produces nothing, the thin surface is shown
            // instead.
            bool bFailsafeLaA = Utilities.Utility.ExtendCrossSects(begSectCrvs, endSectCrvs, lines, out List<Curve> extCrvs, begPlane, endPlane, Math.Abs(dOffSet));

            Brep[] extBreps = null;
            if (bFailsafeLaA)
                extBreps = Brep.CreateFromSweep(begTcrvs[0], endTcrvs[0], extCrvs, true /*close*/, 0.05);

            if (extBreps == null || extBreps.Length < 1)
                bFailsafeLaA = false;

            if (extBreps == null && surfaces == null)
                return false;

            List<Brep> tempBreps = new List<Brep>();

            // Trims a brep by a plane and returns the kept pieces; the plane's orientation decides
            // which side is kept. As a side effect, it closes the cut outline with a chord if
            // needed and adds a planar cap to tempBreps.
            Func<Brep, Plane, List<Brep>> CutFkt = delegate (Brep br, Plane pl)
            {
                List<Brep> newbrp = new List<Brep>();

                Intersection.BrepPlane(br, pl, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance, out Curve[] brepCrvs, out Point3d[] pts);

                Brep[] cutbrep = br.Trim(pl, 0.05);
                if (cutbrep.Length == 0)
                    return newbrp;

                newbrp.AddRange(cutbrep);

                // Only a cut that joins into one curve gets a cap. Several loops leave that end
                // uncapped.
                brepCrvs = Curve.JoinCurves(brepCrvs, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance, false);
                if (brepCrvs.Length == 1)
                {
                    if (!brepCrvs[0].IsClosed)
                        brepCrvs = Curve.JoinCurves(new List<Curve> { brepCrvs[0], new LineCurve(brepCrvs[0].PointAtStart, brepCrvs[0].PointAtEnd) });

                    tempBreps.AddRange(Brep.CreatePlanarBreps(brepCrvs[0]));
                }

                return newbrp;
            };

            if (bFailsafeLaA)
            {
                // Thickens the first face of the extended sweep by -dOffSet to one side, as a
                // solid.
                Brep newBrep = Brep.CreateFromOffsetFace(extBreps[0].Faces[0], -dOffSet, 0.05, false, true);

                if (newBrep == null)
                {
                    Array.ForEach(surfaces, p => { p.Transform(baseTrans); });
                    mPreviewBreps.AddRange(surfaces);
                    return true;
                }

                // Each plane is flipped when its normal leans toward the shell body, beyond a
                // margin of asin(Eps). This makes each trim keep the part between the two planes.
                if (Vector3d.VectorAngle(begPlane.Normal, section.PointAtEnd - section.PointAtStart) < (Math.PI / 2.0) - Math.Asin(UnitConverter.Eps))
                    begPlane.Flip();

                if (Vector3d.VectorAngle(endPlane.Normal, section.PointAtStart - section.PointAtEnd) < (Math.PI / 2.0) - Math.Asin(UnitConverter.Eps))
                    endPlane.Flip();

                // Cutting the extended solid at the begin plane comes first. Each piece is then
                // cut at the end plane.
                List<Brep> res1 = CutFkt(newBrep, begPlane);

                if (res1.Count == 0)
                {
                    Array.ForEach(surfaces, p => { p.Transform(baseTrans); });
                    mPreviewBreps.AddRange(surfaces);
                    return true;
                }

                foreach (Brep brp in res1)
                {
                    // If any piece vanishes at the end plane, the whole result is replaced by the
                    // thin surface.
                    List<Brep> res2 = CutFkt(brp, endPlane);

                    if (res2.Count > 0)
                    {
                        tempBreps.AddRange(res2);
                    }
                    else
                    {
                        Array.ForEach(surfaces, p => { p.Transform(baseTrans); });
                        mPreviewBreps.AddRange(surfaces);
                        return true; // return true := preview calculated, no further adjustments needed
                    }
                }

                // tempBreps holds the trimmed pieces plus the caps from both cuts.
                tempBreps.ForEach(p => { p.Transform(baseTrans); });
                mPreviewBreps.AddRange(tempBreps);
            }
            else
            {
                Array.ForEach(surfaces, p => { p.Transform(baseTrans); });
                mPreviewBreps.AddRange(surfaces);
                return true;
            }

            return true;
        }

        public override IGH_Goo Duplicate()
        {
            return new AC_RuledShell(this);
        }

        public override string ToString()
        {
            return Resources.Resources.AC_RuledShell_ToString_Ruled_Shell;
        }

        public override string TypeDescription => Resources.Resources.AC_RuledShell_ToString_Ruled_Shell;

        public override string TypeName => Resources.Resources.AC_RuledShell_ToString_Ruled_Shell;

        /// <summary>
        /// Loads the value written by Write. Optional numbers and flags become null when their key
        /// is missing.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                GH_Version version = reader.GetVersion("AC_RuledShell");
                double dOffSet = 0.0;
                bool flipped = false;
                bool isSmooth = false;

                // Only major version 1 is read. Any other version leaves Value unchanged before
                // the base read.
                switch (version.major)
                {
                    case 1:
                        AC_BuildingMaterial bm = new AC_BuildingMaterial();
                        bm.Read(reader.FindChunk("AC_RuledShell_BuildingMaterial") as GH_IReader);

                        AC_Composite comp = new AC_Composite();
                        comp.Read(reader.FindChunk("AC_RuledShell_Composite") as GH_IReader);

                        Value = new RuledShellManaged
                        {
                            BegPlane = Utilities.Utility.IO.Read<TransContainer>(reader.FindChunk("AC_RuledShell_Beg_Plane") as GH_IReader),
                            BegPoly = Utilities.Utility.IO.Read<PolyLine2DManaged>(reader.FindChunk("AC_RuledShell_Beg_Polyline") as GH_IReader),
                            EndPlane = Utilities.Utility.IO.Read<TransContainer>(reader.FindChunk("AC_RuledShell_End_Plane") as GH_IReader),
                            EndPoly = Utilities.Utility.IO.Read<PolyLine2DManaged>(reader.FindChunk("AC_RuledShell_End_Polyline") as GH_IReader),
                            Thickness = reader.TryGetDouble("AC_RuledShell_Thickness", ref dOffSet) ? (double?)dOffSet : null,
                            IsSmoothMethod = reader.TryGetBoolean("AC_RuledShell_IsSmoothMethod", ref isSmooth) ? (bool?)isSmooth : null,
                            Flipped = reader.TryGetBoolean("AC_RuledShell_Flipped", ref flipped) ? (bool?)flipped : null,
                            BuildingMaterial = bm.Value,
                            Composite = comp.Value
                        };
                        break;
                }
            }
            catch (Exception e)
            {
                // A NullReferenceException is swallowed, so reading still reaches base.Read. Any
                // other exception is rethrown.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }


            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            if (Value != null)
            {
                // The archive version comes from the value's own version. Read only accepts major
                // 1.
                writer.SetVersion("AC_RuledShell", new GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));
                Utilities.Utility.IO.Write(writer.CreateChunk("AC_RuledShell_Beg_Plane"), Value.BegPlane);
                Utilities.Utility.IO.Write(writer.CreateChunk("AC_RuledShell_Beg_Polyline"), Value.BegPoly);
                Utilities.Utility.IO.Write(writer.CreateChunk("AC_RuledShell_End_Plane"), Value.EndPlane);
                Utilities.Utility.IO.Write(writer.CreateChunk("AC_RuledShell_End_Polyline"), Value.EndPoly);

                // Nullable fields are written only when set, so Read's Try calls can bring back
                // null for those left out.
                if (Value.Thickness != null            ) writer.SetDouble ("AC_RuledShell_Thickness"       , (double)Value.Thickness);
                if (Value.Flipped != null              ) writer.SetBoolean("AC_RuledShell_Flipped"         , (bool)Value.Flipped);
                if (Value.IsSmoothMethod != null       ) writer.SetBoolean("AC_RuledShell_IsSmoothMethod"  , (bool)Value.IsSmoothMethod);

                AC_BuildingMaterial bm = new AC_BuildingMaterial(Value.BuildingMaterial);
                bm.Write(writer.CreateChunk("AC_RuledShell_BuildingMaterial"));

                AC_Composite comp = new AC_Composite(Value.Composite);
                comp.Write(writer.CreateChunk("AC_RuledShell_Composite"));
            }

            return base.Write(writer);
        }
    }
}
