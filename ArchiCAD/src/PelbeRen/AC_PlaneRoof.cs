/*
 * Wraps a PlaneRoofManaged record as Grasshopper geometric data, builds Rhino preview solids from
 * it, and saves or restores it in Grasshopper files. CalculatePreview rebuilds the sloped roof
 * plane from the pivot line, the slope angle and PosSign. It projects each outline sub-polygon
 * straight down onto that plane and thickens the result below it: straight, tapered by EdgeAngle,
 * or as a vertical sweep when IsVertical is set. Write and Read must use the same keys. The
 * nullable fields are written only when set and come back as null when they are absent.
 */
using System;
using GrassHopperConnection;
using Grasshopper.GUI;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Types.Transforms;
using GH_IO.Serialization;
using Rhino;
using Rhino.Geometry;
using Parameters = PelbeRen.ArchiCADAttributes;

namespace PelbeRen
{
    /// <summary>
    /// Sealed goo type for single-plane roofs; its constructors pass the element or the source
    /// wrapper straight on to AC_GeometricGoo.
    /// </summary>
    public sealed class AC_PlaneRoof : AC_GeometricGoo<PlaneRoofManaged>
    {
        /// <summary>
        /// Empty constructor; the element is assigned later, for example when Read sets Value.
        /// </summary>
        public AC_PlaneRoof() { }

        public AC_PlaneRoof(PlaneRoofManaged elem)
            : base(elem)
        {
        }

        /// <summary>
        /// Copy constructor, used by Duplicate.
        /// </summary>
        public AC_PlaneRoof(AC_PlaneRoof source)
            : base(source)
        {
        }

