/*
 * Wraps an ArchiCAD morph element as a set of mesh bodies and contour curves, stored in ArchiCAD
 * units. Each geometry constructor builds a morph from one Rhino mesh or one curve, converting
 * points with Geometry.ConvertToAc. Append then merges several such morphs into one. The Mesh
 * property reverses the process, rebuilding Rhino meshes and curves in Grasshopper units on each
 * read. Settings copies the non-geometric properties in and out as a whole, and GetObjectData adds
 * a version entry after the base class data.
 */
namespace ArchiCAD.Base
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using static AC_Utility;
    using ArchiCAD.Model.Attributes;
    using ArchiCAD.Model.Database;
    using Newtonsoft.Json;
    using Rhino.Geometry;

    /// <summary>
    /// Wrapper for ArchiCAD morphs, made of mesh bodies and curves; parts are collected with Append.
    /// </summary>
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_Morph : AC_Elem
    {
        /// <summary>
        /// A mesh body: points in the application's units and faces as four point indices (a
        /// triangle repeats its third index).
        /// </summary>
        [Serializable]
        [JsonObject(MemberSerialization.OptIn)]
        private sealed class Body
        {
            /// <summary>
            /// Vertices in ArchiCAD units; the entries of Faces index into this list by position.
            /// </summary>
            [JsonProperty(PropertyName = "Points")]
            public List<AC_Point3D> Points { get; set; } = new List<AC_Point3D>();

            /// <summary>
            /// Each entry holds the four indices A to D exactly as copied from a Rhino mesh face.
            /// </summary>
            [JsonProperty(PropertyName = "Faces")]
            public List<int[]> Faces { get; set; } = new List<int[]>();
        }

        /// <summary>
        /// Starts as an empty list rather than null, so Append and the Mesh getter can enumerate it
        /// without checks.
        /// </summary>
        [JsonProperty(PropertyName = "Bodies")]
        private List<Body> Bodies { get; set; } = new List<Body>();

        [JsonProperty(PropertyName = "BuildingMaterialId")]
        [JsonConverter(typeof(ArchiCAD.Json.Converters.Ref<BuildingMaterial>))]
        private Ref<BuildingMaterial> BuildingMaterial { get; set; } = null;

        /// <summary>
        /// Also starts empty; a morph built from a mesh has no curves until another morph is
        /// appended.
        /// </summary>
        [JsonProperty(PropertyName = "Curves")]
        private List<AC_PolylineCurve> Curves { get; set; } = new List<AC_PolylineCurve>();

        public override AC_Elem_Type Type => AC_Elem_Type.Morph;

        private Version Version => new Version(1, 0, 0);

        /// <summary>
        /// The mesh bodies and then the curves of the morph, in Grasshopper units.
        /// </summary>
        public List<GeometryBase> Mesh
        {
            get
            {
                var meshes = new List<GeometryBase>();
                foreach (var body in Bodies)
                {
                    // A new Rhino mesh is built for each body on every read. Vertices are added in
                    // stored order so that the face indices still point at the same points.
                    var mesh = new Mesh();
                    foreach (var point in body.Points)
                        mesh.Vertices.Add(Geometry.ConvertToGh(point));
                    foreach (var face in body.Faces)
                        mesh.Faces.AddFace(face[0], face[1], face[2], face[3]);
                    meshes.Add(mesh);
                }
                // Curves come after all bodies, so two bodies and one curve give the list [mesh,
                // mesh, curve].
                meshes.AddRange(Curves.Select(curve => curve.ContourCurve));
                return meshes;
            }
        }

        /// <summary>
        /// Returns the morph settings.
        /// </summary>
        public Model.Settings.Morph Settings
        {
            get
            {
                // Each read returns a new object, and changes to it take effect only when it is
                // assigned back.
                return new Model.Settings.Morph
                {
                    BuildingMaterial = BuildingMaterial,
                    Layer = Layer,
                    HomeStory = HomeStory,
                    Favorite = Favorite,
                    Id = Id,
                    PositionCategory = PositionCategory,
                    StructuralFunction = StructuralFunction,
                    RenovationStatus = RenovationStatus,
                    PropertySettings = PropertySettings
                };
            }
            set
            {
                // A null value keeps every current setting.
                if (value == null) return;
                BuildingMaterial = value.BuildingMaterial;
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

        public AC_Morph()
        {
        }

        public AC_Morph(AC_Morph other) : base(other)
        {
        }

        public AC_Morph(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <param name="curve">A curve part of the morph.</param>
        public AC_Morph(Curve curve)
        {
            // The morph starts with this one converted polyline and no bodies.
            Curves.Add(Geometry.ConvertToAcPoly(curve));
        }

        /// <param name="mesh">A mesh body of the morph.</param>
        public AC_Morph(Mesh mesh)
        {
            var body = new Body();
            foreach (var vertex in mesh.Vertices)
                body.Points.Add(Geometry.ConvertToAc(new Point3d(vertex)));
            foreach (var face in mesh.Faces)
                body.Faces.Add(new[] { face.A, face.B, face.C, face.D });
            Bodies.Add(body);
        }

        /// <summary>
        /// Adds the bodies and curves of another morph to this one.
        /// </summary>
        public void Append(AC_Morph other)
        {
            // Adds references to the other morph's bodies and curves, not copies, so both morphs
            // share those objects afterwards. Appending several single-part morphs in turn
            // collects them into one element.
            Bodies.AddRange(other.Bodies);
            Curves.AddRange(other.Curves);
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base data first, then the morph version under the key Morph_Version.
            base.GetObjectData(info, context);

            info.AddValue("Morph_Version", Version);
        }
    }
}
