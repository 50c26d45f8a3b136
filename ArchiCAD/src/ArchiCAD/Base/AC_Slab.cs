/*
 * Wraps an ArchiCAD slab: a closed planar contour on the XY plane plus its thickness, edge angle,
 * reference plane, structure, material and composite references. The contour constructor stores
 * the polyline and then throws if it is self-intersecting, non-planar, open or off XY. Settings
 * exposes the editable properties as a separate object and writes them back. The Curve property
 * and the copy constructor both clone the polyline, so outside code does not share this slab's
 * contour instance. JSON serialization uses only the marked properties, and GetObjectData adds a
 * version entry.
 */
namespace ArchiCAD.Base
{
    using System;
    using System.Runtime.Serialization;
    using static AC_Utility;
    using ArchiCAD.Model.Attributes;
    using ArchiCAD.Model.Database;
    using Model.Settings;
    using Newtonsoft.Json;

    /// <summary>
    /// Класс-обертка для примитивов перекрытий ArchiCad.
    /// </summary>
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_Slab : AC_Elem
    {
        #region Поля для класса

        /// <summary>
        /// Идентификатор материала перекрытия.
        /// </summary>
        [JsonProperty(PropertyName = "BuildingMaterialId")]
        [JsonConverter(typeof(ArchiCAD.Json.Converters.Ref<BuildingMaterial>))]
        private Ref<BuildingMaterial> BuildingMaterial { get; set; } = null;

        /// <summary>
        /// Идентификатор составной конструкции.
        /// </summary>
        [JsonProperty(PropertyName = "CompositeId")]
        [JsonConverter(typeof(ArchiCAD.Json.Converters.Ref<Composite>))]
        private Ref<Composite> Composite { get; set; } = null;

        /// <summary>
        /// Угол наклона грани
        /// </summary>
        [JsonProperty(PropertyName = "EdgeAngle")]
        private double? EdgeAngle { get; set; } = null;

        /// <summary>
        /// Полилиния перекрытия
        /// </summary>
        [JsonProperty(PropertyName = "Polyline")]
        private AC_PolylineCurve Polyline { get; set; } = null;

        /// <summary>
        /// Опорная плоскость профиля.
        /// </summary>
        [JsonProperty(PropertyName = "ReferencePlane")]
        private int? ReferencePlane { get; set; } = null;

        /// <summary>
        /// Тип перекрытия
        /// </summary>
        [JsonProperty(PropertyName = "Structure")]
        private AC_Elem_Structure? StructureType { get; set; } = null;

        /// <summary>
        /// Толщина перекрытия
        /// </summary>
        [JsonProperty(PropertyName = "Thickness")]
        private double? Thickness { get; set; } = null;

        #endregion

        #region Дополнительные свойства
        /// <summary>
        /// Тип элемента.
        /// </summary>
        public override AC_Elem_Type Type => AC_Elem_Type.Slab;

        /// <summary>
        /// Версия элемента.
        /// </summary>
        private Version Version => new Version(1, 0, 0);

        #endregion

        /// <summary>
        /// Возвращает полилинию перекрытия.
        /// </summary>
        public AC_PolylineCurve Curve => AC_Utility.Object.Clone(Polyline);

        /// <summary>
        /// Возвращает настройки перекрытия
        /// </summary>
        public Slab Settings
        {
            // Builds a fresh Slab settings object each call, so editing it has no effect until it
            // is assigned back.
            get
            {
                return new Slab
                {
                    SlabType = StructureType,
                    EdgeAngle = EdgeAngle,
                    Thickness = Geometry.ConvertToGh(Thickness, 1),
                    ReferencePlane = ReferencePlane,
                    Composite = Composite,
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
                // Null assignments are ignored, keeping all current values.
                if (value == null) return;
                EdgeAngle = value.EdgeAngle;
                // Paired with ConvertToGh in the getter, so thickness round-trips through the two
                // conversions.
                Thickness = Geometry.ConvertToAc(value.Thickness, 1);
                ReferencePlane = value.ReferencePlane;
                Composite = value.Composite;
                BuildingMaterial = value.BuildingMaterial;
                // The settings name SlabType maps onto the StructureType field, which is
                // serialized as "Structure".
                StructureType = value.SlabType;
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

        #region Конструкторы

        /// <summary>
        /// Публичный конструктор класса - обертывает примитив перекрытия ArchiCad.
        /// </summary>
        public AC_Slab()
        {
        }

        /// <summary>
        /// Конструктор копирования
        /// </summary>
        /// <param name="other">аналог</param>
        public AC_Slab(AC_Slab other) : base(other)
        {
            // The polyline is cloned, as in the Curve getter, so later changes to one slab's
            // contour do not reach the other. The remaining fields are assigned directly.
            Polyline = AC_Utility.Object.Clone(other.Polyline);
            Thickness = other.Thickness;
            EdgeAngle = other.EdgeAngle;
            ReferencePlane = other.ReferencePlane;
            StructureType = other.StructureType;
            BuildingMaterial = other.BuildingMaterial;
            Composite = other.Composite;
        }

        /// <summary>
        /// Конструктор для десериализации
        /// </summary>
        public AC_Slab(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Публичный конструктор класса - обертывает примитив перекрытия ArchiCad, делая предварительные проверки.
        /// </summary>
        /// <param name="curve">Полилиния (контур) перекрытия.</param>
        public AC_Slab(AC_PolylineCurve curve)
        {
            // The contour is stored before validation. A failed check throws, so no invalid slab
            // is returned. A null curve fails at the first check with a NullReferenceException.
            Polyline = curve;

            // The checks run in order: self-intersection first, then planarity and closure
            // together, then lying on XY. Each throws its own resource message, so the first
            // failing rule decides the error shown.
            if (Polyline.IsSelfIntersect)
                throw new Exception(Resources.Resources.AC_Slab_Base_Error_Curve1);
            if (!Polyline.IsPlanar || !Polyline.IsClosed)
                throw new Exception(Resources.Resources.AC_Slab_Base_Error_Curve2);
            if (!Polyline.IsPlanarOnXY)
                throw new Exception(Resources.Resources.AC_Slab_Base_Error_Curve3);
        }
        #endregion

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // The version is stored under a slab-specific key so it does not collide with the base
            // class entries.
            info.AddValue("Slab_Version", Version);
        }
    }
}
