/*
 * Wraps an ARCHICAD column record (ColumnManaged) as Grasshopper geometric data, builds its
 * preview solids, and saves and restores its fields. CalculatePreview reads the column's center
 * point and sizes and converts them to Grasshopper units. It builds a cross-section curve and a
 * rail that carries the height and slant, sweeps the section along the rail, caps the result and
 * collects it in the inherited mPreviewBreps list. Write stores each set field under a fixed key
 * plus material and profile chunks, and Read rebuilds the record from the same keys, so the two
 * must change together. FillFromSettings copies section, material and profile fields from a
 * settings object onto the current record.
 */
using PelbeRen.ArchiCADAttributes;
using GrassHopperConnection;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using Rhino.Collections;

using Point = GrassHopperConnection.PointManaged;
using PelbeRen.Resources;

namespace PelbeRen
{
    /// <summary>
    /// Goo type whose Value is the column record; construction, duplication and persistence go
    /// through the AC_GeometricGoo base.
    /// </summary>
    public sealed class AC_Column : AC_GeometricGoo<ColumnManaged>
    {
        #region Constructors

        public AC_Column()
          : base()
        {
        }

        public AC_Column(ColumnManaged elem)
          : base(elem)
        {
        }

        /// <summary>
        /// Copy constructor used by Duplicate; what it copies is decided by the base constructor.
        /// </summary>
        public AC_Column(AC_Column source)
          : base(source)
        {
        }

        #endregion Constructors

