/*
 * A Grasshopper component that turns a planar profile curve and an axis line into an
 * AC_RevolvedShell. SolveInstance reads the profile, axis and optional settings, then picks a
 * reference point off the axis. ConstructPlane uses that point to build a plane whose X axis runs
 * along the axis and whose positive Y side holds the point. The profile is then expressed in that
 * plane's coordinates. A straight profile becomes a closed quadrilateral down to the axis, while
 * other curves are split into segments checked by IsValidLine and IsValidArc so no part crosses to
 * the other side of the axis. Any exception becomes an error message and a null output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;
using Rhino;
using Rhino.Geometry;

namespace PelbeRen
{
    public sealed class AC_RevolvedShellComponent : AC_Component
    {
        /// <summary>
        /// Version tag that Write stores under AC_RevolvedShellComponent and Read fetches back.
        /// </summary>
        private readonly GH_IO.Types.GH_Version mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        public AC_RevolvedShellComponent()
            : base(Resources.Resources.AC_RevolvedShellComponent_AC_RevolvedShellComponent_Shell_Revolved, Resources.Resources.AC_RevolvedShellComponent_AC_RevolvedShellComponent_ShellRv, Resources.Resources.AC_RevolvedShellComponent_AC_RevolvedShellComponent_Create_an_ARCHICAD_Revolved_Shell_defined_by_the_revolution_profile_and_axis_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
        {
        }

        protected override Bitmap Icon
        {
            get { return Resources.Resources.RevolvedSmall; }
        }

        public override Guid ComponentGuid
        {
            // Grasshopper matches saved components to this class by this id, so it must stay
            // fixed.
            get { return new Guid("{C67474B8-C30A-4958-9138-74F35DF07832}"); }
        }

        /// <summary>
        /// Replaces plane with one whose origin is PA, whose X axis runs from PA toward PB and
        /// whose Y axis points from the axis toward PD. It returns false and leaves plane unchanged
        /// when any two points coincide. The incoming plane must already contain all three points,
        /// because the projection is computed in its 2D coordinates.
        /// </summary>
        bool ConstructPlane(Point3d PA, Point3d PB, Point3d PD, ref Plane plane)
        {
            // invalid input
            if (PA == PB || PB == PD || PD == PA)
                return false;

            Point3d A, B, D, C;

            plane.RemapToPlaneSpace(PA, out A);
            plane.RemapToPlaneSpace(PB, out B);
            plane.RemapToPlaneSpace(PD, out D);

            // AB vector
            var AB = B - A;

            // projecction of AD vector to AB

            var t = (D.X * AB.X + D.Y * AB.Y - AB.X * A.X - AB.Y * A.Y) / (AB.X * AB.X + AB.Y * AB.Y);

            // t is the parameter of D's perpendicular foot on line AB, ((D − A)·AB)/|AB|², and C
            // is that foot in world space. Example: A (0,0), B (2,0) and D (1,3) give AB (2,0), t
            // = 2/4 = 0.5 and C at (1,0), so the new Y direction D − C is (0,3).
            C = PA + t * (PB - PA);

            // Because PD − C is perpendicular to the axis, PD lands on the new plane's positive Y
            // side at a Y equal to its distance from the axis, and every axis point has Y 0.
            plane = new Plane(PA, PB - PA, PD - C);

            return true;
        }

        /// <summary>
        /// Takes a point already remapped into the axis plane. A point within tolerance of Y 0 lies
        /// on the axis and passes, while a farther point passes only on the side given by side.
        /// Otherwise it throws, which aborts SolveInstance, so the method never returns false.
        /// </summary>
        bool IsValidLine(Point3d point, int side)
        {
            if (Math.Abs(point.Y) > RhinoDoc.ActiveDoc.ModelAbsoluteTolerance && Math.Sign(point.Y) != side)
            {
                throw new Exception(Resources.Resources.AC_RevolvedShellComponent_IsValidLine_Invalid_Axis_value__Axis_must_not_intersect_the_Profile_Curve);
            }

            return true;
        }

        /// <summary>
        /// Checks an arc segment in the axis plane. The end point must meet the same side rule as
        /// IsValidLine, and the arc must not cross the Y 0 line inside its span. Either failure
        /// throws; every other path returns true.
        /// </summary>
        bool IsValidArc(Arc arc, Point3d startPoint, Point3d endPoint, int side, Plane plane)
        {
            if (Math.Abs(endPoint.Y) > RhinoDoc.ActiveDoc.ModelAbsoluteTolerance && Math.Sign(endPoint.Y) != side)
            {
                throw new Exception(Resources.Resources.AC_RevolvedShellComponent_IsValidArc_Invalid_Axis_Value__Axis_must_not_intersect_the_Profile_Curve);
            }

            // loc2 is the arc's tangent at parameter 0 in plane coordinates, because the plane
            // origin itself remaps to (0,0,0).
            Vector3d loc1 = arc.TangentAt(0);
            Point3d loc2;

            var pontZ = plane.Origin + loc1;

            plane.RemapToPlaneSpace(pontZ, out loc2);

            Point3d loc3;

            plane.RemapToPlaneSpace(arc.Center, out loc3);
            // If the radius does not exceed the center's distance from Y 0, the full circle never
            // reaches the axis line, so the arc cannot cross it.
            if (arc.Radius <= Math.Abs(loc3.Y))
            {
                return true;
            }

            // Otherwise the circle meets Y 0 at X = centerX ± √(r² − centerY²). Example: center
            // (3,1) with radius 2 gives √3, so the crossings are near X 4.732 and 1.268.
            var loc4 = Math.Sqrt(arc.Radius * arc.Radius - loc3.Y * loc3.Y);
            var loc5 = loc3.X + loc4;
            var loc6 = loc3.X - loc4;
            // startReverseVec is the radius vector from the center to the start point, turned 90°
            // counterclockwise. Comparing it with the tangent shows which way the arc runs, and
            // that result picks one of the two in-plane 90° rotations below.
            var startReverseVec = new Vector3d(loc3.Y - startPoint.Y, startPoint.X - loc3.X, 0);
            Transform transform;
            if (Vector3d.VectorAngle(startReverseVec, loc2 - Point3d.Origin) > RhinoDoc.ActiveDoc.ModelAbsoluteTolerance)
            {
                transform = Transform.ChangeBasis(new Vector3d(1, 0, 0), new Vector3d(0, 1, 0), new Vector3d(0, 0, 1), new Vector3d(0, -1, 0), new Vector3d(1, 0, 0),
                    new Vector3d(0, 0, 1));
            }
            else
            {
                transform = Transform.ChangeBasis(new Vector3d(1, 0, 0), new Vector3d(0, 1, 0), new Vector3d(0, 0, 1), new Vector3d(0, 1, 0), new Vector3d(-1, 0, 0),
                    new Vector3d(0, 0, 1));
            }

            // The rotated radius toward the loc5 crossing is tested against side. When its Y sign
            // equals side, the other crossing loc6 is used instead, so the arc's direction decides
            // which axis crossing is examined.
            var num = loc5;
            var vector3DM = transform*(new Point3d(loc5, 0, 0) - loc3);
            if (Math.Sign(vector3DM.Y) == side)
            {
                num = loc6;
            }

            // point3 is the chosen crossing in world coordinates on the axis line. If its closest
            // arc parameter is unset or exactly StartAngle, the arc passes; below EndAngle it
            // throws; anything else passes.
            var point3 = plane.Origin + num * plane.XAxis;
            var tVal = arc.ClosestParameter(point3);
            if (tVal == RhinoMath.UnsetValue)
            {
                return true;
            }

            if (tVal == arc.StartAngle)
            {
                return true;
            }

            if (tVal < arc.EndAngle)
            {
                throw new Exception(Resources.Resources.AC_RevolvedShellComponent_IsValidArc_Invalid_Axis_Value__Axis_must_not_intersect_the_Profile_Curve);
            }

            return true;
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // SolveInstance reads these three inputs at indices 1, 2 and 3, so their order after
            // the base parameters must stay as it is.
            base.RegisterInputParams(pManager);
            pManager.AddCurveParameter(Resources.Resources.AC_RevolvedShellComponent_RegisterInputParams_Profile_Curve, Resources.Resources.AC_RevolvedShellComponent_RegisterInputParams_C, Resources.Resources.AC_RevolvedShellComponent_RegisterInputParams_Profile_curve_of_ARCHICAD_Extruded_Shell_, GH_ParamAccess.item);
            pManager.AddLineParameter(Resources.Resources.AC_RevolvedShellComponent_RegisterInputParams_Revolution_Axis, Resources.Resources.AC_RevolvedShellComponent_RegisterInputParams_A, Resources.Resources.AC_RevolvedShellComponent_RegisterInputParams_Axis_of_ARCHICAD_Revolved_Shell_, GH_ParamAccess.item);
            // When this input is unconnected, DA.GetData(3) returns false and the shell keeps
            // whatever values its constructor set.
            pManager.AddParameter(new AC_RevShellSettingsParam
            {
                Name = Resources.Resources.AC_RevolvedShellComponent_RegisterInputParams_Shell_Rev__Settings,
                NickName = Resources.Resources.AC_RevolvedShellComponent_RegisterInputParams_S,
                Description = Resources.Resources.AC_RevolvedShellComponent_RegisterInputParams_Settings_of_ARCHICAD_Revolved_Shell_,
                Access = GH_ParamAccess.item, Optional = true
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // The single output at index 0 receives the shell, or null after an error.
            pManager.AddParameter(new AC_ShellPersistentGeometryParam(), Resources.Resources.AC_RevolvedShellComponent_RegisterOutputParams_Shell, Resources.Resources.AC_RevolvedShellComponent_RegisterInputParams_S, Resources.Resources.AC_RevolvedShellComponent_RegisterOutputParams_Resulting_ARCHICAD_Shell, GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            try
            {
                // The shell is created before any input is read and is keyed by the component's
                // InstanceGuid and RunCount.
                var instance = new AC_RevolvedShell(new RevolvedShellManaged(base.InstanceGuid.ToString(), string.Empty, RunCount));
                base.SolveInstance(DA);

                GH_Curve ghProfile = null;
                DA.GetData(1, ref ghProfile);
                GH_Line ghAx = null;
                DA.GetData(2, ref ghAx); // Axis
                PolyLine2DManaged curve1;
                UnitConverter.IConverter<Point2DManaged, Point3d> plCon = UnitConverter.GetConverter<Point2DManaged, Point3d>();
                var plane = new Plane();
                // A missing profile or axis leaves ghProfile or ghAx null, so .Value throws here
                // and the catch below reports it.
                var crv = ghProfile.Value;
                var ax = ghAx.Value;
                LineCurve lineCurve = null;
                // Any profile Rhino reports as linear, such as a straight polyline, is replaced by
                // a LineCurve between its ends so it takes the straight-profile path.
                if (crv.IsLinear())
                {
                    lineCurve = new LineCurve(crv.PointAtStart, crv.PointAtEnd);
                }
                else
                {
                    lineCurve = crv as LineCurve;
                }

                if (lineCurve != null)
                {
                    var pallpont = lineCurve.PointAtStart;
                    var pallpont2 = lineCurve.PointAtEnd;

                    if (pallpont.DistanceTo(pallpont2) < RhinoDoc.ActiveDoc.ModelAbsoluteTolerance || ax.To.DistanceTo(ax.From) < RhinoDoc.ActiveDoc.ModelAbsoluteTolerance)
                    {
                        throw new Exception(Resources.Resources.AC_RevolvedShellComponent_SolveInstance_Invalid_Axis_or_Curve___Probable_cause__the_Curve_or_the_line_of_the_Axis_has_zero_length_);
                    }

                    // Distances are measured to the infinite profile line. An axis end off that
                    // line, together with the profile ends, defines the profile plane, and the
                    // other axis end must then lie in it. If both axis ends lie on the line, axis
                    // and profile are collinear and no plane exists.
                    var dist = lineCurve.Line.DistanceTo(ax.From, false);
                    if (dist > RhinoDoc.ActiveDoc.ModelAbsoluteTolerance)
                    {
                        plane = new Plane(lineCurve.PointAtStart, lineCurve.PointAtEnd, ax.From);
                        if (plane.DistanceTo(ax.To) > RhinoDoc.ActiveDoc.ModelAbsoluteTolerance)
                        {
                            throw new Exception(Resources.Resources.AC_RevolvedShellComponent_SolveInstance_The_Axis_and_the_given_Line_curve_do_not_define_a_plane_);
                        }
                    }
                    else if (lineCurve.Line.DistanceTo(ax.To, false) > RhinoDoc.ActiveDoc.ModelAbsoluteTolerance)
                    {
                        plane = new Plane(lineCurve.PointAtStart, lineCurve.PointAtEnd, ax.To);
                        if (plane.DistanceTo(ax.From) > RhinoDoc.ActiveDoc.ModelAbsoluteTolerance)
                        {
                            throw new Exception(Resources.Resources.AC_RevolvedShellComponent_SolveInstance_The_Axis_and_the_given_Line_curve_do_not_define_a_plane_);
                        }
                    }
                    else
                    {
                        throw new Exception(Resources.Resources.AC_RevolvedShellComponent_SolveInstance_Overlapping_Axis_Line_and_Profile_Curve);
                    }

                    // locP is a profile end off the infinite axis line; it becomes the reference
                    // that fixes the plane's positive Y side.
                    var locP = ax.DistanceTo(lineCurve.PointAtStart, false) > RhinoDoc.ActiveDoc.ModelAbsoluteTolerance
                        ? lineCurve.PointAtStart
                        : lineCurve.PointAtEnd;
                    if (!ConstructPlane(ax.From, ax.To, locP, ref plane))
                    {
                        throw new Exception(Resources.Resources.AC_RevolvedShellComponent_SolveInstance_Invalid_Axis_or_Curve___Probable_cause__the_Curve_or_the_Axis_has_zero_length_);
                    }

                    Point3d pallponteTerből1, pallponteTerből2;
                    plane.RemapToPlaneSpace(lineCurve.PointAtStart, out pallponteTerből1);
                    plane.RemapToPlaneSpace(lineCurve.PointAtEnd, out pallponteTerből2);
                    // Ends on opposite sides of the axis, each farther than tolerance, mean the
                    // profile crosses the axis. This only adds an error message, and the shell is
                    // still built.
                    if (Math.Sign(pallponteTerből2.Y) == -Math.Sign(pallponteTerből1.Y))
                    {
                        if (Math.Abs(pallponteTerből1.Y) > RhinoDoc.ActiveDoc.ModelAbsoluteTolerance &&
                            Math.Abs(pallponteTerből2.Y) > RhinoDoc.ActiveDoc.ModelAbsoluteTolerance)
                        {
                            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, Resources.Resources.AC_RevolvedShellComponent_SolveInstance_Invalid_Axis_value__The_line_of_the_Axis_must_not_intersect_the_Profile_Curve);
                        }
                    }

                    // The polygon runs from the profile start to the profile end, to the end's
                    // foot on the axis, to the start's foot, then back to the start. Example: ends
                    // (1,2) and (4,3) give (1,2), (4,3), (4,0), (1,0), (1,2).
                    var pallpontok = new List<Point2DManaged>();
                    pallpontok.Add(plCon.ConvertFromGrassHopper2AC(pallponteTerből1));
                    pallpontok.Add(plCon.ConvertFromGrassHopper2AC(pallponteTerből2));

                    var point1 = new Point2DManaged(pallpontok[0].X, 0);
                    var point2 = new Point2DManaged(pallpontok[1].X, 0);

                    pallpontok.AddRange(new List<Point2DManaged> { point2, point1, pallpontok[0] });

                    curve1 = new PolyLine2DManaged(pallpontok, new List<Arc2DManaged>(), new List<int> { 1, 2, 3 });
                }

                else
                {
                    // For a curved profile this plane only supplies the frame for the coplanarity
                    // test and for ConstructPlane, which replaces it once a reference point is
                    // found.
                    if (!crv.TryGetPlane(out plane, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance))
                    {
                        throw new Exception(Resources.Resources.AC_RevolvedShellComponent_SolveInstance_Invalid_Curve_value__It_must_be_a_planar_curve_);
                    }

                    List<Curve> loclist = new List<Curve>();
                    Utility.CurveSegments(loclist, crv, true);
                    if (loclist.Count == 0)
                    {
                        throw new Exception(Resources.Resources.AC_RevolvedShellComponent_SolveInstance_Could_not_segment_the_input_Curve_);
                    }

                    Point3d plRef = Point3d.Unset;
                    // Both axis ends must lie within tolerance of the profile plane.
                    if (plane.DistanceTo(ax.To) > RhinoDoc.ActiveDoc.ModelAbsoluteTolerance || plane.DistanceTo(ax.From) > RhinoDoc.ActiveDoc.ModelAbsoluteTolerance)
                    {
                        throw new Exception(Resources.Resources.AC_RevolvedShellComponent_SolveInstance_Axis_line_and_Profile_Curve_must_be_in_the_same_plane_);
                    }

                    // plRef becomes the first point found farther than tolerance from the infinite
                    // axis line, checking the first segment's start and then each segment end in
                    // turn.
                    if (ax.DistanceTo(loclist[0].PointAtStart, false) > RhinoDoc.ActiveDoc.ModelAbsoluteTolerance)
                    {
                        plRef = loclist[0].PointAtStart;
                    }

                    for (int j = 0; j < loclist.Count && plRef == Point3d.Unset; j++)
                    {
                        if (ax.DistanceTo(loclist[j].PointAtEnd, false) > RhinoDoc.ActiveDoc.ModelAbsoluteTolerance)
                        {
                            plRef = loclist[j].PointAtEnd;
                        }
                    }

                    if (plRef == Point3d.Unset)
                    {
                        // When every end point is on the axis, arc midpoints are tried; segments
                        // that are not ArcCurve are skipped.
                        for (int k = 0; k < loclist.Count && plRef == Point3d.Unset; k++)
                        {
                            var arcData = loclist[k] as ArcCurve;
                            if (arcData == null)
                            {
                                continue;
                            }
                            var midpoint = arcData.Arc.MidPoint;
                            if (ax.DistanceTo(midpoint, false) > RhinoDoc.ActiveDoc.ModelAbsoluteTolerance)
                            {
                                plRef = midpoint;
                            }
                        }
                    }

                    // Without a point off the axis, the whole profile lies on it and no plane can
                    // be built.
                    if (plRef == Point3d.Unset || !ConstructPlane(ax.From, ax.To, plRef, ref plane))
                    {
                        throw new Exception(Resources.Resources.AC_RevolvedShellComponent_SolveInstance_Invalid_Axis_or_Curve___Probable_cause__the_Curve_or_the_line_of_the_Axis_has_zero_length_or_they_are_overlapping__);
                    }

                    // After ConstructPlane, plRef lies on the positive Y side, so side is 1.
                    // IsValidLine and IsValidArc therefore reject points with Y below minus the
                    // tolerance.
                    plane.RemapToPlaneSpace(plRef, out plRef);
                    int side = Math.Sign(plRef.Y);
                    // The validators are passed to ConvertCurveSegments along with the axis plane.
                    // A null result ends the solve without setting output 0 or adding a message.
                    curve1 = loclist.ConvertCurveSegments(plane,
                        delegate (Point3d p)
                    {
                        return IsValidLine(p, side);
                    },
                    delegate (Arc a, Point3d p1, Point3d p2, Plane pl)
                    {
                        return IsValidArc(a, p1, p2, side, pl);
                    });

                    if (curve1 == null)
                    {                        
                        return;
                    }
                }


                // axisBase holds the plane's Y, Z and X axes in that order around a zero origin.
                // trans holds the plane origin converted by UnitConverter with identity axes, so
                // orientation and position are stored separately.
                var axisBase = new TransContainer(new PointManaged(0, 0, 0),
                    new VectorManaged(plane.YAxis.X, plane.YAxis.Y, plane.YAxis.Z),
                    new VectorManaged(plane.ZAxis.X, plane.ZAxis.Y, plane.ZAxis.Z),
                    new VectorManaged(plane.XAxis.X, plane.XAxis.Y, plane.XAxis.Z));
                PointManaged acp;
                UnitConverter.ConvertFromGrassHopper2AC<PointManaged, Point3d>(plane.Origin, out acp);
                var trans = new TransContainer(acp,new VectorManaged(1.0, 0.0, 0.0),new VectorManaged(0.0, 1.0,0.0),new VectorManaged(0.0, 0.0, 1.0));

                instance.Value.AxisBase = axisBase;
                instance.Value.Transformation = trans;
                instance.Value.PolyLine = curve1;

                AC_RevShellSettings settings = null;
                // Settings, when supplied, overwrite the angles, distortion, thickness, flip,
                // composite, material, layer, favorite and structure type. The geometry taken from
                // the inputs is left as built.
                if (DA.GetData(3, ref settings))
                {
                    instance.Value.RevAng = settings.Value.RevAng;
                    instance.Value.BegAngle = settings.Value.BegAngle;
                    instance.Value.DistortionAng = settings.Value.DistortionAng;
                    instance.Value.DistortionVec = settings.Value.DistortionVec;
                    instance.Value.Flipped = settings.Value.Flipped;
                    instance.Value.Thickness = settings.Value.Thickness;                    
                    instance.Value.Composite = settings.Value.Composite;
                    instance.Value.RevAng = settings.Value.RevAng;
                    instance.Value.BuildingMaterial = settings.Value.BuildingMaterial;
                    instance.Value.Layer = settings.Value.Layer;
                    instance.Value.Favorite = settings.Value.Favorite;
                    instance.Value.StructureType = settings.Value.StructureType;
                }

                DA.SetData(0, instance);
            }
            catch (Exception ex)
            {
                // Every failure above, including those thrown by the validators, ends here as an
                // error message and a null output.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
                DA.SetData(0, null);
            }             
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The component version is written before base.Write adds the shared state.
            writer.SetVersion("AC_RevolvedShellComponent", mVersion);
            return base.Write(writer);
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            // A NullReferenceException while fetching the version is ignored and any other
            // exception propagates; base.Read then restores the shared state.
            try
            {
                var locVersion = reader.GetVersion("AC_RevolvedShellComponent");
            }
            catch (Exception exc)
            {
                if (exc.GetType() != typeof (NullReferenceException)) throw;
            }

            return base.Read(reader);
        }

    }
}
