/*
 * Represents a placed library object whose angle and position are serialized as JSON; the position
 * is kept in the form produced by Metrics.Converter.ToAC and converted back with ToGH when read.
 * The Settings property gathers the angle and the inherited attribute fields into a new settings
 * object, and assigning one writes them back. Previews take two paths. The Brep path uses a single
 * box unless the shared settings manager asks for detailed preview. The mesh path uses the box
 * only when the preview data carries one. Both build their box through CreateBox, which returns
 * Box.Unset if generation throws.
 */
#region Using directives

using System;
using System.Runtime.Serialization;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using Rhino.Geometry;

using ArchiCAD.Metrics;
using ArchiCAD.Model;
using ArchiCAD.Model.Settings;
using System.Collections.Generic;

#endregion

namespace ArchiCAD.Base
{
    /// <summary>
    /// Handles an ArchiCAD object.
    /// </summary>
    [Serializable, JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_Object : AC_Elem_GDL
    {
        #region Properties
        /// <summary>
        /// Nullable, so a null angle passes unchanged into and out of Settings.
        /// </summary>
        [JsonProperty(PropertyName = "Angle")] private double? Angle { get; set; }

        /// <summary>
        /// Holds the converter form of the location, not Rhino coordinates; read it through
        /// Position so the conversion is applied.
        /// </summary>
        [JsonProperty(PropertyName = "Position")] private Point3d Coordinate { get; set; }

        public override AC_Elem_Type Type => AC_Elem_Type.Object;

        public Version Version => new Version(1, 0, 0);

        public Point3d? Position
        {
            get
            {
                // Converts back to Rhino units before the validity test, so the test applies to
                // the value callers actually receive.
                var tmp = Metrics.Converter.ToGH(Coordinate);
                // An invalid point such as Point3d.Unset comes back as null, so callers must check
                // HasValue before using it.
                return tmp.IsValid ? tmp : (Point3d?)null;
            }
        }

        public ArchiCAD.Model.Settings.Object Settings
        {
            get
            {
                // Each read builds a fresh instance, so editing the returned object changes
                // nothing until it is assigned back through the setter.
                return new ArchiCAD.Model.Settings.Object()
                {
                    Angle = Angle,
                    LibPart = LibPart,
                    Layer = Layer,
                    HomeStory = HomeStory,
                    Favorite = Favorite,
                    Id = Id,
                    PositionCategory = PositionCategory,
                    StructuralFunction = StructuralFunction,
                    RenovationStatus = RenovationStatus,
                    PropertySettings = PropertySettings,
                };
            }
            set
            {
                // A null assignment is ignored and leaves every current value in place; it does
                // not clear them.
                if (value == null) return;
                Angle = value.Angle;
                LibPart = value.LibPart;
                Layer = value.Layer;
                HomeStory = value.HomeStory;
                Favorite = value.Favorite;
                Id = value.Id;
                PositionCategory = value.PositionCategory;
                StructuralFunction = value.StructuralFunction;
                RenovationStatus = value.RenovationStatus;
                PropertySettings = value.PropertySettings;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="AC_Object"/> class.
        /// </summary>
        public AC_Object() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AC_Object"/> class. This is a copy constructor.
        /// </summary>
        /// <param name="other"><see cref="AC_Object"/> to be copied.</param>
        public AC_Object(AC_Object other) : base(other)
        {
        }

        /// <summary>
        /// Called by serialization.
        /// </summary>
        /// <param name="info">SerializationInfo object.</param>
        /// <param name="context">StreamingContext object.</param>
        public AC_Object(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <param name="point">Location of the object.</param>
        public AC_Object(Point3d point) : base()
        {
            // Stored in converter form so that Position can convert it back with ToGH.
            this.Coordinate = Metrics.Converter.ToAC(point);
        }
        #endregion

        #region Methods
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Runs after the base data so this level's version is added alongside the keys the
            // base classes write.
            info.AddValue("Object_Version", this.Version);
        }

        /// <summary>
        /// Generates Brep preview.
        /// </summary>
        public override IEnumerable<Brep> GenerateBrepPreview()
        {
            // With detailed preview off, the result is always a one-element list built from the
            // bounding box; otherwise the base class produces the full preview.
            if (!AC_SettingsManager.Instance.DetailedPreview)
            {
                var brep = Brep.CreateFromBox(this.CreateBox());
                return new List<Brep> { brep };
            }
            return base.GenerateBrepPreview();
        }

        /// <summary>
        /// Generates Mesh preview.
        /// </summary>
        public override IEnumerable<MeshPreview> GenerateMeshPreview()
        {
            // Falls back to the base mesh when the preview has no box, so the box mesh is used
            // only when box data exists.
            if (this.Preview.Box == null)
                return base.GenerateMeshPreview();

            var box = CreateBox();
            // Passing one division in each direction gives one quad per side, six faces in all.
            var mesh = Rhino.Geometry.Mesh.CreateFromBox(box, 1, 1, 1);

            return new List<MeshPreview> { new MeshPreview(mesh, new AC_DisplayMaterial(AC_Utility.Material)) };
        }

        private Box CreateBox()
        {
            try
            {
                var pGen = new PreviewGenerator(Preview);
                return pGen.GenerateBox();
            }
            catch (Exception)
            {
                // Any failure in preview generation becomes Box.Unset, so callers get an unset box
                // instead of an exception.
                return Box.Unset;
            }
        }
        #endregion
    }
}
