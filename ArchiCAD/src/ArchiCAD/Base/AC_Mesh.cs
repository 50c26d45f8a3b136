/*
 * Wraps an ArchiCAD mesh element for Grasshopper. Its geometry is a list of points and an optional
 * boundary polyline, both held in ArchiCAD units. The constructor converts them from Rhino types,
 * and Points and Curve convert them back on every read. The remaining values sit in private
 * JSON-serialized properties and move in and out as a whole through Settings, which converts
 * Height between the two unit systems. Binary serialization goes through the base class, and this
 * class adds only its version entry.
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
    /// Wrapper for ArchiCAD meshes, given by points, a boundary curve, or both.
    /// </summary>
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_Mesh : AC_Elem
    {
        /// <summary>
        /// Nullable, so an unset value stays distinct from zero.
        /// </summary>
        [JsonProperty(PropertyName = "BodyStructure")]
        private int? BodyStructure { get; set; } = null;

        [JsonProperty(PropertyName = "BuildingMaterialId")]
        [JsonConverter(typeof(ArchiCAD.Json.Converters.Ref<BuildingMaterial>))]
        private Ref<BuildingMaterial> BuildingMaterial { get; set; } = null;

        [JsonProperty(PropertyName = "Height")]
        private double? Height { get; set; } = null;

        /// <summary>
        /// Stored in the application's units; Points converts them back.
        /// </summary>
        [JsonProperty(PropertyName = "Points")]
        private List<AC_Point3D> MeshPoints { get; set; } = null;

        /// <summary>
        /// Boundary as an ArchiCAD polyline; it stays null when the mesh was built without a curve.
        /// </summary>
        [JsonProperty(PropertyName = "Polyline")]
        private AC_PolylineCurve Polyline { get; set; } = null;

        public override AC_Elem_Type Type => AC_Elem_Type.Mesh;

        /// <summary>
        /// Computed on each access, so GetObjectData always writes 1.0.0.
        /// </summary>
        private Version Version => new Version(1, 0, 0);

        /// <summary>
        /// Builds a new list on every read by passing each stored point through
        /// Geometry.ConvertToGh; a null MeshPoints yields null, not an empty list.
        /// </summary>
        public List<Point3d> Points => MeshPoints?.Select(point => Geometry.ConvertToGh(point)).ToList();

        /// <summary>
        /// Null when no boundary was given.
        /// </summary>
        public Curve Curve => Polyline?.ContourCurve;

        /// <summary>
        /// Returns the mesh settings; Height is converted between the two applications' units.
        /// </summary>
        public Model.Settings.Mesh Settings
        {
            get
            {
                // A fresh settings object is built on each read, so editing it changes nothing
                // here until it is assigned back through the setter.
                return new Model.Settings.Mesh
                {
                    BodyStructure = BodyStructure,
                    BuildingMaterial = BuildingMaterial,
                    Height = Geometry.ConvertToGh(Height),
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
                // A null value leaves every field as it was.
                if (value == null) return;
                BodyStructure = value.BodyStructure;
                BuildingMaterial = value.BuildingMaterial;
                // Height is kept in ArchiCAD units, so the incoming value is converted here and
                // converted back by the getter.
                Height = Geometry.ConvertToAc(value.Height);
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

        public AC_Mesh()
        {
        }

        public AC_Mesh(AC_Mesh other) : base(other)
        {
        }

        /// <summary>
        /// Used by binary deserialization and pairs with GetObjectData.
        /// </summary>
        public AC_Mesh(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <param name="points">Points of the mesh surface, or null.</param>
        /// <param name="curve">Boundary of the mesh, or null.</param>
        public AC_Mesh(List<Point3d> points, Curve curve)
        {
            // Either argument may be null: a null list leaves MeshPoints null and a null curve
            // leaves Polyline null. A mesh can therefore be given by points, by a boundary, or by
            // both.
            MeshPoints = points?.Select(point => Geometry.ConvertToAc(point)).ToList();
            Polyline = curve != null ? Geometry.ConvertToAcPoly(curve) : null;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base data is written first, then the mesh version under the key Mesh_Version.
            base.GetObjectData(info, context);

            info.AddValue("Mesh_Version", Version);
        }
    }
}
