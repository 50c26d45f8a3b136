/*
 * Wraps an ARCHICAD beam record (BeamManaged) as Grasshopper geometric data, builds preview solids
 * for it and stores it in Grasshopper files. CalculatePreview converts the stored start, mid and
 * end points, width and height into Grasshopper units, and can shift the axis sideways by the axis
 * offset. It then sweeps a cross-section along a line or arc rail and caps the result into a
 * closed Brep. Composite beams with a profile sweep every sub-polygon of each hatch polygon; other
 * beams sweep a width-by-height rectangle hanging below the axis. Read and Write share one set of
 * chunk and key names, and a missing optional dimension is read back as null.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.Geometry;

using GrassHopperConnection;
using UnitConverter = Utility.UnitConverter;

namespace PelbeRen
{
    public sealed class AC_Beam : AC_GeometricGoo<BeamManaged>
    {
        public AC_Beam() : base()
        {
        }

        public AC_Beam(AC_Beam source)
            : base(source)
        {
        }

        public AC_Beam(BeamManaged elem)
            : base(elem)
        {
        }

        /// <summary>
        /// Appends to mPreviewBreps rather than clearing it, and reports success when the list
        /// holds at least one Brep afterwards; a sweep or cap that fails just adds nothing for that
        /// section.
        /// </summary>
        protected override bool CalculatePreview()
        {
            BeamManaged beam = Value;

            // Start
            Utility.UnitConverter.ConvertFromAC2GrassHopper(beam.StartPoint, out PointManaged pointStart);

            // Mid
            Utility.UnitConverter.ConvertFromAC2GrassHopper(beam.MidPoint, out PointManaged pointMid);

            // End
            Utility.UnitConverter.ConvertFromAC2GrassHopper(beam.EndPoint, out PointManaged pointEnd);

            // A missing width or height becomes 0 before the unit conversion.
            double w = UnitConverter.ConvertFromAC2GrassHopper(beam.Width.GetValueOrDefault());
            double h = UnitConverter.ConvertFromAC2GrassHopper(beam.Height.GetValueOrDefault());

            double ang = beam.ArcAngle;

            // With a non-zero axis offset, a curve is built through the converted points and
            // offset within its own plane. The start, end and length-midpoint of the first offset
            // curve then replace the three points used by both sweep branches below.
            if (beam.AxisOffset.GetValueOrDefault() != 0.0)
            {
                Point3d p0 = new Point3d(pointStart.x, pointStart.y, pointStart.z);
                Point3d p1 = new Point3d(pointEnd.x, pointEnd.y, pointEnd.z);
                Point3d p2 = new Point3d(pointMid.x, pointMid.y, pointMid.z);

                Curve crv = null;
                // The arc goes through start, mid and end, so MidPoint must lie on the arc; an arc
                // angle within the model angle tolerance is treated as a straight axis.
                if (Math.Abs(beam.ArcAngle) > RhinoDoc.ActiveDoc.ModelAngleToleranceRadians)
                {
                    Arc beamArc = new Arc(p0, p2, p1);
                    crv = new ArcCurve(beamArc);
                }
                else
                {
                    crv = new LineCurve(p0, p1);
                }


                Plane plane;
                // A curve that yields no plane is offset in world XY instead.
                plane = crv.TryGetPlane(out plane, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance) ? plane : Plane.WorldXY;
                // The offset distance is the negated AxisOffset; a null result or a null first
                // curve leaves the unshifted points in place.
                Curve[] offsetCurves = crv.Offset(plane, -beam.AxisOffset.GetValueOrDefault(), RhinoDoc.ActiveDoc.ModelAbsoluteTolerance, CurveOffsetCornerStyle.Sharp);
                if (offsetCurves != null && offsetCurves[0] != null)
                {
                    Point3d newPointStart = offsetCurves[0].PointAtStart;
                    pointStart = new PointManaged(newPointStart.X, offsetCurves[0].PointAtStart.Y, offsetCurves[0].PointAtStart.Z);
                    Point3d newPointEnd = offsetCurves[0].PointAtEnd;
                    pointEnd = new PointManaged(newPointEnd.X, offsetCurves[0].PointAtEnd.Y, offsetCurves[0].PointAtEnd.Z);
                    // The midpoint is taken at half the length, so it stays on an offset arc and
                    // is the centre of an offset line.
                    Point3d newPointMid = offsetCurves[0].PointAtNormalizedLength(0.5);
                    pointMid = new PointManaged(newPointMid.X, offsetCurves[0].PointAtNormalizedLength(0.5).Y, offsetCurves[0].PointAtNormalizedLength(0.5).Z);
                }
            }

            // A composite beam without a profile falls through to the rectangular section.
            if (beam.StructureType == ModelElemStructureType.SAT_COMPOSITE && beam.Profile != null)
            {
                for (Int32 i = 0; i < beam.Profile.HatchPolys.Count; i++)
                {
                    PolyLineManaged pol = new PolyLineManaged(beam.Profile.HatchPolys[i]);

                    // The inner loop indexes this list up to nSubPolys, so it must hold at least
                    // that many entries.
                    List<PolyLineManaged> subPolys = PolyLineManaged.ConvertToList(pol);

                    for (Int32 k = 0; k < pol.nSubPolys; k++)
                    {
                        Curve prof = Utility.Geometry.CreateCurve(subPolys[k]);

                        // Translating by the start point's position vector puts the profile's
                        // local origin on the beam start, which is the pivot of every rotation
                        // that follows.
                        Rhino.Geometry.Transform xformTranslation = Rhino.Geometry.Transform.Translation(new Vector3d(new Point3d(pointStart.x, pointStart.y, pointStart.z)));
                        prof.Transform(xformTranslation);

                        // The two quarter turns map the profile's local y to world up and its
                        // local x to world −Y, standing it in a vertical plane perpendicular to
                        // the X axis, the direction of plan angle zero.
                        prof.Rotate(-Math.PI / 2, new Vector3d(0, 1, 0), new Point3d(pointStart.x, pointStart.y, pointStart.z));
                        prof.Rotate(Math.PI / 2, new Vector3d(1, 0, 0), new Point3d(pointStart.x, pointStart.y, pointStart.z));

                        Curve rail;
                        // The straight case measures direction from the plan projection only, so a
                        // sloping beam is turned by its horizontal heading.
                        if (Math.Abs(ang) < RhinoDoc.ActiveDoc.ModelAngleToleranceRadians)
                        {
                            // line

                            Vector3d v = new Vector3d(pointEnd.x - pointStart.x, pointEnd.y - pointStart.y, 0);
                            Vector3d stanceRef = new Vector3d(1, 0, 0);
                            // VectorAngle returns only 0 to π, so a heading toward negative Y is
                            // mirrored to 2π minus it; e.g. a beam from (0,0) to (0,-5) gets π/2
                            // from VectorAngle and 3π/2 after the flip.
                            double angleSign = Vector3d.VectorAngle(v, stanceRef);
                            if ((pointEnd.y - pointStart.y) < 0)
                            {
                                angleSign = 2 * Math.PI - angleSign;
                            }
                            // Turning about Z through the start point swings the profile plane
                            // from facing X to facing the beam's plan direction.
                            prof.Rotate(angleSign, new Vector3d(0.0, 0.0, 1.0), new Point3d(pointStart.x, pointStart.y, pointStart.z));
                            // ProfileRotation is applied about the beam's plan direction after the
                            // plan rotation, so the tilt is about the beam's own axis.
                            prof.Rotate(-beam.ProfileRotation.GetValueOrDefault(), v, new Point3d(pointStart.x, pointStart.y, pointStart.z));

                            // The rail joins the unshifted-or-offset start and end including their
                            // height difference, so the sweep follows the slope.
                            rail = new LineCurve(new Point3d(pointStart.x, pointStart.y, pointStart.z), new Point3d(pointEnd.x, pointEnd.y, pointEnd.z));
                        }
                        else
                        {
                            Point3d p0 = new Point3d(pointStart.x, pointStart.y, pointStart.z);
                            Point3d p1 = new Point3d(pointEnd.x, pointEnd.y, pointEnd.z);
                            Point3d p2 = new Point3d(pointMid.x, pointMid.y, pointMid.z);
                            Arc arc = new Arc(p0, p2, p1);

                            // For an arc, the profile faces along the start tangent. The sign test
                            // uses the tangent as well.
                            Vector3d v = arc.TangentAt(0);
                            Vector3d stanceRef = new Vector3d(1, 0, 0);
                            double angleSign = Vector3d.VectorAngle(v, stanceRef);
                            // The flip uses the tangent's Y sign, the counterpart of the
                            // end-minus-start Y test in the straight case.
                            if (v.Y < 0)
                            {
                                angleSign = 2 * Math.PI - angleSign;
                            }
                            prof.Rotate(angleSign, new Vector3d(0.0, 0.0, 1.0), new Point3d(pointStart.x, pointStart.y, pointStart.z));
                            // Unlike the straight case, the axis for ProfileRotation is the full
                            // tangent, including any vertical component.
                            prof.Rotate(-beam.ProfileRotation.GetValueOrDefault(), v, new Point3d(pointStart.x, pointStart.y, pointStart.z));

                            rail = new ArcCurve(arc);
                        }

                        if (rail.IsValid)
                        {
                            // Each sub-polygon is swept separately, so one composite beam can
                            // contribute several Breps; only the first Brep of each sweep is
                            // capped.
                            Brep[] breps = Brep.CreateFromSweep(rail, prof, false, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);

                            if (breps != null && breps.Length > 0)
                            {
                                Brep cappedBrep;
                                cappedBrep = breps[0].CapPlanarHoles(RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);

                                // export only if capping is successful
                                if (cappedBrep != null)
                                {
                                    mPreviewBreps.Add(cappedBrep);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The fallback section is a closed rectangle in the vertical plane through the
                // start point perpendicular to X: w wide, centred on the axis, and h deep below
                // it. For example, w=0.3 and h=0.5 at start (0,0,3) gives corners at y=±0.15 and
                // z=3 or 2.5; the first point is repeated to close it.
                Rhino.Collections.Point3dList pts = new Rhino.Collections.Point3dList(
                    new Point3d(pointStart.x, pointStart.y - w / 2, pointStart.z),
                    new Point3d(pointStart.x, pointStart.y - w / 2, pointStart.z - h),
                    new Point3d(pointStart.x, pointStart.y + w / 2, pointStart.z - h),
                    new Point3d(pointStart.x, pointStart.y + w / 2, pointStart.z),
                    new Point3d(pointStart.x, pointStart.y - w / 2, pointStart.z)
                    );

                PolylineCurve profile = new PolylineCurve(pts);

                Curve rail;
                // Same plan-angle rotation as the composite branch, but ProfileRotation is not
                // applied to the rectangle.
                if (Math.Abs(ang) < RhinoDoc.ActiveDoc.ModelAngleToleranceRadians)
                {
                    Vector3d v = new Vector3d(pointEnd.x - pointStart.x, pointEnd.y - pointStart.y, 0);
                    Vector3d stanceRef = new Vector3d(1, 0, 0);
                    double angleSign = Vector3d.VectorAngle(v, stanceRef);
                    if ((pointEnd.y - pointStart.y) < 0)
                    {
                        angleSign = 2 * Math.PI - angleSign;
                    }
                    profile.Rotate(angleSign, new Vector3d(0, 0, 1), new Point3d(pointStart.x, pointStart.y, pointStart.z));
                    rail = new Rhino.Geometry.LineCurve(new Point3d(pointStart.x, pointStart.y, pointStart.z), new Point3d(pointEnd.x, pointEnd.y, pointEnd.z));
                }
                else
                {
                    Point3d p0 = new Point3d(pointStart.x, pointStart.y, pointStart.z);
                    Point3d p1 = new Point3d(pointEnd.x, pointEnd.y, pointEnd.z);
                    Point3d p2 = new Point3d(pointMid.x, pointMid.y, pointMid.z);
                    Arc arc = new Arc(p0, p2, p1);
                    Vector3d v = arc.TangentAt(0);
                    Vector3d stanceRef = new Vector3d(1, 0, 0);
                    double angleSign = Vector3d.VectorAngle(v, stanceRef);
                    if (v.Y < 0)
                    {
                        angleSign = 2 * Math.PI - angleSign;
                    }
                    profile.Rotate(angleSign, new Vector3d(0, 0, 1), new Point3d(pointStart.x, pointStart.y, pointStart.z));
                    rail = new ArcCurve(arc);
                }

                // If either curve fails validation, this beam adds no preview Brep.
                if (profile.IsValid && rail.IsValid)
                {
                    Brep[] breps = Brep.CreateFromSweep(rail, profile, false, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);

                    if (breps != null && breps.Length > 0)
                    {
                        Brep cappedBrep;
                        cappedBrep = breps[0].CapPlanarHoles(RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);

                        // export only if capping is successful
                        if (cappedBrep != null)
                        {
                            mPreviewBreps.Add(cappedBrep);
                        }
                    }
                }

            }

            return mPreviewBreps.Count > 0;
        }

        public override IGH_Goo Duplicate()
        {
            return new AC_Beam(this);
        }

        public override string ToString()
        {
            return Resources.Resources.AC_Beam_ToString_Beam;
        }

        public override string TypeDescription
        {
            get
            {
                return Resources.Resources.AC_Beam_ToString_Beam;
            }
        }

        public override string TypeName
        {
            get
            {
                return Resources.Resources.AC_Beam_ToString_Beam;
            }
        }

        /// <summary>
        /// Only major version 1 is decoded; any other major leaves Value untouched. A
        /// NullReferenceException from missing data abandons the rest of this block but still lets
        /// the base class read its own data.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                var version = reader.GetVersion("AC_Beam");

                switch (version.major)
                {
                    case 1:
                        // Scratch targets for TryGetDouble; each value is used only when its key
                        // is found, otherwise the field becomes null.
                        double axisOffset = 0.0;
                        double rotation = 0.0;
                        double valWidth = 0.0;
                        double valHeight = 0.0;

                        // Building material and profile are stored in their own sub-chunks, read
                        // by the attribute wrappers under the same names Write creates.
                        ArchiCADAttributes.AC_BuildingMaterial buildingMaterial = new ArchiCADAttributes.AC_BuildingMaterial();
                        buildingMaterial.Read(reader.FindChunk("AC_Beam_BuildingMaterial"));
                        ArchiCADAttributes.AC_Profile profile = new ArchiCADAttributes.AC_Profile();
                        profile.Read(reader.FindChunk("AC_Beam_Profile"));

                        Value = new BeamManaged()
                        {
                            StartPoint = Utility.Geometry.Point_ToAC(reader.GetPoint3D("AC_Beam_StartPoint")),
                            MidPoint = Utility.Geometry.Point_ToAC(reader.GetPoint3D("AC_Beam_MidPoint")),
                            EndPoint = Utility.Geometry.Point_ToAC(reader.GetPoint3D("AC_Beam_EndPoint")),
                            ArcAngle = reader.GetDouble("AC_Beam_ArcAngle"),
                            SlantAngle = reader.GetDouble("AC_Beam_SlantAngle"),
                            Height = reader.TryGetDouble("AC_Beam_Height", ref valHeight) ? valHeight : new Nullable<double>(),
                            Width = reader.TryGetDouble("AC_Beam_Width", ref valWidth) ? valWidth : new Nullable<double>(),
                            AxisOffset = reader.TryGetDouble("AC_Beam_AxisOffset", ref axisOffset) ? axisOffset : new Nullable<double>(),
                            ProfileRotation = reader.TryGetDouble("AC_Beam_ProfileRotation", ref rotation) ? rotation : new Nullable<double>(),
                            BuildingMaterial = buildingMaterial.Value,
                            Profile = profile.Value
                        };

                        break;
                }
            }
            catch (NullReferenceException)
            {
                // ignore missing data and continue with node
            }
            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            if (Value != null)
            {
                // The version written is the beam record's own, so Read's switch decodes by the
                // record's major number.
                writer.SetVersion("AC_Beam", new GH_IO.Types.GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));

                writer.SetPoint3D("AC_Beam_StartPoint", Utility.Geometry.Point_ToGH(Value.StartPoint));
                writer.SetPoint3D("AC_Beam_MidPoint", Utility.Geometry.Point_ToGH(Value.MidPoint));
				writer.SetPoint3D("AC_Beam_EndPoint", Utility.Geometry.Point_ToGH(Value.EndPoint));
				writer.SetDouble("AC_Beam_ArcAngle", Value.ArcAngle);
				writer.SetDouble("AC_Beam_SlantAngle", Value.SlantAngle);
                // Null dimensions are skipped, so their keys are absent and Read restores null
                // rather than 0.
                if (Value.Height != null)
                {
                    writer.SetDouble("AC_Beam_Height", (double)Value.Height);
                }
                if (Value.Width != null)
                {
                    writer.SetDouble("AC_Beam_Width", (double)Value.Width);
                }
                if (Value.AxisOffset != null)
                {
                    writer.SetDouble("AC_Beam_AxisOffset", (double)Value.AxisOffset);
                }
                if (Value.ProfileRotation != null)
                {
                    writer.SetDouble("AC_Beam_ProfileRotation", (double)Value.ProfileRotation);
                }
                new PelbeRen.ArchiCADAttributes.AC_BuildingMaterial(Value.BuildingMaterial).Write(writer.CreateChunk("AC_Beam_BuildingMaterial"));
                new PelbeRen.ArchiCADAttributes.AC_Profile(Value.Profile).Write(writer.CreateChunk("AC_Beam_Profile"));
            }

            return base.Write(writer);
        }

        /// <summary>
        /// Grasshopper transforms and morphs are refused, so geometry components cannot move a
        /// beam.
        /// </summary>
        public override IGH_GeometricGoo Morph(SpaceMorph xmorph)
        {
            throw new NotSupportedException();
        }

        public override IGH_GeometricGoo Transform(Transform xform)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Unlike Duplicate, which goes through the copy constructor, this builds a new goo around
        /// a CloneForTransform copy of the record.
        /// </summary>
        public override IGH_GeometricGoo DuplicateGeometry()
        {
            return new AC_Beam((BeamManaged)Value.CloneForTransform());
        }
    }
}
