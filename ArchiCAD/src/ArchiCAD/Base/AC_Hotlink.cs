/*
 * Represents a placed hotlink module as an element: its placement plane, source location, story
 * settings and option flags serialize to JSON under fixed property names. The plane in
 * Transformation is the single stored placement, and Point, the rotation angle and the mirrored
 * flag are all derived from it on demand. The Settings property exposes these derived values
 * together with the flags, and accepts flags back. The preview is either the base geometry or a
 * box built from the preview data.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ArchiCAD.Model.Elements;
using ArchiCAD.Model.Settings;
using Newtonsoft.Json;
using Rhino.Geometry;
using static Rhino.Geometry.Transform;

namespace ArchiCAD.Base
{
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_Hotlink : AC_Elem
    {
        /// <summary>
        /// Stores the placement plane, whose origin, rotation and handedness feed Point,
        /// GetRotationAngleInRadians and IsMirrored.
        /// </summary>
        [JsonProperty(PropertyName = "Plane")]
        public AC_Plane Transformation { get; set; }

        [JsonProperty(PropertyName = "Location")]
        public string Location { get; set; }

        /// <summary>
        /// Private, yet still written and read by Json.NET because it carries a JsonProperty
        /// attribute under opt-in serialization.
        /// </summary>
        [JsonProperty(PropertyName = "FloorDiff")]
        private int FloorDifference { get; set; }

        [JsonProperty(PropertyName = "StoryRange")]
        public HotlinkStoryRange StoryRange { get; set; }

        [JsonProperty(PropertyName = "RefFloorIndex")]
        public int? ReferenceFloorIndex { get; set; }

        [JsonProperty(PropertyName = "SkipNestedModules")]
        public bool? SkipNestedModules { get; set; }

        [JsonProperty(PropertyName = "RotateFixedAngles")]
        public bool? RotateFixedAngles { get; set; }

        [JsonProperty(PropertyName = "RelinkWallOpenings")]
        public bool? RelinkToWallOpenings { get; set; }

        [JsonProperty(PropertyName = "IgnoreTopFloorLinks")]
        public bool? IgnoreTopFloorLinks { get; set; }

        public Version Version { get; } = new Version(1, 0, 0);

        public override AC_Elem_Type Type => AC_Elem_Type.Hotlink;
        /// <summary>
        /// Null when the converted plane is not valid.
        /// </summary>
        public Point3d? Point
        {
            get
            {
                var plane = AC_Utility.Geometry.ConvertToGh(Transformation);
                return plane.IsValid ? plane.Origin : (Point3d?) null;
            }
        }

        /// <summary>
        /// Placement stays as held by Transformation: the setter copies only the layer, id and
        /// option flags, and ignores a null value.
        /// </summary>
        public Hotlink Settings
        {
            get
            {
                return new Hotlink
                {
                    Layer = Layer,
                    Id = Id,
                    Rotation = GetRotationAngleInRadians(),
                    Mirrored = IsMirrored(),
                    SkipNestedModules = SkipNestedModules,
                    AdjustLevelDiffs = AdjustLevelDiffs,
                    RotateFixedAngles = RotateFixedAngles,
                    RelinkToWallOpenings = RelinkToWallOpenings,
                    IgnoreTopFloorLinks = IgnoreTopFloorLinks
                };
            }
            set
            {
                if (value == null)
                    return;

                Layer = value.Layer;
                Id = value.Id;

                SkipNestedModules = value.SkipNestedModules;
                AdjustLevelDiffs = value.AdjustLevelDiffs;
                RotateFixedAngles = value.RotateFixedAngles;

                RelinkToWallOpenings = value.RelinkToWallOpenings;
                IgnoreTopFloorLinks = value.IgnoreTopFloorLinks;
            }
        }

        /// <summary>
        /// Defaults to true for new instances.
        /// </summary>
        [JsonProperty(PropertyName = "AdjustLevelDiffs")]
        public bool AdjustLevelDiffs { get; set; } = true;

        public AC_Hotlink()
        {
        }
        public AC_Hotlink(AC_Hotlink other) : base(other)
        {
        }
        public AC_Hotlink(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Copies the module's story and location data, then builds the placement plane from the
        /// point, mirroring and rotation.
        /// </summary>
        public AC_Hotlink(Point3d point, HotlinkModule module, bool? isMirrored, double? rotation) : this()
        {
            FloorDifference = module.FloorDifference;
            Location = module.Location;
            StoryRange = module.StoryRange;
            ReferenceFloorIndex = module.ReferenceFloorIndex;
            Transformation = AC_Utility.Geometry.ConvertToAc(CreatePlane(point, isMirrored, rotation));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Adds the class version under its own key next to the base data.
            info.AddValue("Hotlink_Version", Version);
        }

        public override IEnumerable<Brep> GenerateBrepPreview()
        {
            // With detailed preview on, the base geometry is used instead of the box.
            if (AC_SettingsManager.Instance.DetailedPreview)
                return base.GenerateBrepPreview();

            var brep = Brep.CreateFromBox(CreateBox());
            return new List<Brep> {brep};
        }

        public override IEnumerable<MeshPreview> GenerateMeshPreview()
        {
            // Without a preview box, falls back to the base mesh.
            if (Preview.Box == null)
                return base.GenerateMeshPreview();

            var mesh = Rhino.Geometry.Mesh.CreateFromBox(CreateBox(), 1, 1, 1);
            return new List<MeshPreview> { new MeshPreview (mesh, new AC_DisplayMaterial(AC_Utility.Material)) };
        }

        private Box CreateBox()
        {
            // Any failure while generating the box yields Box.Unset rather than an exception.
            try
            {
                var generator = new PreviewGenerator(Preview);
                return generator.GenerateBox();
            }
            catch (Exception)
            {
                return Box.Unset;
            }
        }

        /// <summary>
        /// Composes Identity·R·M·T, so on axis vectors the mirror (x to −x) acts before the
        /// rotation about Z, and the translation leaves the vectors unchanged while the origin is
        /// set directly. Example: rotation π/2 with mirroring maps the X axis to (−1,0,0), then to
        /// (0,−1,0).
        /// </summary>
        private Plane CreatePlane(Point3d location, bool? isMirrored, double? rotation)
        {
            var transform = Identity;

            if (rotation.HasValue)
                transform *= Rotation(rotation.Value, Vector3d.ZAxis, new Point3d(0, 0, 0));

            if (isMirrored.HasValue && isMirrored.Value)
                transform *= Mirror(new Point3d(0, 0, 0), Vector3d.XAxis);

            transform *= Translation(new Vector3d(location));

            return new Plane
            {
                Origin = location,
                XAxis = transform * Vector3d.XAxis,
                YAxis = transform * Vector3d.YAxis,
                ZAxis = transform * Vector3d.ZAxis
            };
        }

        private double GetRotationAngleInRadians()
        {
            // Builds the change of basis between the stored plane and world XY, and keeps only its
            // linear part.
            var transformation = ChangeBasis(AC_Utility.Geometry.ConvertToGh(Transformation), Plane.WorldXY);
            transformation.DecomposeAffine(out Transform tmpRotation, out Vector3d _);

            // Mirror back before obtaining Euler angles so they don't produce weird results
            if (IsMirrored())
                tmpRotation *= Mirror(Point3d.Origin, Vector3d.XAxis);

            // Only the rotation part is kept, and its yaw gives the angle about Z.
            tmpRotation.DecomposeAffine(out Vector3d _, out Transform rotation, out Transform _, out Vector3d _);
            rotation.GetYawPitchRoll(out var angle, out var pitch, out var roll);
            // Maps negative yaw into 0 to 2π, e.g. −π/2 becomes 3π/2 (about 4.712).
            return angle < 0 ? (Math.PI * 2) + angle : angle;
        }

        /// <summary>
        /// A negative determinant means the plane's axes have opposite handedness to world XY,
        /// which the mirror in CreatePlane produces.
        /// </summary>
        private bool IsMirrored()
        {
            var basis = ChangeBasis(AC_Utility.Geometry.ConvertToGh(Transformation), Plane.WorldXY);
            return basis.Determinant < 0;
        }
    }
}
