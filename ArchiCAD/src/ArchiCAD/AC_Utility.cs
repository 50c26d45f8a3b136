/*
 * Gathers static helpers that link a Grasshopper/Rhino plug-in to the connected application: unit
 * conversion between the two sides, breaking curves into lines and arcs, projection transforms,
 * image scaling, JSON round-trips and a reader for XML property lists. Length values go out
 * through ConvertToAc, which divides by the model scale factor raised to a power. They come back
 * through ConvertToGh, which multiplies by it; geometry types hand off to each AC_ type's own
 * converter. The curve helpers share ToArcsAndLines, which recursively reduces any curve to
 * LineCurve and ArcCurve pieces. SplitCurve then orients those pieces end to end, and
 * SplitCurveBySlantAngle sorts them into beams and columns. Registry settings and Rhino assembly
 * data are read through properties; only the user id and the Rhino assembly and version are
 * cached.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Linq;

using ArchiCAD.Base;
using ArchiCAD.Commands;
using ArchiCAD.Environment;
using ArchiCAD.Model;

using Grasshopper;

using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Win32;

using Newtonsoft.Json;

using Rhino;
using Rhino.FileIO;
using Rhino.Geometry;
using Rhino.Geometry.Intersect;

using static ArchiCAD.Environment.Environment;


namespace ArchiCAD
{
    using Color = System.Drawing.Color;


    public static class AC_Utility
    {
        #region General

        /// <summary>
        /// Cached on the first read of RhinoAssembly and null until then.
        /// </summary>
        private static Assembly mRhinoAssembly;
        /// <summary>
        /// Filled by the first RhinoUserId call with either the registry value or a generated GUID,
        /// both upper-cased, and reused afterwards.
        /// </summary>
        private static string mRhinoUserId;
        private static Version mRhinoVersion;
        /// <summary>
        /// Both tolerances are read from ModelSettings on every access, so a change there takes
        /// effect at the next geometric test.
        /// </summary>
        public static Double AngleTolerance => ModelSettings.ModelAngleToleranceRadians;
        public static Double Tolerance => ModelSettings.ModelAbsoluteTolerance;
        /// <summary>
        /// Fixed coincidence threshold in model units, used for end-point matching in SplitCurve,
        /// the zero-run check in CalculateSlantAngle and the short-curve test in ToArcsAndLines;
        /// unlike Tolerance it does not follow the model settings.
        /// </summary>
        public const Double Eps = 0.00001;

        /// <summary>
        /// Power of the scale factor for values exchanged with the application: lengths use 1.
        /// </summary>
        public static class ConnectionToReInfo
        {
            /// <summary>
            /// Matches the default exponent n of ConvertToAc and ConvertToGh, so passing it applies
            /// the scale factor once.
            /// </summary>
            public const int DoubleReturnType = 1;
        }
        /// <summary>
        /// Read from the active document at each access, not cached.
        /// </summary>
        public static Color Material => AC_DocumentManager.Instance.ActiveDocument.PreviewColour;
        /// <summary>
        /// Reciprocal of the model scale factor: with a factor of 1000 this is 0.001, the same
        /// multiplier ConvertToAc applies for n = 1.
        /// </summary>
        public static Double ScaleFactor => 1.0 / AC_Utility.Geometry.GetScaleFactor();
        public static Assembly RhinoAssembly => mRhinoAssembly ?? (mRhinoAssembly = Assembly.GetAssembly(typeof (RhinoApp)));
        public static Version RhinoVersion => mRhinoVersion ?? (mRhinoVersion = RhinoAssembly.GetName().Version);
        /// <summary>
        /// Not cached; it reads the version of the assembly that contains this code.
        /// </summary>
        public static Version ArchicadVersion => Assembly.GetExecutingAssembly().GetName().Version;

        public static string RhinoUserId
        {
            get
            {
                if (!string.IsNullOrEmpty(mRhinoUserId))
                    return mRhinoUserId;

                try
                {
                    // CreateSubKey opens the key for writing and creates it when missing, so a
                    // first read can leave an empty key behind; the value itself is only read
                    // here.
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\McNeel"))
                    {
                        // A missing or non-string uid value leaves the field null, which the
                        // fallback below handles.
                        if (key != null)
                            mRhinoUserId = key.GetValue("uid") as string;
                    }
                }
                catch (Exception)
                {
                    // Registry failures fall through to the GUID fallback below.
                    mRhinoUserId = string.Empty;
                }

                // A generated GUID is kept only in memory, so a user without a stored uid gets a
                // different id in each session.
                mRhinoUserId = string.IsNullOrWhiteSpace(mRhinoUserId) ? Guid.NewGuid().ToString().ToUpper() : mRhinoUserId.ToUpper();

                return mRhinoUserId;
            }        
        }

        /// <summary>
        /// Read from the current user's registry on every access. A missing key, a missing value,
        /// or a value that is not a 32-bit integer all give false; any positive number gives true.
        /// </summary>
        public static Boolean EnableAutoConnect
        {
            get
            {
                bool enableAutoConnect = false;

                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\BELRITRO\GrasshopperConnection", false))
                {
                    if (key != null)
                    {
                        int? enableAutoConnectVal = key.GetValue("EnableAutoConnect") as int?;

                        if (enableAutoConnectVal != null)
                            enableAutoConnect = enableAutoConnectVal > 0;
                    }
                }

                return enableAutoConnect;
            }
        }

        /// <summary>
        /// Same registry lookup and rules as EnableAutoConnect, but for its own value.
        /// </summary>
        public static Boolean DetailedPreviewAsDefault
        {
            get
            {
                bool detailedPreviewAsDefault = false;

                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\BELRITRO\GrasshopperConnection", false))
                {
                    if (key != null)
                    {
                        int? detailedPreviewAsDefaultVal = key.GetValue("DetailedPreviewAsDefault") as int?;

                        if (detailedPreviewAsDefaultVal != null)
                            detailedPreviewAsDefault = detailedPreviewAsDefaultVal > 0;
                    }
                }

                return detailedPreviewAsDefault;
            }
        }

        /// <summary>
        /// Constant false; no theme detection is done.
        /// </summary>
        public static Boolean IsDarkMode => false;

        /// <summary>
        /// Marshals the call through the active Grasshopper canvas's Invoke; with no canvas open
        /// the delegate is silently not run. Exceptions from the delegate reach the caller here,
        /// unlike in the overload with arguments.
        /// </summary>
        public static void Invoke(Delegate method)
        {
            if (Instances.ActiveCanvas != null)
            {
                Instances.ActiveCanvas.Invoke(method);
            }
        }

        public static void Invoke(Delegate method, params object[] args)
        {
            if (Instances.ActiveCanvas != null)
            {
                // Any exception from the delegate or the marshalling is swallowed, so callers get
                // no failure signal.
                try
                {
                    Instances.ActiveCanvas.Invoke(method, args);
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion


        public static class Geometry
        {
            #region Geom_Conversions

            public static Double GetScaleFactor()
            {
                return ModelSettings.ScaleFactor;
            }

            /// <summary>
            /// Null stays null, so optional values can be converted without checks.
            /// </summary>
            public static Double? ConvertToAc(Double? value, int n = 1)
            {
                if (value == null)
                    return null;
                return ConvertToAc(value.Value, n);
            }
            /// <summary>
            /// Divides by the scale factor to the power n. With factor 1000, a length of 2500
            /// becomes 2.5 (n = 1) and an area of 2500000 becomes 2.5 (n = 2).
            /// </summary>
            public static Double ConvertToAc(Double value, int n = 1)
            {
                Double factor = System.Math.Pow(GetScaleFactor(), n);
                return value * (1.0 / factor);
            }

            /// <summary>
            /// A null interval maps to a null domain, whereas the Interval overload always returns
            /// a domain.
            /// </summary>
            public static AC_Domain ConvertToAc(System.Nullable<Interval> value)
            {
                if (value == null)
                    return null;
                return AC_Domain.ConvertToAc(value.Value);
            }
            public static AC_Domain ConvertToAc(Interval value)
            {
                return AC_Domain.ConvertToAc(value);
            }

            public static AC_Point3D ConvertToAc(Point3d value)
            {
                return AC_Point3D.ConvertToAc(value);
            }
            public static AC_Point2D ConvertToAc(Point2d value)
            {
                return AC_Point2D.ConvertToAc(value);
            }

            public static AC_Vector3D ConvertToAc(Vector3d value)
            {
                return AC_Vector3D.ConvertToAc(value);
            }
            public static AC_Vector2D ConvertToAc(Vector2d value)
            {
                return AC_Vector2D.ConvertToAc(value);
            }

            public static AC_Plane ConvertToAc(Plane value)
            {
                return AC_Plane.ConvertToAc(value);
            }

            public static AC_Line ConvertToAc(Line value)
            {
                return AC_Line.ConvertToAc(value);
            }

            public static AC_Arc ConvertToAc(Arc value)
            {
                return AC_Arc.ConvertToAc(value);
            }

            /// <summary>
            /// Each ConvertToAcPoly overload hands its input to AC_PolylineCurve.ConvertToAc. The
            /// separate name lets a Curve go either to a polyline here or to a spline through
            /// ConvertToAc(Curve).
            /// </summary>
            public static AC_PolylineCurve ConvertToAcPoly(Arc value)
            {
                return AC_PolylineCurve.ConvertToAc(value);
            }
            public static AC_PolylineCurve ConvertToAcPoly(Circle value)
            {
                return AC_PolylineCurve.ConvertToAc(value);
            }
            public static AC_PolylineCurve ConvertToAcPoly(Rectangle3d value)
            {
                return AC_PolylineCurve.ConvertToAc(value);
            }
            public static AC_PolylineCurve ConvertToAcPoly(Curve value)
            {
                return AC_PolylineCurve.ConvertToAc(value);
            }
            public static AC_PolylineCurve ConvertToAcPoly(Surface value)
            {
                return AC_PolylineCurve.ConvertToAc(value);
            }
            public static AC_PolylineCurve ConvertToAcPoly(Brep value)
            {
                return AC_PolylineCurve.ConvertToAc(value);
            }

            public static AC_SplineCurve ConvertToAc(Curve value)
            {
                return AC_SplineCurve.ConvertToAc(value);
            }

            
            /// <summary>
            /// Inverse of ConvertToAc: multiplies by the factor to the power n, so with factor 1000
            /// a value of 2.5 returns 2500 for n = 1.
            /// </summary>
            public static Double? ConvertToGh(Double? value, int n = 1)
            {
                if (value == null)
                    return null;
                return ConvertToGh(value.Value, n);
            }
            public static Double ConvertToGh(Double value, int n = 1)
            {
                Double factor = System.Math.Pow(GetScaleFactor(), n);
                return value * factor;
            }

            /// <summary>
            /// A null AC value becomes the matching Rhino Unset value rather than null, because
            /// these Rhino types are structs; callers detect missing input by checking for Unset.
            /// </summary>
            public static Interval ConvertToGh(AC_Domain value)
            {
                if (value == null)
                    return Interval.Unset;
                return AC_Domain.ConvertToGh(value);
            }

            public static Point3d ConvertToGh(AC_Point3D value)
            {
                if (value == null)
                    return Point3d.Unset;
                return AC_Point3D.ConvertToGh(value);
            }
            public static Point2d ConvertToGh(AC_Point2D value)
            {
                if (value == null)
                    return Point2d.Unset;
                return AC_Point2D.ConvertToGh(value);
            }

            public static Vector3d ConvertToGh(AC_Vector3D value)
            {
                if (value == null)
                    return Vector3d.Unset;
                return AC_Vector3D.ConvertToGh(value);
            }
            /// <summary>
            /// A 2D vector comes back as a Vector3d, not a Vector2d.
            /// </summary>
            public static Vector3d ConvertToGh(AC_Vector2D value)
            {
                if (value == null)
                    return Vector3d.Unset;
                return AC_Vector2D.ConvertToGh(value);
            }

            public static Plane ConvertToGh(AC_Plane value)
            {
                if (value == null)
                    return Plane.Unset;
                return AC_Plane.ConvertToGh(value);
            }

            public static Line ConvertToGh(AC_Line value)
            {
                if (value == null)
                    return Line.Unset;
                return AC_Line.ConvertToGh(value);
            }

            public static Arc ConvertToGh(AC_Arc value)
            {
                if (value == null)
                    return Arc.Unset;
                return AC_Arc.ConvertToGh(value);
            }

            /// <summary>
            /// Returns a list because one AC polyline value can map to several Rhino curves; null
            /// in gives null out.
            /// </summary>
            public static List<Curve> ConvertToGhPoly(AC_PolylineCurve value)
            {
                if (value == null)
                    return null;
                return AC_PolylineCurve.ConvertToGh(value);
            }

            public static Curve ConvertToGh(AC_SplineCurve value)
            {
                if (value == null)
                    return null;
                return AC_SplineCurve.ConvertToGh(value);
            }

            #endregion

            #region Geom_Tools

            /// <summary>
            /// Meshes the brep with Rhino's coarse meshing parameters and joins the resulting
            /// meshes into a single Mesh; a null brep gives null.
            /// </summary>
            public static Mesh CreateMesh(Brep brep)
            {
                if (brep == null)
                    return null;
                
                Mesh mesh = new Mesh();
                Mesh[] meshes = Mesh.CreateFromBrep(brep, MeshingParameters.Coarse);
                foreach (Mesh m in meshes)
                {
                    mesh.Append(m);
                }

                return mesh;
            }

            /// <summary>
            /// Builds a transform that projects geometry onto plane along direction instead of
            /// along the plane normal. It returns Transform.Unset when direction lies in the plane,
            /// since no such projection exists. When direction runs along the normal in either
            /// sense, it returns a plain planar projection.
            /// </summary>
            public static Transform ProjectAlong(Plane plane, Vector3d direction)
            {
                if (plane.ZAxis.IsPerpendicularTo(direction, AngleTolerance))
                    return Transform.Unset;
                if (plane.ZAxis.IsParallelTo(direction, AngleTolerance) != 0)
                    return Transform.PlanarProjection(plane);

                Line dirLine;
                Plane front = plane;
                // Plane through the same origin whose normal is the projection direction;
                // projecting onto it first removes the component along direction.
                Plane left = new Plane(plane.Origin, direction);

                // Angle between the two normals, from 0 to pi; it sets how far the rotated image
                // must be stretched.
                double angle = Vector3d.VectorAngle(front.ZAxis, left.ZAxis);

                // The intersection line of the two planes is the axis the rotation below turns
                // about, so it becomes the shear plane's X axis and stays unstretched.
                if (!Intersection.PlanePlane(front, left, out dirLine))
                    return Transform.Unset;

                Plane shear = front;
                shear.XAxis = dirLine.UnitTangent;
                // Y runs perpendicular to the intersection line within the front plane, and only
                // this axis is scaled.
                shear.YAxis = Vector3d.CrossProduct(shear.XAxis, shear.ZAxis);

                // Stretch factor is 1/cos(angle). At 60 degrees between the normals, cos is 0.5,
                // so lengths across the intersection line are doubled.
                double denom = System.Math.Sin(System.Math.PI / 2.0 - angle);
                double scale = 1.0 / denom;
                if (System.Math.Abs(denom) < 1.0E-32)
                    return Transform.Unset;

                Transform toShearPlane = Transform.Identity;
                Transform shearTransform = Transform.Multiply(toShearPlane, Transform.Scale(shear, 1.0, scale, 1.0));
                // Rotates the left plane onto the front plane about the shared origin, carrying
                // the projected geometry into the front plane.
                Transform rotatePlane = Transform.Rotation(Vector3d.VectorAngle(left.ZAxis, front.ZAxis),
                    Vector3d.CrossProduct(left.ZAxis, front.ZAxis), front.Origin);
                Transform translationTransform = Transform.PlanarProjection(left);

                // Rhino's Multiply(a, b) applies b first. A point is therefore projected onto the
                // left plane, then rotated into the front plane, then stretched along the shear
                // plane's Y axis.
                Transform projection = Transform.Multiply(shearTransform, rotatePlane);
                projection = Transform.Multiply(projection, translationTransform);

                return projection;
            }
            
            /// <summary>
            /// Reduces a curve to AC lines and arcs that run head to tail from the curve's start
            /// point. ToArcsAndLines can return pieces in either sense, so each piece is compared
            /// with its neighbour and flipped when its start does not meet the previous end within
            /// Eps.
            /// </summary>
            public static List<IAC_Curve> SplitCurve(Curve curve)
            {
                // Simplify returns null when it cannot change the curve, so the original is kept
                // in that case.
                curve = curve.Simplify(CurveSimplifyOptions.All, Tolerance, AngleTolerance) ?? curve;
                List<IAC_Curve> curves = SplitCurveInternal(curve);
                // The list is empty when the curve is shorter than Eps or decomposition failed.
                if (curves.Count < 1)
                    return curves;

                if (curves.First().StartPoint.DistanceTo(AC_Point3D.ConvertToAc(curve.PointAtStart)) > Eps)
                    curves.First().Flip();
                
                for (int i = 0; i < curves.Count - 1; i++)
                {
                    if (curves[i].EndPoint.DistanceTo(curves[i + 1].StartPoint) > Eps)
                        curves[i + 1].Flip();
                }
                
                // For closed curves the seam is checked as well: if the first piece still does not
                // start where the last ends, the first is flipped.
                if (curve.IsClosed && curves.First().StartPoint.DistanceTo(curves.Last().EndPoint) > Eps)
                    curves.First().Flip();

                return curves;
            }

            /// <summary>
            /// Sorts a curve's pieces into beams and columns. Arcs always go to beams; a line goes
            /// to beams when its slant above horizontal is below alternatorAngle (radians),
            /// otherwise to columns. With pi/4, a line rising 1 over a run of 2 (about 0.46 rad) is
            /// a beam, and one rising 2 over 1 (about 1.11 rad) is a column.
            /// </summary>
            public static void SplitCurveBySlantAngle(Curve curve, double alternatorAngle, out List<Curve> beamCurves, out List<Curve> columnCurves)
            {
                beamCurves = new List<Curve>();
                columnCurves = new List<Curve>();

                List<Curve> segments = ToArcsAndLines((curve.Simplify(CurveSimplifyOptions.All, Tolerance, AngleTolerance) ?? curve));
                foreach (var segment in segments)
                {
                    switch (segment)
                    {
                        case ArcCurve arc:
                            beamCurves.Add(arc);
                            break;
                        case LineCurve line:
                            {
                                var slantAngle = CalculateSlantAngle(line);
                                (slantAngle < alternatorAngle ? beamCurves : columnCurves).Add(RegularizeLineCurve(line));
                                break;
                            }
                    }
                }
            }

            /// <summary>
            /// Returns the line's angle above horizontal, between 0 and pi/2, whatever its
            /// direction. From (0,0,0) to (3,4,-5) the run is 5 and the rise is 5, giving pi/4.
            /// </summary>
            public static Double CalculateSlantAngle(LineCurve lineCurve)
            {
                var diffZ = System.Math.Abs(lineCurve.Line.ToZ - lineCurve.Line.FromZ);
                Vector2d diffXY = new Vector2d(lineCurve.Line.ToX - lineCurve.Line.FromX, lineCurve.Line.ToY - lineCurve.Line.FromY);
                if(diffXY.Length > Eps)
                    return System.Math.Atan2(diffZ, diffXY.Length);

                // Lines whose horizontal extent is within Eps count as vertical.
                return System.Math.PI / 2;
            }
            
            /// <summary>
            /// Returns the same instance when the end is higher than the start; otherwise it
            /// returns a new reversed LineCurve, and this also happens for lines with equal end
            /// heights.
            /// </summary>
            public static LineCurve RegularizeLineCurve(LineCurve curve)
            {
                if (curve.Line.ToZ > curve.Line.FromZ)
                    return curve;

                return new LineCurve(new Line(curve.Line.To, curve.Line.From));
            }

            /// <summary>
            /// Wraps each piece from ToArcsAndLines as AC_Line or AC_Arc in the order produced,
            /// without orienting them. IsLinear picks the branch, and the casts rely on
            /// ToArcsAndLines yielding only LineCurve and ArcCurve pieces.
            /// </summary>
            public static List<IAC_Curve> SplitCurveInternal(Curve curve)
            {
                List<IAC_Curve> iCurves = new List<IAC_Curve>();
                foreach (Curve c in ToArcsAndLines(curve))
                {
                    if (c.IsLinear())
                    {
                        var line = (LineCurve)c;
                        iCurves.Add(AC_Line.ConvertToAc(line.Line));
                    }
                    else
                    {
                        var arc = (ArcCurve)c;
                        iCurves.Add(AC_Arc.ConvertToAc(arc.Arc));
                    }
                }

                return iCurves;
            }

            /// <summary>
            /// Recursively breaks any curve into LineCurve and ArcCurve pieces. Lines and open arcs
            /// are returned as they are; full circles are split at the domain midpoint into two
            /// halves. Polylines become one line per segment, and poly curves are exploded with
            /// each part processed again. Any exception makes the whole call return an empty list,
            /// so a failure in one part drops every part.
            /// </summary>
            public static List<Curve> ToArcsAndLines(Curve curve)
            {
                try
                {
                    // Curves shorter than Eps contribute no pieces.
                    if (curve.IsShort(Eps))
                        return new List<Curve>();

                    if (curve is LineCurve line)
                        return new List<Curve> { line };

                    if (curve is ArcCurve arc)
                    {
                        if (arc.IsCompleteCircle)
                        {
                            return curve.Split(curve.Domain.Mid).SelectMany(crv => ToArcsAndLines(crv)).ToList();
                        }

                        return new List<Curve> { arc };
                    }

                    if (curve is PolylineCurve poly)
                    {
                        var lines = poly.ToPolyline().GetSegments().Select(segment => new LineCurve(segment)).ToList<Curve>();
                        return lines;
                    }

                    if (curve is PolyCurve pcurve)
                    {
                        return pcurve.Explode().SelectMany(crv => ToArcsAndLines(crv)).ToList();
                    }

                    Curve planarCurve;
                    Plane plane;
                    // Other curves are approximated first. Planar ones lying in a horizontal plane
                    // (normal up or down) are fitted with arcs and lines; everything else becomes
                    // a polyline whose segments turn at most 10 degrees. The result goes through
                    // this method again to be broken into pieces.
                    if (curve.IsPlanar(Tolerance) && curve.TryGetPlane(out plane, Tolerance) && plane.Normal.IsParallelTo(Vector3d.ZAxis) != 0)
                        planarCurve = curve.ToArcsAndLines(Tolerance, AngleTolerance, 0, 0);
                    else
                        planarCurve = curve.ToPolyline(0, 0, RhinoMath.ToRadians(10), 0, 10, 0, 0, 0, true);

                    return ToArcsAndLines(planarCurve);
                }
                catch (Exception)
                {
                    return new List<Curve>();
                }
            }

            /// <summary>
            /// Classifies a point against a curve seen from above: it returns 0 when the point lies
            /// within Tolerance of the curve. Otherwise the sign comes from the cross product of
            /// the offset and the flattened tangent. With tangent +X at the origin and point
            /// (0,1,0), the cross product is +Z, so a point left of the travel direction gives 1
            /// and one to the right gives -1.
            /// </summary>
            public static Int32 PointPosition(Curve curve, Point3d point)
            {
                curve.ClosestPoint(point, out Double t);
                Point3d curvePoint = curve.PointAt(t);

                if (curvePoint.DistanceTo(point) < Tolerance)
                    return 0;

                Vector3d tan = curve.TangentAt(t);
                tan.Transform(Transform.PlanarProjection(Plane.WorldXY));
                Vector3d cv = Vector3d.CrossProduct(curvePoint - point, tan);

                // With a 90 degree tolerance only the sign of the cross product's Z component
                // decides the result: upward gives 1, downward gives -1.
                return cv.IsParallelTo(Plane.WorldXY.Normal, Rhino.RhinoMath.ToRadians(90));
            }

            /// <summary>
            /// Builds a line from the curve point at param pointing right of the tangent in plan,
            /// so tangent +X gives direction -Y. It is one unit long because TangentAt returns a
            /// unit vector, and a vertical tangent gives a zero-length line.
            /// </summary>
            public static LineCurve GetPerpendicularToCurvePoint(Curve curve, Double param)
            {
                Vector3d perp = Vector3d.CrossProduct(curve.TangentAt(param), Vector3d.ZAxis);
                Line line = new Line(curve.PointAt(param), perp);

                return new LineCurve(line);
            }

            #endregion
        }


        public static class Math
        {
            /// <summary>
            /// Null passes through; values are converted with RhinoMath, so 180 degrees becomes pi
            /// and back.
            /// </summary>
            public static Double? ToRadians(Double? degree)
            {
                if (degree == null)
                    return null;
                return Rhino.RhinoMath.ToRadians(degree.Value);
            }
            public static Double? ToDegrees(Double? radian)
            {
                if (radian == null)
                    return null;
                return Rhino.RhinoMath.ToDegrees(radian.Value);
            }
        }


        public static class Image
        {
            /// <summary>
            /// Fits the image inside maxWidth by maxHeight while keeping its aspect ratio,
            /// enlarging as well as shrinking. A 200x100 image fitted into 50x50 uses ratio 0.25
            /// and gives 50x25. Sizes are truncated to whole pixels, and the source bitmap is
            /// neither changed nor disposed.
            /// </summary>
            public static Bitmap ScaleImage(Bitmap image, Int32 maxWidth, Int32 maxHeight)
            {
                if (image == null)
                    return null;

                Double ratioX = (Double)maxWidth / image.Width;
                Double ratioY = (Double)maxHeight / image.Height;
                Double ratio = System.Math.Min(ratioX, ratioY);

                Int32 newWidth = (Int32)(image.Width * ratio);
                Int32 newHeight = (Int32)(image.Height * ratio);

                Bitmap scaledImage = new Bitmap(newWidth, newHeight);

                using (Graphics g = Graphics.FromImage(scaledImage))
                {
                    g.DrawImage(image, 0, 0, newWidth, newHeight);
                }

                return scaledImage;
            }

            public static Bitmap ScaleImage(Bitmap image, Size size)
            {
                return ScaleImage(image, size.Width, size.Height);
            }

            public static Eto.Drawing.Bitmap ToEto(Bitmap image)
            {
                // Converts through an in-memory PNG, which keeps transparency; the stream is
                // rewound so Eto reads the image from its start.
                using (MemoryStream stream = new MemoryStream())
                {
                    image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                    stream.Position = 0;
                    return new Eto.Drawing.Bitmap(stream);
                }
            }
        }


        public static class Object
        {
            /// <summary>
            /// Deep-copies a value by writing it to JSON in memory and reading it back as T. The
            /// round trip uses the element, picture and curve converters and passes a Clone
            /// streaming context to the serializer. Null properties are not written, so the copy
            /// keeps whatever its constructor sets for them. Any failure returns default(T) instead
            /// of throwing.
            /// </summary>
            public static T Clone<T>(T source)
            {
                if (object.ReferenceEquals(source, null))
                {
                    return default(T);
                }

                StreamWriter writer = null;
                StreamReader reader = null;
                try
                {
                    using (var memoryStream = new MemoryStream())
                    {
                        // AutoFlush pushes each write into the memory stream, so the stream holds
                        // the whole document when it is rewound for reading.
                        writer = new StreamWriter(memoryStream) { AutoFlush = true };
                        reader = new StreamReader(memoryStream);

                        JsonSerializer serializer = new JsonSerializer();
                        serializer.Converters.Add(new ElemConverter());
                        serializer.Converters.Add(new PictureConverter());
                        serializer.Converters.Add(new CurveConverter());
                        serializer.NullValueHandling = NullValueHandling.Ignore;

                        serializer.Context = new StreamingContext(StreamingContextStates.Clone);

                        serializer.Serialize(writer, source);
                        memoryStream.Position = 0;

                        return (T)serializer.Deserialize(reader, typeof(T));
                    }
                }
                catch (Exception)
                {
                    return default(T);
                }
                finally
                {
                    if (writer != null)
                    {
                        writer.Dispose();
                    }
                    if (reader != null)
                    {
                        reader.Dispose();
                    }
                }
            }

            /// <summary>
            /// Serializes with no custom converters, a Remoting context and null properties left
            /// out; returns null if serialization fails.
            /// </summary>
            public static string Serialize_Remoting(object obj)
            {
                JsonSerializerSettings settings = new JsonSerializerSettings();
                settings.NullValueHandling = NullValueHandling.Ignore;
                settings.Context = new StreamingContext(StreamingContextStates.Remoting);

                try
                {
                    return JsonConvert.SerializeObject(obj, settings);
                }
                catch (Exception)
                {
                    return null;
                }
            }

            /// <summary>
            /// Counterpart of Serialize_Remoting: unlike Clone it also registers EventConverter,
            /// and nulls in the JSON are applied as usual. Malformed input or a converter error
            /// gives default(T).
            /// </summary>
            public static T Deserialize_Remoting<T>(string obj)
            {
                List<JsonConverter> converters = new List<JsonConverter>();
                converters.Add(new EventConverter());
                converters.Add(new ElemConverter());
                converters.Add(new PictureConverter());
                converters.Add(new CurveConverter());

                JsonSerializerSettings settings = new JsonSerializerSettings();
                settings.Converters = converters;
                settings.Context = new StreamingContext(StreamingContextStates.Remoting);

                try
                {
                    return JsonConvert.DeserializeObject<T>(obj, settings);
                }
                catch (Exception)
                {
                    return default(T);
                }
            }

            /// <summary>
            /// Writes the geometry to a uniquely named temporary Rhino binary archive, reads the
            /// file back as bytes and deletes it, giving the native binary form of the object.
            /// </summary>
            public static Byte[] CreateNativeGeometry(GeometryBase geometry)
            {
                string tempFilePath = Rhino.ApplicationSettings.FileSettings.GetDataFolder(true) + Guid.NewGuid();

                BinaryArchiveFile file = new BinaryArchiveFile(tempFilePath, BinaryArchiveMode.Write);
                file.Open();
                file.Writer.WriteGeometry(geometry);
                file.Close();

                Byte[] fileBytes = File.ReadAllBytes(tempFilePath);
                File.Delete(tempFilePath);
                return fileBytes;
            }
        }


        public static class String
        {
            /// <summary>
            /// Abbreviates a name. Several space-separated words give their initials, so Wall
            /// Height becomes WH. A single word gives its first and last characters, so Height
            /// becomes Ht, and names shorter than two characters are returned unchanged.
            /// </summary>
            public static string CreateParamNickName(string name)
            {
                var splitName = name.Split(' ');
                if (splitName.Length > 1)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    splitName.ToList().ForEach(o => sb.Append(o[0]));
                    return sb.ToString();
                }
                else
                {
                    if (name.Length < 2)
                        return name;
                    return string.Concat(name.First().ToString(), name.Last().ToString());
                }
            }
        }

        public static class Property
        {
            public static bool IsClassificationSystemExcluded(ClassificationSystem system)
            {
                // Case-sensitive substring match on the system name, so any system whose name
                // contains the marker text is excluded.
                return system.Name.Contains("Grasshopper Connection");
            }

            public static bool IsPropertyGroupExcluded(PropertyGroup group)
            {
                // Same case-sensitive substring rule as for classification systems, applied to the
                // group name.
                return group.Name.Contains("GRASSHOPPER");
            }
        }

        /// <summary>
        /// Dictionary filled from an XML property list. Children of the root plist/dict are read as
        /// alternating key and value elements; nested dict values become TextPListReader instances
        /// and arrays become List&lt;object&gt;.
        /// </summary>
        public class TextPListReader : Dictionary<string, object>
        {
            public TextPListReader() : base() { }

            public TextPListReader(string file)
                : base()
            {
                Load(file);
            }

            public void Load(string file)
            {
                // Clears first, so reloading replaces earlier entries rather than merging with
                // them.
                Clear();

                // DTDs are skipped and no resolver is set, so external documents referenced by the
                // file are not loaded.
                XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
                IEnumerable<XElement> elements;
                using (XmlReader reader = XmlReader.Create(file, settings))
                {
                    // XDocument.Load reads the whole file into memory, so the element sequence
                    // stays usable after the reader is disposed.
                    elements = XDocument.Load(reader).Element("plist").Element("dict").Elements();
                }

                ParseElements(this, elements);
            }

            private void ParseElements(TextPListReader dictionary, IEnumerable<XElement> elements)
            {
                // Walks the elements in pairs, key at i and value at i + 1; a repeated key keeps
                // its last value.
                for (int i = 0; i < elements.Count(); i += 2)
                {
                    XElement key = elements.ElementAt(i);
                    XElement valueElement = elements.ElementAt(i + 1);

                    dictionary[key.Value] = ParseValue(valueElement);
                }
            }

            private List<object> ParseArray(IEnumerable<XElement> elements)
            {
                List<object> array = new List<object>();
                foreach (XElement element in elements)
                {
                    object value = ParseValue(element);
                    array.Add(value);
                }

                return array;
            }

            private object ParseValue(XElement value)
            {
                // Dispatches on the element name; date values go through DateTime.Parse under the
                // current culture.
                switch (value.Name.ToString())
                {
                    case "dict":
                        {
                            TextPListReader dictionary = new TextPListReader();
                            ParseElements(dictionary, value.Elements());
                            return dictionary;
                        }
                    case "true":
                        return true;
                    case "false":
                        return false;
                    case "integer":
                    case "number":
                        // Integers are parsed as Int32 using the current culture and reals as
                        // Single using the invariant culture; unknown element names throw
                        // ArgumentException.
                        return Int32.Parse(value.Value);
                    case "real":
                        return Single.Parse(value.Value, System.Globalization.CultureInfo.InvariantCulture);
                    case "string":
                        return value.Value;
                    case "date":
                        return DateTime.Parse(value.Value);
                    case "array":
                        return ParseArray(value.Elements());
                    default:
                        throw new ArgumentException("Unsupported plist type member");
                }
            }
        }
    }
}
