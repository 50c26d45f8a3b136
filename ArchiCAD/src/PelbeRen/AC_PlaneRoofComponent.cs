/*
 * Grasshopper component that turns a closed planar curve, plus optional roof settings, into an
 * AC_PlaneRoof. SolveInstance validates the curve and takes the slope from the angle between the
 * curve plane's normal and world Z. The pivot line is where the curve plane meets world XY, or a
 * line along X when the plane is level; it is trimmed to the outline's extent and stored with
 * PosSign. Connected settings are copied onto the element field by field, and any exception ends
 * in an error message and a null output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using GH_IO.Serialization;
using GrassHopperConnection;
using Grasshopper.GUI;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Rhino.Geometry.Intersect;
using Rhino;

namespace PelbeRen
{
    public sealed class AC_PlaneRoofComponent : AC_Component
    {
        protected override Bitmap Icon
        {
            get { return Resources.Resources.PlaneRoof; }
        }

        /// <summary>
        /// Grasshopper identifies this component in saved definitions by its GUID, so the value
        /// must not change.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{C317D612-354E-48A1-9C70-D0A13F160D9A}"); }
        }

        /// <summary>
        /// Component version that Write stores under the AC_PlaneRoofComponent key.
        /// </summary>
        private readonly GH_IO.Types.GH_Version mVersion = new GH_IO.Types.GH_Version(1, 0, 0);

        public AC_PlaneRoofComponent()
            : base(Resources.Resources.AC_PlaneRoofComponent_AC_PlaneRoofComponent_Roof_Single_plane,
                Resources.Resources.AC_PlaneRoofComponent_AC_PlaneRoofComponent_RoofS,
                Resources.Resources.AC_PlaneRoofComponent_AC_PlaneRoofComponent_Create_an_ARCHICAD_Single_plane_Roof_defined_by_a_closed_curve_,
                Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
        {
        }

        /// <summary>
        /// Reports failure by throwing with a localized message rather than by returning false. It
        /// checks self-intersection at zero tolerance first, then closure, then planarity at the
        /// model tolerance.
        /// </summary>
        private bool ValidateCurve(Curve curve)
        {
            if (Intersection.CurveSelf(curve, 0).Count > 0)
                throw new Exception(Resources.Resources.AC_PlaneRoofComponent_ValidateCurve_Invalid_Curve_value__Outline_Curve_is_self_intersecting_);

            if (!curve.IsClosed)
                throw new Exception(Resources.Resources.AC_PlaneRoofComponent_ValidateCurve_Invalid_Curve_value__Outline_Curve_must_be_closed_);

            if (!curve.IsPlanar(RhinoDoc.ActiveDoc.ModelAbsoluteTolerance))
                throw new Exception(Resources.Resources.AC_PlaneRoofComponent_ValidateCurve_Invalid_Curve_value__Curve_must_be_planar_);

            return true;
        }
        /// <summary>
        /// SolveInstance reads the curve at index 1 and the settings at index 2. The base
        /// registration must therefore come first, and these two must keep this order.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);

            pManager.AddCurveParameter(Resources.Resources.AC_PlaneRoofComponent_RegisterInputParams_Curve, Resources.Resources.AC_PlaneRoofComponent_RegisterInputParams_C, Resources.Resources.AC_PlaneRoofComponent_RegisterInputParams_Curve_defining_the_plane_and_outline_of_ARCHICAD_Single_plane_Roof, GH_ParamAccess.item);
            // Settings are optional. When nothing is connected, GetData fails and the roof keeps
            // the values its constructor gave it.
            pManager.AddParameter(new AC_PlaneRoofSettingsParam()
            {
                Name = Resources.Resources.AC_PlaneRoofComponent_RegisterInputParams_Roof_Settings,
                NickName = Resources.Resources.AC_PlaneRoofComponent_RegisterInputParams_S,
                Description = Resources.Resources.AC_PlaneRoofComponent_RegisterInputParams_Settings_of_ARCHICAD_Roof_,
                Access = GH_ParamAccess.item,
                Optional = true
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new AC_PlaneRoofPersistentGeometryParam(), Resources.Resources.AC_PlaneRoofComponent_AC_PlaneRoofComponent_Roof_Single_plane, Resources.Resources.AC_PlaneRoofComponent_RegisterOutputParams_R,
                Resources.Resources.AC_PlaneRoofComponent_RegisterOutputParams_Resulting_ARCHICAD_Single_plane_Roof, GH_ParamAccess.item);
        }
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            try
            {
                // A new element is built on every run, keyed by the instance GUID and RunCount.
                var roof = new AC_PlaneRoof(new PlaneRoofManaged(InstanceGuid.ToString(), string.Empty, RunCount));
                base.SolveInstance(DA);
                var contour = new GH_Curve();
                // A missing curve gives a null output rather than an error.
                if (DA.GetData(1, ref contour))
                {
                    if (ValidateCurve(contour.Value))
                    {
                        Plane plane;
                        contour.Value.TryGetPlane(out plane, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);

                        var polyline = Utility.Geometry.CreatePolyline(contour.Value);
                        // VectorAngle returns a value from 0 to π, and anything above 89° is
                        // shifted by −π. A normal at 150° from Z becomes −30°, and a level curve
                        // facing down (180°) becomes 0.
                        var angle = Vector3d.VectorAngle(plane.Normal, Plane.WorldXY.Normal);

                        if (RhinoMath.ToDegrees(angle) < -89)
                        {
                            angle += Math.PI;
                        }
                        if (RhinoMath.ToDegrees(angle) > 89)
                        {
                            angle -= Math.PI;
                        }

                        // Planes within about a degree of vertical remain out of range: 90°
                        // becomes −90° and is rejected, while 91° becomes −89° and passes.
                        if (RhinoMath.ToDegrees(angle) > 89 || RhinoMath.ToDegrees(angle) < -89)
                        {
                            throw new Exception(Resources.Resources.AC_PlaneRoofComponent_SolveInstance_Invalid_Angle_value__All_values_must_be_in_range___89_89__);
                        }

                        Line line;
                        // The line where the curve plane meets world XY becomes the pivot. xl, yl
                        // and xli record its direction before the line is refitted.
                        Intersection.PlanePlane(plane, Plane.WorldXY, out line);
                        var xl = line.FromX < line.ToX;
                        var yl = line.FromX == line.ToX;
                        var xli = line.FromY < line.ToY;
                        // A level plane has no usable intersection, so a unit line along +X
                        // through the first polyline vertex is used instead.
                        if (line.Length == 0 || Math.Abs(angle) < RhinoDoc.ActiveDoc.ModelAngleToleranceRadians)
                        {
                            line = new Line(new Point3d(polyline.vertices[0].x, polyline.vertices[0].y, polyline.vertices[0].z),
                                new Point3d(polyline.vertices[0].x + 1, polyline.vertices[0].y, polyline.vertices[0].z));
                        }

                        // Projecting the first four bounding-box corners onto the unbounded pivot
                        // line and fitting a line through them trims the pivot to the outline's
                        // extent.
                        var contourBox = contour.Value.GetBoundingBox(false);
                        var contourPoints = contourBox.GetCorners();

                        var newPoints = new List<Point3d>();
                        for (int i = 0; i < 4; i++)
                        {
                            newPoints.Add(line.ClosestPoint(contourPoints[i], false));
                        }

                        Line newLine;
                        if (Line.TryFitLineToPoints(newPoints, out newLine))
                        {
                            line = newLine;
                        }

                        // The fitted line may run either way, so it is flipped to match the
                        // recorded X direction. When the original line had equal X at both ends,
                        // the recorded Y direction is matched instead.
                        if (!yl)
                        {
                            if (xl == (line.FromX > line.ToX))
                            {
                                line.Flip();
                            }
                        }
                        else
                        {
                            if (xli == (line.FromY > line.ToY))
                            {
                                line.Flip();
                            }
                        }

                        // PosSign records whether the pivot runs toward +X. In both cases the
                        // start point is the endpoint with the smaller or equal X.
                        roof.Value.PosSign = line.FromX < line.ToX;
                        roof.Value.PivotLineStartPoint = Utility.Geometry.Convert_ToAC(roof.Value.PosSign ? Utility.Geometry.Point_ToAC(line.From) : Utility.Geometry.Point_ToAC(line.To));
                        roof.Value.PivotLineEndPoint = Utility.Geometry.Convert_ToAC(roof.Value.PosSign ? Utility.Geometry.Point_ToAC(line.To) : Utility.Geometry.Point_ToAC(line.From));
                        roof.Value.Polyline = polyline;
                        roof.Value.Angle = angle;
                    }

                    // Only these listed settings fields are copied; the curve-derived pivot, angle
                    // and polyline above are kept.
                    AC_PlaneRoofSettings roofSettings = null;
                    if (DA.GetData(2, ref roofSettings))
                    {
                        roof.Value.EdgeAngle = roofSettings.Value.EdgeAngle;
                        roof.Value.Flipped = roofSettings.Value.Flipped;
                        roof.Value.Thickness = roofSettings.Value.Thickness;
                        roof.Value.Composite = roofSettings.Value.Composite;
                        roof.Value.BuildingMaterial = roofSettings.Value.BuildingMaterial;
                        roof.Value.Layer = roofSettings.Value.Layer;
                        roof.Value.IsVertical = roofSettings.Value.IsVertical;
                        roof.Value.Favorite = roofSettings.Value.Favorite;
                        roof.Value.StructureType = roofSettings.Value.StructureType;
                        roof.Value.PropertySettings = roofSettings.Value.PropertySettings;
                    }

                    DA.SetData(0, roof);
                }
                else
                {
                    DA.SetData(0, null);
                }
            }
            catch (Exception e)
            {
                // Validation and angle errors arrive here: the message is shown on the component
                // and the output is cleared.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
                DA.SetData(0, null);
            }
        }
        protected override string HtmlHelp_Source()
        {
            var source = new GH_HtmlFormatter(this);

            source.AddRemark(Resources.Resources.AC_PlaneRoofComponent_HtmlHelp_Source_Input_parameter_Curve_determines_the_shape__elevation_and_angle_of_the_resulting_ARCHICAD_Single_plane_Roof_element__It_must_be_a_closed__planar_curve_that_is_not_self_intersecting_,
    GH_HtmlFormatterPalette.Main, GH_HtmlFormatterPalette.SubTree);

            // The component's own remark about the curve input is appended after the base help
            // text.
            return base.HtmlHelp_Source() + source.HtmlFormat();
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            writer.SetVersion("AC_PlaneRoofComponent", mVersion);
            return base.Write(writer);
        }

        /// <summary>
        /// The version is read but not otherwise used. As in AC_PlaneRoof.Read, only a
        /// NullReferenceException is swallowed before base.Read runs.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // Verify version
                var version = reader.GetVersion("AC_PlaneRoofComponent");
                var major = version.major;
            }
            catch (Exception e)
            {
                if (e.GetType() != typeof(NullReferenceException))
                {
                    throw;
                }
            }

            return base.Read(reader);
        }
    }
}
