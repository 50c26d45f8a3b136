/*
 * Represents a filled 2D region bounded by a polyline and tied to a viewpoint reference. The
 * geometric constructor accepts a null polyline, or one that is not self-intersecting, is planar
 * and closed, and lies on XY. The Settings property moves fill, pen, line type, material, layer
 * and general element values to and from the model settings type. The preview overrides build
 * planar breps from the preview's curves and merge them into one mesh with one material.
 */
using System;
using System.Linq;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Common;
using ArchiCAD.Model.Geometry;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Collections.Generic;
using ArchiCAD.Model.Database;
using ArchiCAD.Model.Viewpoints;
using Rhino.Geometry;

namespace ArchiCAD.Base
{
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_Hatch : AC_Elem
    {
        public AC_Hatch()
        {
        }

        public AC_Hatch(AC_Hatch other) : base(other)
        {
        }

        public AC_Hatch(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Pen ids are single bytes. Null means no value has been set.
        /// </summary>
        [JsonProperty(PropertyName = "BackgroundPenId")] private byte? BackgroundPenId { get; set; }
        [JsonProperty(PropertyName = "BuildingMaterialId")]
        [JsonConverter(typeof(ArchiCAD.Json.Converters.Ref<BuildingMaterial>))]
            private Ref<BuildingMaterial> BuildingMaterial { get; set; }
        [JsonProperty(PropertyName = "Determination")] private int? Determination { get; set; }
        [JsonProperty(PropertyName = "FillPatternId")]
        [JsonConverter(typeof(ArchiCAD.Json.Converters.Ref<FillPattern>))]
            private Ref<FillPattern> FillPattern { get; set; }
        [JsonProperty(PropertyName = "FillType")] private int? FillType { get; set; }
        [JsonProperty(PropertyName = "ForegroundPenId")] private byte? ForegroundPenId { get; set; }
        /// <summary>
        /// Written under the NavigatorItem name as a reference through the converter. It can be
        /// read publicly but is set only by the geometric constructor.
        /// </summary>
        [JsonProperty(PropertyName = "NavigatorItem")]
        [JsonConverter(typeof(ArchiCAD.Json.Converters.Ref<GeneralViewpoint>))]
            public Ref<GeneralViewpoint> Viewpoint { get; private set; }
        [JsonProperty(PropertyName = "OutlinePenId")] private byte? OutlinePenId { get; set; }
        [JsonProperty(PropertyName = "OutlineTypeId")]
        [JsonConverter(typeof(ArchiCAD.Json.Converters.Ref<LineType>))]
            private Ref<LineType> OutlineType { get; set; }
        /// <summary>
        /// Kept private. Callers read it through Curve, which goes through AC_Utility.Object.Clone.
        /// </summary>
        [JsonProperty(PropertyName = "Polyline")] private AC_PolylineCurve Polyline { get; set; }
        [JsonProperty(PropertyName = "ShowAreaText")] private bool? ShowAreaText { get; set; }
        [JsonProperty(PropertyName = "ShowOutline")] private bool? ShowOutline { get; set; }

        public override AC_Elem_Type Type => AC_Elem_Type.Hatch;

        public new Version Version => new Version(1, 0, 0);

        /// <summary>
        /// Each read calls AC_Utility.Object.Clone and does not return the stored field directly.
        /// </summary>
        public AC_PolylineCurve Curve => AC_Utility.Object.Clone(Polyline);

        public ArchiCAD.Model.Settings.Hatch Settings
        {
            // Each read builds a new settings object, including Layer and Favorite from the base
            // class. Edits to it take effect only when it is assigned back.
            get => new ArchiCAD.Model.Settings.Hatch()
            {
                FillType = FillType,
                Determination = Determination,
                ShowOutline = ShowOutline,
                ShowAreaText = ShowAreaText,
                FillPattern = FillPattern,
                BuildingMaterial = BuildingMaterial,
                OutlineType = OutlineType,
                OutlinePenId = OutlinePenId,
                ForegroundPenId = ForegroundPenId,
                BackgroundPenId = BackgroundPenId,
                Layer = Layer,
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
                FillType = value.FillType;
                Determination = value.Determination;
                ShowOutline = value.ShowOutline;
                ShowAreaText = value.ShowAreaText;
                FillPattern = value.FillPattern;
                BuildingMaterial = value.BuildingMaterial;
                OutlinePenId = value.OutlinePenId;
                OutlineType = value.OutlineType;
                ForegroundPenId = value.ForegroundPenId;
                BackgroundPenId = value.BackgroundPenId;
                Layer = value.Layer;
                Favorite = value.Favorite;
                Id = value.Id;
                PositionCategory = value.PositionCategory;
                StructuralFunction = value.StructuralFunction;
                RenovationStatus = value.RenovationStatus;
                PropertySettings = value.PropertySettings;
            }
        }
        public AC_Hatch(AC_PolylineCurve curve, Ref<GeneralViewpoint> navitem)
        {
            // A null curve skips all checks and gives a hatch without a boundary polyline.
            Polyline = curve; Viewpoint = navitem;
            if (Polyline != null)
            {
                // The checks run in a fixed order, each with its own message: self-intersection
                // first, then planar and closed together, then XY. Example: a closed square on a
                // tilted plane passes the first two checks and fails the third.
                if (Polyline.IsSelfIntersect)
                    throw new Exception(ArchiCAD.Resources.Resources.AC_Hatch_Base_Error_Curve1);
                if (!Polyline.IsPlanar || !Polyline.IsClosed)
                    throw new Exception(ArchiCAD.Resources.Resources.AC_Hatch_Base_Error_Curve2);
                if (!Polyline.IsPlanarOnXY)
                    throw new Exception(ArchiCAD.Resources.Resources.AC_Hatch_Base_Error_Curve3);
            }
        }
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Hatch_Version", Version);
        }

        /// <summary>
        /// Overrides the base mesh-based path. Planar breps are built from the curves the generator
        /// returns. Rhino's CreatePlanarBreps can return null, and any exception also gives null.
        /// </summary>
        public override IEnumerable<Brep> GenerateBrepPreview()
        {
            try
            {
                var g = new PreviewGenerator(Preview);
                return Brep.CreatePlanarBreps(g.GenerateCurves(), AC_Utility.Tolerance);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Brep faces are merged into one mesh with a single material. There is no try block here;
        /// a null from GenerateBrepPreview is treated as no faces.
        /// </summary>
        public override IEnumerable<MeshPreview> GenerateMeshPreview()
        {
            // Starts with an empty mesh. With no faces, the result is still a list holding one
            // preview with an empty mesh, unlike the base version, which can return null.
            var mesh = new Mesh();
            foreach (var t in GenerateBrepPreview() ?? Enumerable.Empty<Brep>())
                mesh.Append(AC_Utility.Geometry.CreateMesh(t));
            // The single entry uses AC_Utility.Material for the whole merged mesh.
            return new List<MeshPreview> { new MeshPreview(mesh, new AC_DisplayMaterial(AC_Utility.Material)) };
        }
    }
}
