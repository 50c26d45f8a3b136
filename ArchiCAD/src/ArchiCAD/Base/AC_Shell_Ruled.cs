/*
 * Wraps an ArchiCAD ruled shell defined by two planar boundary contours. The curve constructor
 * validates both curves. It then stores each one as a polyline expressed in the local coordinates
 * of its own plane, with that plane kept alongside. FirstCurve and SecondCurve undo this by
 * mapping each polyline back out of its plane and then through BasePlane. Settings copies the
 * shell's editable element properties to and from a separate settings object. The JSON-marked
 * fields carry the contours, and GetObjectData adds a version entry to binary serialization.
 */
namespace ArchiCAD.Base
{
    using System;
    using System.Runtime.Serialization;
    using static AC_Utility;
    using Newtonsoft.Json;
    using Rhino.Geometry;
    using Plane = Rhino.Geometry.Plane;

    /// <summary>
    /// Класс-обертка для оболочек ArchiCad, построенных по ограничивающим кривым.
    /// </summary>
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_Shell_Ruled : AC_Shell
    {
        #region Поля для класса

        /// <summary>
        /// Плоскость, на которой построен контур первой ограничивающей кривой
        /// </summary>
        [JsonProperty(PropertyName = "BeginPlane")]
        private readonly AC_Plane BegPlane;

        /// <summary>
        /// Полилиния, соответствующая контуру контуру первой ограничивающей кривой
        /// </summary>
        [JsonProperty(PropertyName = "BeginPolyline")]
        private readonly AC_PolylineCurve BegPolyline;

        /// <summary>
        /// Плоскость, на которой построен контур второй ограничивающей кривой
        /// </summary>
        [JsonProperty(PropertyName = "EndPlane")]
        private readonly AC_Plane EndPlane;

        /// <summary>
        /// Полилиния, соответствующая контуру контуру второй ограничивающей кривой
        /// </summary>
        [JsonProperty(PropertyName = "EndPolyline")]
        private readonly AC_PolylineCurve EndPolyline;

        /// <summary>
        /// Способ, которым разрешаются конфликты между разными профилями в одной плоскости. Доступные варианты:  Непрерывные - для создания сглаженных линейчатых поверхностей (по умолчанию).
        /// </summary>
        [JsonProperty(PropertyName = "IsSmoothMethod")]
        private bool? IsSmoothMethod;

        #endregion

        #region Дополнительные свойства

        /// <summary>
        /// Тип оболочки
        /// </summary>
        public override AC_Shell_Type ShellType => AC_Shell_Type.Ruled;

        /// <summary>
        /// Версия элемента
        /// </summary>
        private Version Version => new Version(1, 0, 0);

        #endregion

        #region Cвойства Rhino

        /// <summary>
        /// Первая кривая.
        /// </summary>
        public Curve FirstCurve
        {
            // Rebuilds the first contour in model space from the stored local polyline. It does
            // this in two steps: first out of BegPlane, then out of BasePlane.
            get
            {
                // An object made with the parameterless or deserialization constructor may have no
                // contour data, so any failure here yields null instead of an exception.
                try
                {
                    var bCrv = BegPolyline.ContourCurve;
                    var plane1 = Geometry.ConvertToGh(BegPlane);
                    var plane2 = Geometry.ConvertToGh(BasePlane);

                    // ChangeBasis(plane1, WorldXY) reverses the constructor's ChangeBasis(WorldXY,
                    // bPlane), putting the flat polyline back onto the plane it was taken from.
                    bCrv.Transform(Transform.ChangeBasis(plane1, Plane.WorldXY));
                    // BasePlane is applied last. When it is WorldXY, as the curve constructor sets
                    // it, this step leaves the curve unchanged.
                    bCrv.Transform(Transform.ChangeBasis(plane2, Plane.WorldXY));

                    return bCrv;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Вторая кривая.
        /// </summary>
        public Curve SecondCurve
        {
            // Same two-step mapping as FirstCurve, using EndPlane and EndPolyline for the second
            // contour; it also returns null on any failure.
            get
            {
                try
                {
                    var tCrv = EndPolyline.ContourCurve;
                    var plane = Geometry.ConvertToGh(EndPlane);
                    var plane2 = Geometry.ConvertToGh(BasePlane);

                    tCrv.Transform(Transform.ChangeBasis(plane, Plane.WorldXY));
                    tCrv.Transform(Transform.ChangeBasis(plane2, Plane.WorldXY));
                    return tCrv;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Возвращает настройки линейчатой оболочки
        /// </summary>
        public ArchiCAD.Model.Settings.Shell_Ruled Settings
        {
            // Builds a new settings object on every call. Edits to the returned object change this
            // shell only if it is assigned back through the setter.
            get
            {
                return new ArchiCAD.Model.Settings.Shell_Ruled
                {
                    Flipped = IsFlipped,
                    Thickness = (Geometry.ConvertToGh(Thickness, 1)),
                    IsSmoothMethod = IsSmoothMethod,
                    Composite = Composite,
                    BuildingMaterial = BuildingMaterial,
                    Layer = Layer,
                    HomeStory = HomeStory,
                    Favorite = Favorite,
                    ModelType = ModelType,
                    Id = Id,
                    PositionCategory = PositionCategory,
                    StructuralFunction = StructuralFunction,
                    RenovationStatus = RenovationStatus,
                    PropertySettings = PropertySettings
                };
            }
            set
            {
                // A null assignment is ignored and keeps every current value.
                if (value == null) return;
                IsFlipped = value.Flipped;
                // The getter uses ConvertToGh and the setter ConvertToAc with the same argument,
                // so thickness round-trips through the two conversions.
                Thickness = (Geometry.ConvertToAc(value.Thickness, 1));
                Composite = value.Composite;
                BuildingMaterial = value.BuildingMaterial;
                IsSmoothMethod = value.IsSmoothMethod;
                Layer = value.Layer;
                HomeStory = value.HomeStory;
                Favorite = value.Favorite;
                ModelType = value.ModelType;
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
        /// Публичный конструктор класса - обертывает примитив типа Linear ArchiCad (линейчатая оболочка).
        /// </summary>
        public AC_Shell_Ruled()
        {
        }

        /// <summary>
        /// Конструктор копирования
        /// </summary>
        /// <param name="other">аналог</param>
        public AC_Shell_Ruled(AC_Shell_Ruled other) : base(other)
        {
            // Only the contour-specific fields are assigned here; the base copy constructor
            // handles the inherited element state.
            BegPlane = other.BegPlane;
            BegPolyline = other.BegPolyline;
            EndPlane = other.EndPlane;
            EndPolyline = other.EndPolyline;
            IsSmoothMethod = other.IsSmoothMethod;
        }

        /// <summary>
        /// Конструктор для десериализации
        /// </summary>
        public AC_Shell_Ruled(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Публичный конструктор класса - обертывает примитив типа Linear ArchiCAD (линейчатая оболочка) после определения контуров.
        /// </summary>
        /// <param name="firstCurve">первая кривая</param>
        /// <param name="secondCurve">вторая кривая</param>
        public AC_Shell_Ruled(Curve firstCurve, Curve secondCurve)
        {
            // Duplicates are transformed below, so the caller's curves are left unchanged.
            var bCrv = firstCurve.DuplicateCurve();
            var tCrv = secondCurve.DuplicateCurve();

            // Both contours must be planar within Tolerance, since each is stored relative to a
            // single plane.
            if (!firstCurve.IsPlanar(Tolerance))
                throw new Exception(Resources.Resources.AC_Shell_Ruled_Base_Error1);
            if (!secondCurve.IsPlanar(Tolerance))
                throw new Exception(Resources.Resources.AC_Shell_Ruled_Base_Error2);
            // Rejects two contours lying in one plane, because a ruled surface needs boundaries in
            // distinct planes.
            if (IsInSamePlane(firstCurve, secondCurve))
                throw new Exception(Resources.Resources.AC_Shell_Ruled_Base_Error3);

            bCrv.TryGetPlane(out var bPlane, Tolerance);
            // Re-expresses the copy from world coordinates into its own plane's coordinates, so
            // the stored polyline is flat and the plane carries its position and orientation.
            bCrv.Transform(Transform.ChangeBasis(Plane.WorldXY, bPlane));
            tCrv.TryGetPlane(out var tPlane, Tolerance);
            tCrv.Transform(Transform.ChangeBasis(Plane.WorldXY, tPlane));

            // BasePlane is set to WorldXY, so the getters' second transform adds nothing for
            // shells built here.
            BasePlane = Geometry.ConvertToAc(Plane.WorldXY);
            BegPolyline = Geometry.ConvertToAcPoly(bCrv);
            EndPolyline = Geometry.ConvertToAcPoly(tCrv);
            BegPlane = Geometry.ConvertToAc(bPlane);
            EndPlane = Geometry.ConvertToAc(tPlane);
        }

        #endregion


        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // The version is stored under its own key so the base class entries are not
            // overwritten.
            info.AddValue("RuledShell_Version", Version);
        }

        /// <summary>
        /// Возвращает, находятся ли кривые в одной плоскости.
        /// </summary>
        /// <param name="firstCurve">Первый контур.</param>
        /// <param name="secondCurve">Второй контур.</param>
        private bool IsInSamePlane(Curve firstCurve, Curve secondCurve)
        {
            // Takes the first curve's best-fit plane and asks whether the second curve lies in it.
            firstCurve.TryGetPlane(out var plane, Tolerance);
            return secondCurve.IsInPlane(plane, AngleTolerance);
        }
    }
}
