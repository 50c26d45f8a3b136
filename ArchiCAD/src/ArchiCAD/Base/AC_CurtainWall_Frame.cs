/*
 * Describes a curtain wall frame class: its gap, inside and outside sizes, intersection priority
 * and name, stored as opt-in JSON fields. The special index constants mark built-in frame kinds,
 * and AC_CurtainWall.Validate uses them to check and pad frame assignments. A CurtainWall_Frame
 * settings object converts to this type through a constructor that runs lengths through
 * ConvertToAc, or implicitly, with null mapping to null.
 */
namespace ArchiCAD.Base
{
    using Model;
    using Model.Settings;
    using System;
    using System.Runtime.Serialization;

    using Newtonsoft.Json;

    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_CurtainWall_Frame : AC_Elem_GDL
    {
        #region _HandGenerated

        /// <summary>
        /// AC_Corner is the lowest frame index that Validate accepts. AC_Boundary is what the
        /// wall's geometry constructors put in BoundaryFrame. AC_None fills the Frames entries that
        /// Validate adds as padding.
        /// </summary>
        public const int AC_Corner = -3;

        public const int AC_Boundary = -2;

        public const int AC_Division = -1;

        public const int AC_None = 0;

        [JsonProperty(PropertyName = "GapDepth")]
        private double? GapDepth { get; set; }

        [JsonProperty(PropertyName = "GapWidth")]
        private double? GapWidth { get; set; }

        [JsonProperty(PropertyName = "InsideLength")]
        private double? InsideLength { get; set; }

        [JsonProperty(PropertyName = "InsideWidth")]
        private double? InsideWidth { get; set; }

        [JsonProperty(PropertyName = "IntPriority")]
        private int? IntersectionPriority { get; set; }

        [JsonProperty(PropertyName = "Name")]
        private string Name { get; set; }

        [JsonProperty(PropertyName = "OutsideLength")]
        private double? OutsideLength { get; set; }

        [JsonProperty(PropertyName = "OutsideWidth")]
        private double? OutsideWidth { get; set; }

        public Version Version => new Version(1, 0, 0);

        #endregion _HandGenerated

        public AC_CurtainWall_Frame() { }

        public AC_CurtainWall_Frame(AC_CurtainWall_Frame other)
            : base(other) { }

        public AC_CurtainWall_Frame(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        /// <summary>
        /// The settings argument is dereferenced directly, so it must not be null. The implicit
        /// operator below handles the null case.
        /// </summary>
        public AC_CurtainWall_Frame(CurtainWall_Frame settings)
        {
            GapDepth = AC_Utility.Geometry.ConvertToAc(settings.GapDepth);
            GapWidth = AC_Utility.Geometry.ConvertToAc(settings.GapWidth);
            InsideLength = AC_Utility.Geometry.ConvertToAc(settings.InsideLength);
            InsideWidth = AC_Utility.Geometry.ConvertToAc(settings.InsideWidth);
            IntersectionPriority = settings.IntersectionPriority;
            Name = settings.Name;
            OutsideLength = AC_Utility.Geometry.ConvertToAc(settings.OutsideLength);
            OutsideWidth = AC_Utility.Geometry.ConvertToAc(settings.OutsideWidth);
            // LibPart, Favorite, Id and PropertySettings are copied unchanged. Only the length
            // values pass through ConvertToAc.
            LibPart = settings.LibPart;
            Favorite = settings.Favorite;
            Id = settings.Id;
            PropertySettings = settings.PropertySettings;
        }

        public static implicit operator AC_CurtainWall_Frame(CurtainWall_Frame settings)
        {
            if (settings != null)
                return new AC_CurtainWall_Frame(settings);

            return null;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // Written under a key separate from the wall's "CurtainWall_Version", so both can sit
            // in one SerializationInfo.
            info.AddValue("CurtainWallFrame_Version", Version);
        }
    }
}