        /// <summary>
        /// Adds preview solids to mPreviewBreps, one or more per sub-polygon that projects onto the
        /// roof plane, and returns whether the list holds any breps. A zero thickness returns false
        /// at once, before any geometry is built.
        /// </summary>
        protected override bool CalculatePreview()
        {
            var roof = (PlaneRoofManaged)this.m_value;
            double thickness;

            // Composite roofs take their thickness from the layered structure. For any other roof
            // a missing Thickness counts as 0, which stops the preview below.
            if (roof.StructureType == ModelElemStructureType.Composite && roof.Composite != null)
            {
                thickness = UnitConverter.ConvertFromAC2GrassHopper(Utility.GetCompoziteThickness(roof.Composite));
            }
            else
            {
                thickness = UnitConverter.ConvertFromAC2GrassHopper(roof.Thickness ?? 0);
            }

            var angle = roof.Angle;

            if (thickness == 0)
            {
                return false;
            }

            var polyline = new PolyLineManaged(roof.Polyline);
            var polyLines = PolyLineManaged.ConvertToList(polyline);
            // Each sub-polygon of the outline is projected and thickened separately, so an outline
            // with several sub-polygons gives several preview solids.
            for (int i = 0; i < polyline.nSubPolys; i++)
            {
                var topCurve = Utility.Geometry.CreateCurve(polyLines[i]);

                // The pivot line is first placed at z = 0 so that both rotations below happen
                // about the ground plane.
                var p0 = new Point3d(UnitConverter.ConvertFromAC2GrassHopper(roof.PivotLineStartPoint.x),
                    UnitConverter.ConvertFromAC2GrassHopper(roof.PivotLineStartPoint.y), 0);
                var p1 = new Point3d(UnitConverter.ConvertFromAC2GrassHopper(roof.PivotLineEndPoint.x),
                    UnitConverter.ConvertFromAC2GrassHopper(roof.PivotLineEndPoint.y), 0);

                // normal plane definition
                var p2 = new Point3d(p1);
                // Rotating p1 a quarter turn about p0 around world Z makes p0–p2 a horizontal line
                // perpendicular to the pivot line. It points to the left of the pivot direction
                // when PosSign is set and to the right otherwise.
                p2.Transform(Transform.Rotation((roof.PosSign ? (Math.PI / 2) : (-Math.PI / 2)), p0));
                var l = new LineCurve(p0, p2);
                // Tilting that perpendicular by the slope angle about the pivot direction gives a
                // line lying in the roof plane. The tilt sign is mirrored together with the side
                // p2 was turned to.
                if (roof.PosSign)
                {
                    l.Rotate(angle, new Vector3d(p1.X - p0.X, p1.Y - p0.Y, p1.Z - p0.Z), p0);
                }
                else
                {
                    l.Rotate(-angle, new Vector3d(p1.X - p0.X, p1.Y - p0.Y, p1.Z - p0.Z), p0);
                }

                // Both pivot points get the start point's elevation, so the pivot line lies level
                // at that height.
                p0.Z = UnitConverter.ConvertFromAC2GrassHopper(roof.PivotLineStartPoint.z);
                p1.Z = UnitConverter.ConvertFromAC2GrassHopper(roof.PivotLineStartPoint.z);

                var pointAtEnd = l.PointAtEnd;
                // The tilted line was built from z = 0, so the same elevation is added to bring
                // the third point onto the raised plane.
                var pn = new Point3d(pointAtEnd.X, l.PointAtEnd.Y,
                    l.PointAtEnd.Z + UnitConverter.ConvertFromAC2GrassHopper(roof.PivotLineStartPoint.z));

                // This is the plane through the pivot line and the tilted point, which is the
                // sloped roof plane; its origin is the pivot start.
                var normalPlane = new Plane(p0, p1, pn);

                // Only the first four bounding-box corners are measured, and only by their XY
                // distance from the plane origin dropped to z = 0.
                var box = topCurve.GetBoundingBox(true);
                var p = box.GetCorners();

                var center = new Point3d(normalPlane.OriginX, normalPlane.OriginY, 0);
                var max = 0.0;

                for (int j = 0; j < 4; j++)
                {
                    var dist = center.DistanceTo(new Point3d(p[j].X, p[j].Y, 0));
                    if (dist > max)
                        max = dist;
                }

                // Adds a 10% margin, then divides by cos(angle) because a sloped surface covers
                // less horizontal ground per unit of width. Example: a farthest corner 10 units
                // away becomes 11, and at a 60° slope the half-width is 11 / 0.5 = 22.
                max = max * 1.1;

                var surfaceBreadth = (max) / Math.Cos(angle);

                // The square surface spans ±surfaceBreadth around the plane origin in both
                // directions, so the vertical projection of the outline lands inside it.
                var intervalU = new Interval(-surfaceBreadth, surfaceBreadth);
                var intervalV = new Interval(-surfaceBreadth, surfaceBreadth);

                var surface = new PlaneSurface(normalPlane, intervalU, intervalV);
                // Projecting the outline along world Z onto the plane gives the roof's top edge.
                // Only the first resulting curve is used below.
                var curve = Curve.ProjectToBrep(topCurve, surface.ToBrep(), new Vector3d(0, 0, 1),
                    RhinoDoc.ActiveDoc.ModelAngleToleranceRadians);

                if (curve.Length > 0)
                {
                    // Vertical-edge mode: a line running thickness units straight down from the
                    // projected start point is the rail for sweeping the projected outline. The
                    // first swept brep is then capped into a solid.
                    if (roof.IsVertical == true)
                    {
                        var heightCurve = new LineCurve(new Point3d(curve[0].PointAtStart.X, curve[0].PointAtStart.Y,
                            curve[0].PointAtStart.Z), new Point3d(curve[0].PointAtStart.X, curve[0].PointAtStart.Y,
                            curve[0].PointAtStart.Z - thickness));

                        if (heightCurve.IsValid)
                        {
                            var breps = Brep.CreateFromSweep(heightCurve, curve[0], false,
                                RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
                            if (breps != null && breps.Length > 0)
                            {
                                var breps1 = breps[0].CapPlanarHoles(RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
                                if (breps1 != null)
                                {
                                    mPreviewBreps.Add(breps1);
                                }
                            }
                        }
                    }
                    else
                    {
                        Plane plane;
                        // The projected curve's plane normal may point up or down, and
                        // slabThickness takes the matching sign. Extruding by -slabThickness along
                        // the normal therefore always goes below the top surface: a normal with Z
                        // = -1 gives +thickness along a downward normal.
                        curve[0].TryGetPlane(out plane);

                        var curveNormal = plane.Normal;
                        var slabThickness = curveNormal.Z < 0 ? -thickness : thickness;

                        // A null EdgeAngle, or one within angle tolerance of π/2, gives no taper.
                        // Otherwise the draft is π/2 − EdgeAngle, so an EdgeAngle of 60° gives a
                        // 30° taper and 120° gives −30°.
                        var taperAngle = Value.EdgeAngle == null
                            ? 0.0
                            : Math.Abs(Value.EdgeAngle.Value - Math.PI / 2) >
                              RhinoDoc.ActiveDoc.ModelAngleToleranceRadians
                                ? (Math.PI / 2) - Value.EdgeAngle.Value
                                : 0;
                        Brep[] breps = null;

                        if (Math.Abs(taperAngle) > RhinoDoc.ActiveDoc.ModelAngleToleranceRadians)
                        {
                            breps = Brep.CreateFromTaperedExtrude(curve[0], -slabThickness, curveNormal,
                                curve[0].PointAtStart, taperAngle, ExtrudeCornerType.Sharp);

                            // When EdgeAngle is below π/2 (a positive taper), a tapered result of
                            // more than one brep is discarded. The roof then uses the straight
                            // extrusion below instead.
                            if (Value.EdgeAngle < Math.PI / 2 && breps != null && breps.Length > 1)
                            {
                                breps = null;
                            }
                        }

                        // The straight capped extrusion is used when there is no taper, or when
                        // the tapered result was null or was discarded.
                        if (breps == null)
                        {
                            var breps1 = Extrusion.Create(curve[0], -slabThickness, true);
                            if (breps1 != null)
                            {
                                mPreviewBreps.Add(breps1.ToBrep());
                            }
                        }
                        else if (breps.Length > 0)
                        {
                            // Each tapered brep is capped on its own; null breps and failed caps
                            // are skipped.
                            foreach (var roofBrep in breps)
                            {
                                if (roofBrep != null)
                                {
                                    var breps1 = roofBrep.CapPlanarHoles(RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
                                    if (breps1 != null)
                                    {
                                        mPreviewBreps.Add(breps1);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return mPreviewBreps.Count > 0;
        }

        public override IGH_Goo Duplicate()
        {
            return new AC_PlaneRoof(this);
        }

        /// <summary>
        /// ToString, TypeDescription and TypeName all return the same localized resource string.
        /// </summary>
        public override string ToString()
        {
            return Resources.Resources.AC_PlaneRoof_ToString_PlaneRoof;
        }

        public override string TypeDescription
        {
            get { return Resources.Resources.AC_PlaneRoof_ToString_PlaneRoof; }
        }

        public override string TypeName
        {
            get { return Resources.Resources.AC_PlaneRoof_ToString_PlaneRoof; }
        }

        /// <summary>
        /// Restores the roof only when the stored major version is 1. For any other major, Value is
        /// left unchanged and only base.Read runs.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // Verify version
                var version = reader.GetVersion("AC_PlaneRoof");
                var major = version.major;
                switch (major)
                {
                    case 1:
                        // These are defaults for the TryGet calls. Each optional field becomes
                        // null when its key is absent, which matches Write skipping null values.
                        double thickness = 0, edgeAngle = 0;
                        bool flipped = false, isVertical = false;
                        var buildingMaterial = new Parameters.AC_BuildingMaterial();
                        buildingMaterial.Read(reader.FindChunk("AC_PlaneRoof_BuildingMaterial"));

                        var compozit = new Parameters.AC_Composite();
                        compozit.Read(reader.FindChunk("AC_PlaneRoof_Composite"));
                        // The restored record replaces Value as a whole. Any field not set here
                        // keeps whatever the parameterless PlaneRoofManaged constructor gives it.
                        var value = Value = new PlaneRoofManaged
                        {
                            Polyline = Utility.IO.Read<PolyLineManaged>(reader.FindChunk("AC_PlaneRoof_Polyline")),
                            PivotLineStartPoint =
                                Utility.Geometry.Point_ToAC(reader.GetPoint3D("AC_PlaneRoof_PivotLine_StartPoint")),
                            PivotLineEndPoint =
                                Utility.Geometry.Point_ToAC(reader.GetPoint3D("AC_PlaneRoof_PivotLine_EndPoint")),
                            Angle = reader.GetDouble("AC_PlaneRoof_Angle"),
                            PosSign = reader.GetBoolean("AC_PlaneRoof_PositionSign"),
                            Thickness = (reader.TryGetDouble("AC_PlaneRoof_Thickness", ref thickness) ? thickness : (double?)null),
                            EdgeAngle = (reader.TryGetDouble("AC_PlaneRoof_EdgeAngle", ref edgeAngle) ? edgeAngle : (double?)null),
                            IsVertical = (reader.TryGetBoolean("AC_PlaneRoof_IsVertical", ref isVertical) ? isVertical : (bool?)null),
                            Flipped = (reader.TryGetBoolean("AC_PlaneRoof_Flipped", ref flipped) ? flipped : (bool?)null),
                            BuildingMaterial = buildingMaterial.Value,
                            Composite = compozit.Value
                        };
                        break;
                }
            }
            catch (Exception e)
            {
                // A NullReferenceException thrown while reading is swallowed, so base.Read still
                // runs; any other exception propagates to the caller.
                if (e.GetType() != typeof(NullReferenceException))
                {
                    throw;
                }
            }

            return base.Read(reader);
        }

        /// <summary>
        /// Writes the roof under the keys Read expects, with the version taken from the element
        /// itself. With a null Value nothing roof-specific is written and only base.Write runs.
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            if (Value != null)
            {
                writer.SetVersion("AC_PlaneRoof",
                    new GH_IO.Types.GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));

                writer.SetPoint3D("AC_PlaneRoof_PivotLine_StartPoint",
                    Utility.Geometry.Point_ToGH(Value.PivotLineStartPoint));
                writer.SetPoint3D("AC_PlaneRoof_PivotLine_EndPoint", Utility.Geometry.Point_ToGH(Value.PivotLineEndPoint));
                writer.SetDouble("AC_PlaneRoof_Angle", Value.Angle);
                writer.SetBoolean("AC_PlaneRoof_PositionSign", Value.PosSign);

                Utility.IO.Write(writer.CreateChunk("AC_PlaneRoof_Polyline"), Value.Polyline);

                // Nullable fields are written only when they hold a value, so Read finds them
                // absent and restores null.
                if (Value.EdgeAngle != null)
                    writer.SetDouble("AC_PlaneRoof_EdgeAngle", Value.EdgeAngle.Value);

                if (Value.IsVertical != null)
                    writer.SetBoolean("AC_PlaneRoof_IsVertical", Value.IsVertical.Value);

                if (Value.Thickness != null)
                    writer.SetDouble("AC_PlaneRoof_Thickness", Value.Thickness.Value);

                if (Value.Flipped != null)
                    writer.SetBoolean("AC_PlaneRoof_Flipped", Value.Flipped.Value);

                new Parameters.AC_BuildingMaterial(Value.BuildingMaterial).Write(
                    writer.CreateChunk("AC_PlaneRoof_BuildingMaterial"));

                new Parameters.AC_Composite(Value.Composite).Write(writer.CreateChunk("AC_PlaneRoof_Composite"));
            }

            return base.Write(writer);
        }

        /// <summary>
        /// Wraps the element returned by CloneForTransform in a new AC_PlaneRoof, rather than using
        /// the copy constructor that Duplicate uses.
        /// </summary>
        public override IGH_GeometricGoo DuplicateGeometry()
        {
            return new AC_PlaneRoof((PlaneRoofManaged)Value.CloneForTransform());
        }
    }
}