        /// <summary>
        /// Adds solids to mPreviewBreps according to the structure type and returns whether that
        /// list is non-empty afterwards; Basic columns add nothing.
        /// </summary>
        protected override bool CalculatePreview()
        {
            Point point;
            // The center point comes back in Grasshopper units, and every rectangular or round
            // section and rail below is placed relative to it.
            UnitConverter.ConvertFromAC2GrassHopper(Value.CenterPoint, out point);
            
            // Five points, so the rectangle closes back on its first corner.
            var endPoints = new Point3dList(5);

            // Missing sizes become zero before conversion.
            double width  = Utility.Geometry.Convert_ToGH(Value.Width ?? 0);
            double depth  = Utility.Geometry.Convert_ToGH(Value.Depth ?? 0);
            double height = Utility.Geometry.Convert_ToGH(Value.Height ?? 0);

            switch (Value.StructureType)
            {
                case StructureType.Skeleton:
                    {
                        // With a profile, each hatch polygon becomes its own swept solid; without
                        // one, the plain width by depth rectangle further down is built instead.
                        if (Value.Profile != null)
                        {
                            foreach (var polyline in Value.Profile.HatchPolys)
                            {
                                var toConvert = new PolyLineManaged(polyline);
                                var polyOut = PolyLineManaged.ConvertToList(toConvert);
                                // Each sub-polygon of the hatch is handled separately and yields
                                // at most one solid.
                                for (int i = 0; i < toConvert.nSubPolys; i++)
                                {
                                    var curves = new List<Curve>();
                                    // One segment per consecutive vertex pair, so n vertices give
                                    // n-1 segments.
                                    for (int j = 0; j < (polyOut[i].nVertices - 1); j++)
                                    {
                                        var angle = 0.0;
                                        var middle = new Point3d();

                                        Point3d point1, point2;
                                        UnitConverter.ConvertFromAC2GrassHopper(polyOut[i].vertices[j], out point1);
                                        UnitConverter.ConvertFromAC2GrassHopper(polyOut[i].vertices[j + 1], out point2);
                                        
                                        // An arc belongs to segment j when its start point matches
                                        // vertex j within 1e-6 in x and y; the first match wins
                                        // and supplies the angle and mid point. With no match the
                                        // angle stays 0 and the segment is straight.
                                        for (int k = 0; k < polyOut[i].nPolyArcs; k++)
                                        {
                                            if (RhinoMath.EpsilonEquals(polyOut[i].polyArcs[k].startPoint.x, polyOut[i].vertices[j].x, 0.000001) &&
                                                RhinoMath.EpsilonEquals(polyOut[i].polyArcs[k].startPoint.y, polyOut[i].vertices[j].y, 0.000001))
                                            {
                                                angle = polyOut[i].polyArcs[k].arcAngle;
                                                middle = new Point3d(UnitConverter.ConvertFromAC2GrassHopper(polyOut[i].polyArcs[k].midPoint.x),
                                                    UnitConverter.ConvertFromAC2GrassHopper(polyOut[i].polyArcs[k].midPoint.y),
                                                    UnitConverter.ConvertFromAC2GrassHopper(polyOut[i].polyArcs[k].midPoint.z));
                                                break;
                                            }
                                        }

                                        // Angles below the model's angle tolerance are treated as
                                        // straight; otherwise an arc through start, mid and end
                                        // point is built.
                                        if (Math.Abs(angle) < RhinoDoc.ActiveDoc.ModelAngleToleranceRadians)
                                        {
                                            curves.Add(new LineCurve(point1, point2));
                                        }
                                        else
                                        {
                                            curves.Add(new ArcCurve(new Arc(point1, middle, point2)));
                                        }
                                    }

                                    // The joined segments form the section; only the first joined
                                    // curve is rotated and swept.
                                    var curvesToExtrude = Curve.JoinCurves(curves);

                                    Point3d railStart;
                                    // The rail starts at the first vertex and rises by the column
                                    // height.
                                    UnitConverter.ConvertFromAC2GrassHopper(polyOut[i].vertices[0], out railStart);
                                    var axis = new Point3d(railStart.X, railStart.Y, railStart.Z + height);

                                    {
                                        var slantAngle = Value.SlantAngle ?? 0;
                                        var sinSlantAngle = Math.Sin(slantAngle);
                                        //Get Shift based on slant direction
                                        var epsilon = 0.000001;
                                        // The slanted top moves sideways by height / tan(slant).
                                        // Example: slant π/4 and height 3 give cos/sin = 1, so a
                                        // shift of 3. A slant of π/2 gives sin ≈ 1 and is
                                        // excluded, so a vertical column keeps its top over its
                                        // base; slants with sin at or below 1e-6 also get no
                                        // shift.
                                        if (Math.Abs(sinSlantAngle) < (1 - epsilon))
                                        {
                                            // Value.Height is the unconverted value, and a null
                                            // height compares false, so a missing height skips the
                                            // shift.
                                            if (Value.Height > epsilon && sinSlantAngle > epsilon)
                                            {
                                                var cosSlantAngle = Math.Cos(slantAngle);
                                                var shiftXY = cosSlantAngle * height / sinSlantAngle;
                                                // The shift direction is the slant direction plus 90
                                                // degrees; a slant direction of 0 moves the top
                                                // along +Y.
                                                var slantDirectionAngle = (Value.SlantDirectionAngle ?? 0) + Math.PI / 2;
                                                axis.X += shiftXY * Math.Cos(slantDirectionAngle);
                                                axis.Y += shiftXY * Math.Sin(slantDirectionAngle);
                                            }
                                        }
                                    }

                                    var curveToExtrude =
                                        new LineCurve(
                                            new Point3d(railStart.X, railStart.Y, railStart.Z),
                                            axis);
                                    // Both rotations pivot on the section's own bounding-box
                                    // center about the Z axis, first by the slant direction, then
                                    // by the column rotation; the rail is not rotated.
                                    var center = curvesToExtrude[0].GetBoundingBox(false).Center;

                                    curvesToExtrude[0].Rotate(Value.SlantDirectionAngle ?? 0, Vector3d.ZAxis, new Point3d(center.X, center.Y, center.Z));
                                    curvesToExtrude[0].Rotate(Value.RotationAngle ?? 0, Vector3d.ZAxis, new Point3d(center.X, center.Y, center.Z));

                                    // An invalid rail skips this sub-polygon rather than ending
                                    // the preview.
                                    if (curvesToExtrude == null || !curveToExtrude.IsValid) continue;

                                    // The sweep uses the model absolute tolerance; no result skips
                                    // this sub-polygon.
                                    var breps1 = Brep.CreateFromSweep(curveToExtrude, curvesToExtrude, false, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);

                                    if (breps1 == null || breps1.Length == 0) continue;

                                    // The solid is built in the profile's own coordinates and then
                                    // moved by the center point's coordinates taken as a vector.
                                    var transform = Rhino.Geometry.Transform.Translation(new Vector3d(new Point3d(point.x, point.y, point.z)));
                                    breps1[0].Transform(transform);

                                    if (breps1.Length > 0)
                                    {
                                        // An uncapped or failed result is skipped rather than added.
                                        var bCap = breps1[0].CapPlanarHoles(RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
                                        if (bCap != null)
                                        {
                                            this.mPreviewBreps.Add(bCap);
                                        }
                                    }
                                }
                            }
                            // Ends the Skeleton case once every profile polygon was tried, so the
                            // rectangle below is built only when there is no profile.
                            break;
                        }

                        // Rectangle of width by depth centered on the center point, corners listed
                        // counterclockwise and closed on the first.
                        endPoints.Add(point.x - width / 2, point.y - depth / 2, point.z);
                        endPoints.Add(point.x + width / 2, point.y - depth / 2, point.z);
                        endPoints.Add(point.x + width / 2, point.y + depth / 2, point.z);
                        endPoints.Add(point.x - width / 2, point.y + depth / 2, point.z);
                        endPoints.Add(point.x - width / 2, point.y - depth / 2, point.z);
                        {
                            var slantAngle = Value.SlantAngle ?? 0;
                            var sinSlantAngle = Math.Sin(slantAngle);
                            //Get Shift based on slant direction
                            var epsilon = 0.000001;
                            // The rail top sits above the lower-left corner at the column height
                            // and gets the same slant shift as in the profile branch.
                            var curvePoint = new Point3d(point.x - width / 2, point.y - depth / 2, point.z + height);
                            if (Math.Abs(sinSlantAngle) < (1 - epsilon))
                            {
                                if (Value.Height > epsilon && sinSlantAngle > epsilon)
                                {
                                    var cosSlantAngle = Math.Cos(slantAngle);
                                    var shiftXY = cosSlantAngle * height / sinSlantAngle;
                                    var slantDirectionAngle = (Value.SlantDirectionAngle ?? 0) + Math.PI / 2;
                                    curvePoint.X += shiftXY * Math.Cos(slantDirectionAngle);
                                    curvePoint.Y += shiftXY * Math.Sin(slantDirectionAngle);
                                }
                            }

                            var curveToExtrude = new PolylineCurve(endPoints);
                            // The rectangle turns about the center point by the slant direction
                            // and then the rotation angle.
                            curveToExtrude.Rotate(Value.SlantDirectionAngle ?? 0, Vector3d.ZAxis, new Point3d(point.x, point.y, point.z));
                            curveToExtrude.Rotate(Value.RotationAngle ?? 0, Vector3d.ZAxis, new Point3d(point.x, point.y, point.z));

                            var curveToCut = new LineCurve(new Point3d(point.x - width / 2, point.y - depth / 2, point.z),
                                curvePoint
                            );

                            // Each failure leaves the switch, so this branch adds at most one
                            // solid.
                            if (!curveToExtrude.IsValid || !curveToCut.IsValid)
                                break;

                            var breps = Brep.CreateFromSweep(curveToCut, curveToExtrude, false, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);

                            if (breps == null || breps.Length <= 0)
                                break;

                            // Capping closes the planar ends; a sweep that cannot be capped adds
                            // nothing.
                            var bCap = breps[0].CapPlanarHoles(RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
                            if (bCap == null)
                            {
                                break;
                            }
                            this.mPreviewBreps.Add(bCap);

                            break;
                        }
                    }

                    // Composite columns add the veneer on both sides: veneer 0.1 on a 0.5 by 0.4
                    // core gives a 0.7 by 0.6 section.
                    case StructureType.Composite:
                        {
                            width  += UnitConverter.ConvertFromAC2GrassHopper(Value.VeneerThickness ?? 0) * 2;
                            depth  += UnitConverter.ConvertFromAC2GrassHopper(Value.VeneerThickness ?? 0) * 2;
                            endPoints.Add(point.x - width / 2, point.y - depth / 2, point.z);
                            endPoints.Add(point.x + width / 2, point.y - depth / 2, point.z);
                            endPoints.Add(point.x + width / 2, point.y + depth / 2, point.z);
                            endPoints.Add(point.x - width / 2, point.y + depth / 2, point.z);
                            endPoints.Add(point.x - width / 2, point.y - depth / 2, point.z);

                            {
                                var slantAngle = Value.SlantAngle ?? 0;
                                var sinSlantAngle = Math.Sin(slantAngle);
                                //Get Shift based on slant direction
                                var epsilon = 0.000001;
                                var curvePoint = new Point3d(point.x - width / 2, point.y - depth / 2, point.z + height);
                                if (Math.Abs(sinSlantAngle) < (1 - epsilon))
                                {
                                    if (Value.Height > epsilon && sinSlantAngle > epsilon)
                                    {
                                        var cosSlantAngle = Math.Cos(slantAngle);
                                        var shiftXY = cosSlantAngle * height / sinSlantAngle;
                                        var slantDirectionAngle = (Value.SlantDirectionAngle ?? 0) + Math.PI / 2;
                                        curvePoint.X += shiftXY * Math.Cos(slantDirectionAngle);
                                        curvePoint.Y += shiftXY * Math.Sin(slantDirectionAngle);
                                    }
                                }

                                // A missing IsCircleBased counts as rectangular.
                                if (Value.IsCircleBased ?? false) // round
                                {
                                    var center = new Point3d(point.x, point.y, point.z);
                                    // Round sections use depth/2 as radius and ignore width for
                                    // the section itself, while the rail still starts at the
                                    // lower-left corner of the width by depth box.
                                    var circle = new Circle(center, depth / 2);
                                    var circleCurve = new ArcCurve(circle);

                                    var curveToCut = new LineCurve(new Point3d(point.x - width / 2, point.y - depth / 2, point.z),
                                        curvePoint
                                    );

                                    if (!circleCurve.IsValid || !curveToCut.IsValid)
                                        break;

                                    var breps = Brep.CreateFromSweep(curveToCut, circleCurve, false, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);

                                    if (breps == null || breps.Length <= 0)
                                        break;

                                    var bCap = breps[0].CapPlanarHoles(RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
                                    if (bCap == null)
                                    {
                                        break;
                                    }
                                    this.mPreviewBreps.Add(bCap);
                                }
                                else // rectangle
                                {
                                    // Same rectangle sweep as the profile-less Skeleton branch,
                                    // but with the veneer-enlarged sizes.
                                    var curveToExtrude =
                                        new PolylineCurve(endPoints);

                                    curveToExtrude.Rotate(Value.SlantDirectionAngle ?? 0, Vector3d.ZAxis, new Point3d(point.x, point.y, point.z));
                                    curveToExtrude.Rotate(Value.RotationAngle ?? 0, Vector3d.ZAxis, new Point3d(point.x, point.y, point.z));

                                    var curveToCut = new LineCurve(
                                        new Point3d(point.x - width / 2, point.y - depth / 2, point.z),
                                        curvePoint
                                    );

                                    if (!curveToExtrude.IsValid || !curveToCut.IsValid)
                                        break;

                                    var breps = Brep.CreateFromSweep(curveToCut, curveToExtrude, false, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);

                                    if (breps == null || breps.Length <= 0)
                                        break;

                                    var bCap = breps[0].CapPlanarHoles(RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
                                    if (bCap == null)
                                    {
                                        break;
                                    }
                                    this.mPreviewBreps.Add(bCap);
                                }

                                break;
                            }

                        }

                    // Basic columns get no preview solid.
                    case StructureType.Basic:
                        break;

                    default:
                        // Any structure type not listed throws.
                        throw new ArgumentOutOfRangeException();
                }
            return mPreviewBreps.Count > 0;
        }

        /// <summary>
        /// Returns a new goo built through the copy constructor.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new AC_Column(this);
        }

        public override string ToString()
        {
            return PelbeRen.Resources.Resources.AC_Column_ToString_Column;
        }

        public override string TypeDescription => PelbeRen.Resources.Resources.AC_Column_ToString_Column;
        public override string TypeName => PelbeRen.Resources.Resources.AC_Column_ToString_Column;

        /// <summary>
        /// Only major version 1 is decoded; other major versions leave Value unchanged and go
        /// straight to the base read.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                var version = reader.GetVersion(nameof(AC_Column));
                switch (version.major)
                {
                    case 1:
                        var isCircleBase = false;
                        var height       = 0.0;
                        var slantAngle   = 0.0;
                        var slantDirectionAngle   = 0.0;
                        var depth        = 0.0;
                        var width        = 0.0;
                        var rotationAngle = 0.0;
                        var veneerThickness = 0.0;
                        var anchorPoint = 0;
                        var buildingMaterial = new AC_BuildingMaterial();
                        // Materials and profile are read from the named chunks that Write creates.
                        buildingMaterial.Read(reader.FindChunk("AC_Column_BuildingMaterial"));
                        var veneerMaterial   = new AC_BuildingMaterial();
                        veneerMaterial.Read(reader.FindChunk("AC_Column_VeneerMaterial") );
                        var profile          = new AC_Profile();
                        profile.Read(reader.FindChunk("AC_Column_Profile"));

                        // Each optional field becomes null when its key is absent, matching Write,
                        // which omits null fields. The center point is read unconditionally and
                        // converted back with Point_ToAC.
                        Value = new ColumnManaged
                        {
                            CenterPoint       =  Utility.Geometry.Point_ToAC(reader.GetPoint3D("AC_Column_CenterPoint")),
                            IsCircleBased     = reader.TryGetBoolean("AC_Column_IsCircleBased", ref isCircleBase) ? (bool?) isCircleBase : null,
                            Height            = reader.TryGetDouble("AC_Column_Height", ref height)  ? (double?)height : null,
                            SlantAngle        = reader.TryGetDouble("AC_Column_SlantAngle", ref slantAngle)  ? (double?)slantAngle : null,
                            SlantDirectionAngle = reader.TryGetDouble("AC_Column_SlantDirectionAngle", ref slantDirectionAngle)  ? (double?)slantDirectionAngle : null,
                            Depth             = reader.TryGetDouble("AC_Column_Depth", ref depth)  ? (double?)depth : null,
                            Width             = reader.TryGetDouble("AC_Column_Width", ref width)  ? (double?)width : null,

                            VeneerThickness   = reader.TryGetDouble("AC_Column_VeneerThickness", ref veneerThickness)  ? (double?)veneerThickness : null,
                            AnchorPoint       = reader.TryGetInt32("AC_Column_AnchorPoint", ref anchorPoint)  ? (int?)anchorPoint : null,

                            RotationAngle     = reader.TryGetDouble("AC_Column_RotationAngle", ref rotationAngle)  ? (double?)rotationAngle : null,

                            BuildingMaterial  = buildingMaterial.Value,
                            VeneerMaterial    = veneerMaterial.Value,
                            Profile           = profile.Value
                        };

                        break;
                }
            }
            catch (Exception e)
            {
                // A NullReferenceException abandons the column fields and still runs the base
                // read; any other exception propagates.
                if (e.GetType() == typeof(NullReferenceException))
                    return base.Read(reader);
                else
                    throw;
            }
            return base.Read(reader);
        }

        /// <summary>
        /// Writes nothing of its own when Value is null; otherwise it stamps the record's major,
        /// minor and revision as the version.
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            if (Value != null)
            {
                writer.SetVersion(nameof(AC_Column), new GH_IO.Types.GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision) );
                writer.SetPoint3D("AC_Column_CenterPoint",               Utility.Geometry.Point_ToGH(Value.CenterPoint) );
                // Null fields are skipped rather than written as defaults, so Read restores them
                // as null.
                if (Value.IsCircleBased != null)
                    writer.SetBoolean("AC_Column_IsCircleBased",             Value.IsCircleBased != null ? (bool)Value.IsCircleBased : false );
                if (Value.Height != null)
                    writer.SetDouble("AC_Column_Height",                     Value.Height != null ? (double)Value.Height : 0.0 );
                if (Value.SlantAngle != null)
                    writer.SetDouble("AC_Column_SlantAngle",                 Value.SlantAngle != null ? (double)Value.SlantAngle : 0.0 );
                if (Value.SlantDirectionAngle != null)
                    writer.SetDouble("AC_Column_SlantDirectionAngle",        Value.SlantDirectionAngle != null ? (double)Value.SlantDirectionAngle : 0.0 );
                if (Value.Depth != null)
                    writer.SetDouble("AC_Column_Depth",                      Value.Depth != null ? (double)Value.Depth : 0.0 );
                if (Value.Width != null)
                    writer.SetDouble("AC_Column_Width",                      Value.Width != null ? (double)Value.Width : 0.0 );
                if (Value.VeneerThickness != null)
                    writer.SetDouble("AC_Column_VeneerThickness",            Value.VeneerThickness != null ? (double)Value.VeneerThickness : 0.0 );
                if (Value.RotationAngle != null)
                    writer.SetDouble("AC_Column_RotationAngle",              Value.RotationAngle != null ? (double)Value.RotationAngle : 0.0 );
                if (Value.AnchorPoint != null)
                    writer.SetInt32("AC_Column_AnchorPoint",                 Value.AnchorPoint != null ? (int)Value.AnchorPoint : 0 );
                // Material and profile chunks are created for every non-null record, even when
                // those members are null; what is stored then depends on the wrapper types.
                new AC_BuildingMaterial(Value.BuildingMaterial ).Write(  writer.CreateChunk("AC_Column_BuildingMaterial") );
                new AC_BuildingMaterial(Value.VeneerMaterial ).Write(    writer.CreateChunk("AC_Column_VeneerMaterial") );
                new AC_Profile(Value.Profile).Write(                     writer.CreateChunk("AC_Column_Profile") );
            }

            return base.Write(writer);
        }

        /// <summary>
        /// Clones the record with CloneForTransform; the as-cast yields a column with a null Value
        /// if the clone is not a ColumnManaged.
        /// </summary>
        public override IGH_GeometricGoo DuplicateGeometry()
        {
            return new AC_Column(Value.CloneForTransform() as ColumnManaged);
        }

        /// <summary>
        /// Copies the round flag, sizes, veneer, rotation, anchor, materials and profile; height,
        /// slant and center point stay untouched, and nothing happens when Value is null.
        /// </summary>
        public void FillFromSettings(ColumnSettings settings)
        {
            if (Value != null)
            {
                Value.IsCircleBased    = settings.IsCircleBased;
                Value.Depth            = settings.Depth;
                Value.Width            = settings.Width;
                Value.VeneerThickness  = settings.VeneerThickness;
                Value.RotationAngle    = settings.RotationAngle;
                Value.AnchorPoint      = settings.AnchorPoint;
                Value.BuildingMaterial = settings.BuildingMaterial;
                Value.VeneerMaterial   = settings.VeneerMaterial;
                Value.Profile          = settings.Profile;
            }
        }
    }
}
