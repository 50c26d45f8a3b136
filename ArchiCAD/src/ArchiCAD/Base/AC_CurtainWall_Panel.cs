/*
 * Describes one curtain wall panel class as a GDL element with a thickness, a name and a panel
 * type. It can be built from a model settings object, copied from another panel, or created by the
 * serialization constructor, which only restores what the base classes read. Only properties
 * marked for JSON are written, and GetObjectData adds a panel version entry after the entries the
 * base classes write.
 */
using System;
using System.Runtime.Serialization;
using ArchiCAD.Model.Common;
using Newtonsoft.Json;

namespace ArchiCAD.Base
{
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_CurtainWall_Panel : AC_Elem_GDL
    {
        public AC_CurtainWall_Panel()
        {
        }

        /// <summary>
        /// Copies the three panel values. The base constructors copy only the Guid.
        /// </summary>
        public AC_CurtainWall_Panel(AC_CurtainWall_Panel other) : base(other)
        {
            Thickness = other.Thickness;
            Name = other.Name;
            PanelType = other.PanelType;
        }

        public AC_CurtainWall_Panel(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        [JsonProperty(PropertyName = "Thickness")] private double? Thickness { get; set; }
        [JsonProperty(PropertyName = "Name")] private string Name { get; set; }
        [JsonProperty(PropertyName = "PanelType")] private AC_CurtainWall_Panel_Type PanelType { get; set; }

        /// <summary>
        /// Hides the inherited Version with `new`, so GetObjectData here writes this class's own
        /// version under the panel key, next to the versions the base classes write.
        /// </summary>
        public new Version Version => new Version(1, 0, 0);

        public const int AC_None = 0;

        public AC_CurtainWall_Panel(ArchiCAD.Model.Settings.CurtainWall_Panel settings)
        {
            PanelType = settings.PanelType;
            Name = settings.Name;
            // Converted with ConvertToAc, the same conversion the scheme applies to its pattern
            // lengths. Settings values are read back with ConvertToGh.
            Thickness = AC_Utility.Geometry.ConvertToAc(settings.Thickness);
            LibPart = settings.LibPart;
            Favorite = settings.Favorite;
            Id = settings.Id;
            PropertySettings = settings.PropertySettings;
        }

        /// <summary>
        /// A null settings object gives null instead of throwing, so a nullable settings value can
        /// be assigned straight to a panel variable.
        /// </summary>
        public static implicit operator AC_CurtainWall_Panel(ArchiCAD.Model.Settings.CurtainWall_Panel settings)
        {
            return settings != null ? new AC_CurtainWall_Panel(settings) : null;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("CurtainWallPanel_Version", Version);
        }
    }
}
