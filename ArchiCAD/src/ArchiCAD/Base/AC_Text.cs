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
    /// Класс-обертка для примитивов текстов ArchiCad.
    /// </summary>
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_Text : AC_Elem
    {
        #region Поля для класса

        /// <summary>
        /// Текстовое выражение с форматированием строк.
        /// </summary>
        [JsonProperty(PropertyName = "Text")]
        public string Text { get; private set; } = null;

        /// <summary>
        /// Координаты центра текстового блока в формате "{x;y;z}".
        /// </summary>
        [JsonProperty(PropertyName = "InsertionPoint")]
        [JsonConverter(typeof(ArchiCAD.Json.Converters.Point3dConverter))]
        private Point3d Coordinate { get; set; }

        /// <summary>
        /// Имя шрифта, применяемого к выделенному тексту.
        /// </summary>
        [JsonProperty(PropertyName = "Font")]
        private AC_Font FontName { get; set; } = null;

        /// <summary>
        /// Размер шрифта, применяемого к выделенному тексту.
        /// </summary>
        [JsonProperty(PropertyName = "FontSize")]
        private double? FontSize { get; set; } = null;

        /// <summary>
        /// Идентификатор пера шрифта, применяемого к выделенному тексту.
        /// </summary>
        [JsonProperty(PropertyName = "FontPenId")]
        private byte? FontPenId { get; set; } = null;

        /// <summary>
        /// Стиль шрифта, применяемого к выделенному тексту.
        /// </summary>
        [JsonProperty(PropertyName = "FontStyle")]
        private short? FontStyle { get; set; } = null;

        /// <summary>
        /// Исполнение текстового блока.
        /// </summary>
        [JsonProperty(PropertyName = "Alignment")]
        private short? Alignment { get; set; } = null;

        /// <summary>
        /// Значение межстрочного интервала, установленное в окне Line Spacing (Межстрочный интервал) меню Options (Параметры).
        /// </summary>
        [JsonProperty(PropertyName = "Leading")]
        private double? Leading { get; set; } = null;

        /// <summary>
        /// Множество ширины (условная плотность текста), установленное в списке Character Width (Ширина символов) окна Text Settings (Установки текста).
        /// </summary>
        [JsonProperty(PropertyName = "WidthScale")]
        private double? WidthScale { get; set; } = null;

        /// <summary>
        /// Множество интервала (условная разреженность текста), установленное в списке Character Spacing (Межсимвольный интервал) окна Text Settings (Установки текста).
        /// </summary>
        [JsonProperty(PropertyName = "SpacingScale")]
        private double? SpacingScale { get; set; } = null;

        /// <summary>
        /// Угол текста в плоскости z.
        /// </summary>
        [JsonProperty(PropertyName = "TextBlockAngle")]
        private double? TextBlockAngle { get; set; } = null;

        /// <summary>
        /// Никогда не позволять переворачивать текст по вертикали.
        /// </summary>
        [JsonProperty(PropertyName = "AlwaysReadable")]
        private bool? AlwaysReadable { get; set; } = null;

        /// <summary>
        /// Данный для контекста вида элемента
        /// </summary>
        [JsonProperty(PropertyName = "NavigatorItem")]
        [JsonConverter(typeof(ArchiCAD.Json.Converters.Ref<GeneralViewpoint>))]
        public Ref<GeneralViewpoint> Viewpoint { get; private set; } = null;
        #endregion

        #region Дополнительные свойства

        /// <summary>
        /// Тип элемента
        /// </summary>
        public override AC_Elem_Type Type => AC_Elem_Type.Text;

        /// <summary>
        /// Версия текста
        /// </summary>
        public Version Version => new Version(1, 0, 0);

        /// <summary>
        /// Контрольная точка текста
        /// </summary>
        public Point3d? InsertionPoint
        {
            get
            {
                // The point is stored in the BIM application's form and converted back here. An
                // invalid result, such as an unset or default coordinate that does not convert,
                // gives null rather than a bad point.
                var coord = Converter.ToGH(Coordinate);
                if (!coord.IsValid) return null;
                return coord;
            }
        }

        /// <summary>
        /// Возвращает настройки текста.
        /// </summary>
        public Text Settings
        {
            // Only FontSize is a length and so gets a unit conversion. Leading, width scale and
            // spacing scale are ratios and are copied unchanged.
            get
            {
                return new Text
                {
                    FontName = FontName,
                    FontSize = Geometry.ConvertToGh(FontSize, 1),
                    FontPenId = FontPenId,
                    FontStyle = FontStyle,
                    Alignment = Alignment,
                    Leading = Leading,
                    WidthScale = WidthScale,
                    SpacingScale = SpacingScale,
                    TextBlockAngle = TextBlockAngle,
                    AlwaysReadable = AlwaysReadable,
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
                // Null settings leave every field as it was.
                if (value == null) return;
                FontName = value.FontName;
                // This is the reverse of the getter's conversion, so the font size is stored in
                // the BIM application's units.
                FontSize = Geometry.ConvertToAc(value.FontSize, 1);
                FontPenId = value.FontPenId;
                FontStyle = value.FontStyle;
                Alignment = value.Alignment;
                Leading = value.Leading;
                WidthScale = value.WidthScale;
                SpacingScale = value.SpacingScale;
                TextBlockAngle = value.TextBlockAngle;
                AlwaysReadable = value.AlwaysReadable;
                Layer = value.Layer;
                Favorite = value.Favorite;
                Id = value.Id;
                PositionCategory = value.PositionCategory;
                StructuralFunction = value.StructuralFunction;
                RenovationStatus = value.RenovationStatus;
                PropertySettings = value.PropertySettings;
            }
        }

        #endregion

        #region Конструкторы

        /// <summary>
        /// Публичный конструктор класса - обертывает примитив текста ArchiCad.
        /// </summary>
        public AC_Text()
        { }

        /// <summary>
        /// Конструктор копирования
        /// </summary>
        /// <param name="other">аналог</param>
        public AC_Text(AC_Text other) : base(other)
        {
        }

        /// <summary>
        /// Конструктор для десериализации
        /// </summary>
        public AC_Text(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Публичный конструктор класса - обертывает примитив текста ArchiCad.
        /// </summary>
        /// <param name="textValue">Строка текста</param>
        /// <param name="insertionPoint">точка начала строки текста</param>
        /// <param name="navigationItem">Данный для контекст вида элемента</param>
        public AC_Text(string textValue, Point3d insertionPoint, Ref<GeneralViewpoint> navigationItem)
        {
            // Text and viewpoint are stored without checks. A null or empty string is accepted
            // here.
            Text = textValue;
            Viewpoint = navigationItem;

            // The point is converted to the BIM application's form on the way in. InsertionPoint
            // reverses this conversion when the point is read.
            Coordinate = Converter.ToAC(insertionPoint);
        }
        #endregion

        /// <summary>
        /// This writes the text version under its own key so that it does not collide with the base
        /// element keys.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("Text_Version", Version);
        }

        /// <summary>
        /// Генерирует кривую предпросмотра для текста, исходя из его свойств.
        /// </summary>
        public TextEntity GenerateTextPreview()
        {
            // As with the spline, preview generation failures are swallowed and give null.
            try
            {
                var previewGenerator = new PreviewGenerator(Preview);
                return previewGenerator.GenerateText();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
