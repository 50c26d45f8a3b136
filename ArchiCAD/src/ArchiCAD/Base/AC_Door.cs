/*
 * Places a door in an owner wall and stores its position as a converted curve parameter plus three
 * side flags. The geometric constructors project an orientation point onto the plane of the wall's
 * curve and classify it against the wall as a whole and at the insertion parameter. They reject
 * either result of 0 and derive the flags from the rest. InsertionPoint and OrientationPoint
 * reverse this by evaluating the owner wall's curve. The Settings property moves the GDL and
 * general element values to and from the model settings type, converting sill height with
 * ConvertToGh and ConvertToAc.
 */
using System;
using System.Runtime.Serialization;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Common;
using ArchiCAD.Model.Database;
using Newtonsoft.Json;
using Rhino.Geometry;

namespace ArchiCAD.Base
{
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_Door : AC_Elem_GDL
    {
        public AC_Door()
        {
        }

        public AC_Door(AC_Door other) : base(other)
        {
        }

        public AC_Door(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// The owner wall is stored as a full nested object in JSON. The position properties below
        /// depend on it being set.
        /// </summary>
        [JsonProperty(PropertyName = "OwnerWall")] public AC_Wall OwnerWall { get; private set; }
        [JsonProperty(PropertyName = "AnchorPoint")] private int? AnchorPoint { get; set; }
        [JsonProperty(PropertyName = "HPosition")] private double? HPosition { get; set; }
        [JsonProperty(PropertyName = "Reflected")] private bool? Reflected { get; set; }
        [JsonProperty(PropertyName = "RefSide")] private bool? RefSide { get; set; }
        [JsonProperty(PropertyName = "OSide")] private bool? OSide { get; set; }
        [JsonProperty(PropertyName = "SillHeight")] private double? SillHeight { get; set; }

        public override AC_Elem_Type Type => AC_Elem_Type.Door;

        public new Version Version => new Version(1,0,0);

        #region Properties

        /// <summary>
        /// HPosition is stored in converted form, so callers get it back through ConvertToGh.
        /// </summary>
        public double? HorizontalPosition => AC_Utility.Geometry.ConvertToGh(HPosition);

        public Point3d? InsertionPoint
        {
            get
            {
                // Any failure, such as a missing OwnerWall or a null HPosition whose .Value
                // throws, becomes null. Callers get null here, not an exception.
                try
                {
                    // The constructors stored this value with ConvertToAc, so converting it back
                    // gives the curve parameter that PointAt needs.
                    var h = AC_Utility.Geometry.ConvertToGh(HPosition).Value;
                    return OwnerWall.Curve.PointAt(h);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public Point3d? OrientationPoint
        {
            get
            {
                try
                {
                    // Point3d is a value type, so the transforms below change only this local
                    // copy. A null InsertionPoint throws at .Value and ends in the catch.
                    var Orientation = InsertionPoint.Value;
                    var c = AC_Utility.Geometry.GetPerpendicularToCurvePoint(OwnerWall.Curve, AC_Utility.Geometry.ConvertToGh(HPosition).Value);
                    // Moves the point one unit along the perpendicular's unit tangent: the
                    // negative direction when OSide is true, the positive one otherwise.
                    Orientation.Transform(Transform.Translation((OSide.Value ? -1 : 1) * c.Line.UnitTangent));
                    // Turns the moved point by −π/4 when Reflected is true, or +π/4 otherwise,
                    // about the perpendicular's start point.
                    Orientation.Transform(Transform.Rotation(Reflected.Value ? -Math.PI / 4 : Math.PI / 4, c.PointAtStart));
                    return Orientation;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gives back the revealSide argument from construction, because RefSide was stored as
        /// revealSide == OSide. Example: revealSide true and OSide false give RefSide false, and
        /// false == false returns true. If either flag is null the result is null.
        /// </summary>
        public bool? RevealSide => RefSide == null || OSide == null ? (bool?)null : RefSide == OSide;

        public ArchiCAD.Model.Settings.Door Settings
        {
            // Each read builds a new settings object. Changing that object has no effect on the
            // door until it is assigned back.
            get => new ArchiCAD.Model.Settings.Door()
                {
                    SillHeight = AC_Utility.Geometry.ConvertToGh(SillHeight),
                    AnchorPoint = AnchorPoint,
                    LibPart = LibPart,
                    Favorite = Favorite,
                    Id = Id,
                    PositionCategory = PositionCategory,
                    StructuralFunction = StructuralFunction,
                    RenovationStatus = RenovationStatus,
                    PropertySettings = PropertySettings
                };
            set
            {
                // A null value is ignored and leaves every current value unchanged.
                if (value == null)
                    return;
                SillHeight = AC_Utility.Geometry.ConvertToAc(value.SillHeight);
                AnchorPoint = value.AnchorPoint;
                LibPart = value.LibPart;
                Favorite = value.Favorite;
                Id = value.Id;
                PositionCategory = value.PositionCategory;
                StructuralFunction = value.StructuralFunction;
                RenovationStatus = value.RenovationStatus;
                PropertySettings = value.PropertySettings;
            }
        }
        #endregion

        /// <summary>
        /// Builds a door at a numeric position along the wall. CurveParam turns hPos into the curve
        /// parameter t used below.
        /// </summary>
        public AC_Door(AC_Wall wall, double hPos, Point3d orientation, bool revealSide)
        {
            // The orientation point is projected onto the plane of the wall curve, so only its
            // position in that plane decides the side tests.
            var t = wall.CurveParam(hPos); wall.Curve.TryGetPlane(out var p, AC_Utility.Tolerance); orientation.Transform(Transform.PlanarProjection(p));
            var wSide = wall.GetPointPosition(orientation);
            var oSide = wall.GetPointPosition(orientation, t);
            // A classification of 0 is rejected. The code treats 1 and other non-zero results as
            // the two sides.
            if (wSide == 0)
                throw new Exception(ArchiCAD.Resources.Resources.AC_Door_Base_Orientation_Error1);
            if (oSide == 0)
                throw new Exception(ArchiCAD.Resources.Resources.AC_Door_Base_Orientation_Error2);
            OwnerWall = wall;
            HPosition = AC_Utility.Geometry.ConvertToAc(t);
            // OSide is true when wSide is 1. Reflected is true when oSide matches the side picked
            // by OSide (1 for true, -1 for false). Example: wSide 1 and oSide -1 give OSide true
            // and Reflected false.
            OSide = wSide == 1;
            Reflected = oSide == (OSide.Value ? 1 : -1);
            // Stores revealSide relative to OSide. RevealSide reverses the comparison to get it
            // back.
            RefSide = revealSide == OSide;
        }
        /// <summary>
        /// Same steps as the numeric overload, except that the insertion point is given as a point
        /// and CurveParam finds its parameter on the wall.
        /// </summary>
        public AC_Door(AC_Wall wall,Point3d hPos, Point3d orientation, bool revealSide)
        {
            var t = wall.CurveParam(hPos);
            wall.Curve.TryGetPlane(out var p, AC_Utility.Tolerance);
            orientation.Transform(Transform.PlanarProjection(p));
            var wSide = wall.GetPointPosition(orientation);
            var oSide = wall.GetPointPosition(orientation, t);
            if (wSide == 0)
                throw new Exception(ArchiCAD.Resources.Resources.AC_Door_Base_Orientation_Error1);
            if (oSide == 0)
                throw new Exception(ArchiCAD.Resources.Resources.AC_Door_Base_Orientation_Error2);
            OwnerWall = wall;
            HPosition = AC_Utility.Geometry.ConvertToAc(t);
            OSide = wSide == 1;
            Reflected = oSide == (OSide.Value ? 1 : -1);
            RefSide = revealSide == OSide;
        }

        /// <summary>
        /// Writes the door version after every base entry, so keys go from the general element down
        /// to the door.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Door_Version", Version);
        }
    }
}
