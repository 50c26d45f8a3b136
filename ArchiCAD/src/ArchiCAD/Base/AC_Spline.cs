namespace ArchiCAD.Base
{
    using System;
    using System.Runtime.Serialization;
    using static AC_Utility;
    using ArchiCAD.Metrics;
    using ArchiCAD.Model.Attributes;
    using ArchiCAD.Model.Database;
    using Model.Settings;
    using Model.Viewpoints;
    using Newtonsoft.Json;
    using Rhino.Geometry;

    /// <summary>
    /// Класс-обертка для примитивов сплайнов ArchiCad.
    /// </summary>
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_Spline : AC_Elem
    {

        #region Поля для класса

        /// <summary>
        /// Задает, будет ли сплайн замкнут.
        /// </summary>
        [JsonProperty(PropertyName = "IsClosed")]
        private bool? IsClosed { get; set; } = null;

        /// <summary>
        /// Задает, будет ли гладкость кривой иметь форму Безье (иначе - B-spline).
        /// </summary>
        [JsonProperty(PropertyName = "IsBezier")]
        private bool? IsBezier { get; set; } = null;

        /// <summary>
        /// Индекс линейной категории.
        /// </summary>
        [JsonProperty(PropertyName = "LineCategory")]
        private int? LineCategory { get; set; } = null;

        /// <summary>
        /// Идентификатор типа линии.
        /// </summary>
        [JsonProperty(PropertyName = "LineTypeId")]
        [JsonConverter(typeof(ArchiCAD.Json.Converters.Ref<LineType>))]
        private Ref<LineType> LineType { get; set; } = null;

        /// <summary>
        /// Задает точку отсчета, для которой указывается положение сплайна.
        /// </summary>
        [JsonProperty(PropertyName = "NavigatorItem")]
        [JsonConverter(typeof(ArchiCAD.Json.Converters.Ref<GeneralViewpoint>))]
        public Ref<GeneralViewpoint> Viewpoint { get; private set; } = null;

        /// <summary>
        /// Номер пера. 
        /// </summary>
        [JsonProperty(PropertyName = "PenId")]
        private byte? PenId { get; set; } = null;

        /// <summary>
        /// Полилиния сплайна.
        /// </summary>
        [JsonProperty(PropertyName = "Spline")]
        private AC_SplineCurve SplineCurve { get; set; } = null;

        #endregion

        #region Дополнительные свойства

        /// <summary>
        /// Тип элемента.
        /// </summary>
        public override AC_Elem_Type Type => AC_Elem_Type.Spline;

        /// <summary>
        /// Версия класса.
        /// </summary>
        public Version Version => new Version(1, 0, 0);

        /// <summary>
        /// Возвращает настройки сплайна.
        /// </summary>
        public Spline Settings
        {
            // No unit conversion is needed here. Pen, line type and category values are copied
            // directly, and no length is involved.
            get
            {
                return new Spline
                {
                    PenId = PenId,
                    IsClosed = IsClosed,
                    IsBezier = IsBezier,
                    LineType = LineType,
                    LineCategory = LineCategory,
                    Layer = Layer,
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
                // Null settings are ignored and do not clear the current values.
                if (value == null) return;
                PenId = value.PenId;
                IsClosed = value.IsClosed;
                IsBezier = value.IsBezier;
                LineType = value.LineType;
                LineCategory = value.LineCategory;
                Layer = value.Layer;
                Favorite = value.Favorite;
                Id = value.Id;
                PositionCategory = value.PositionCategory;
                StructuralFunction = value.StructuralFunction;
                RenovationStatus = value.RenovationStatus;
                PropertySettings = value.PropertySettings;
            }
        }

        /// <summary>
        /// Возвращает сплайн.
        /// </summary>
        public Curve Spline => Geometry.ConvertToGh(SplineCurve);

        #endregion

        #region Конструкторы

        /// <summary>
        /// Публичный конструктор класса - обертывает примитив сплайна ArchiCad.
        /// </summary>
        public AC_Spline()
        { }

        /// <summary>
        /// Конструктор копирования
        /// </summary>
        /// <param name="other">аналог</param>
        public AC_Spline(AC_Spline other) : base(other)
        {
            IsClosed = other.IsClosed;
            IsBezier = other.IsBezier;
            LineCategory = other.LineCategory;
            LineType = other.LineType;
            Viewpoint = other.Viewpoint;
            PenId = other.PenId;
            SplineCurve = other.SplineCurve;
        }

        /// <summary>
        /// Конструктор для десериализации
        /// </summary>
        public AC_Spline(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Публичный конструктор класса - обертывает примитив сплайна ArchiCad, делая предварительные проверки.
        /// </summary>
        /// <param name="curve">Кривая сплайна</param>
        /// <param name="navItem">Контекст вида элемента</param>
        public AC_Spline(Curve curve, Ref<GeneralViewpoint> navItem)
        {
            // The curve is converted first because the XY check below reads the converted spline.
            // The viewpoint is stored without validation.
            SplineCurve = Geometry.ConvertToAc(curve);
            Viewpoint = navItem;

            // Splines are drawn in a 2D view context, so the converted curve must lie flat
            // parallel to XY. Otherwise construction fails with an exception.
            if (!SplineCurve.IsPlanarOnXY)
                throw new Exception(Resources.Resources.AC_Spline_Base_Curve_Error1);
        }

        #endregion

        /// <summary>
        /// This stores the spline version under a key of its own, next to the base element data.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("Spline_Version", Version);
        }

        /// <summary>
        /// Генерирует кривую предпросмотра для сплайна, исходя из его свойств.
        /// </summary>
        public Curve GenerateCurvePreview()
        {
            // The preview is built only from the Preview data. Any failure in generation gives
            // null, so callers must handle a missing preview.
            try
            {
                var previewGenerator = new PreviewGenerator(Preview);
                return previewGenerator.GenerateSpline();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
