using System;
using ArchiCAD.Json.Converters;
using Newtonsoft.Json;
using Color = System.Drawing.Color;

namespace ArchiCAD.Model.Attributes
{
    /// <summary>
    /// This class defines zone category properties.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Metadata.CommandObject("ZoneCategory", "zoneCategoryAttribute")]
    [Metadata.TypeInformation("ZoneCategory_Name", "ZoneCategory_Description")]
    [Metadata.Queryable("API.GetZoneCategoryAttributes", typeof(Metadata.AttributeQueryDescriptor))]
    [JsonConverter(typeof(Json.Converters.CommandObjectConverter<ZoneCategory>))]
    public sealed class ZoneCategory:
        GeneralAttribute,
        IComparable<ZoneCategory>
    {
        /// <summary>
        ///   <para>Color of the Zone Category.</para>
        /// </summary>
        [JsonProperty("color", Required = Required.Always)]
        [JsonConverter(typeof(ColorConverter))]
        public Color Color { get; init; }

        /// <summary>
        ///   <para>Number assigned to this category.</para>
        /// </summary>
        [JsonProperty("categoryCode", Required = Required.Always)]
        public string CategoryCode { get; init; }

        /// <summary>
        /// Gets the version number of the object.
        /// </summary>
        public new Version Version => new Version(1, 0, 0);

        /// <summary>
        /// Compares two zone categories alphabetically by their <see cref="CategoryCode"/>s and then <see cref="GeneralAttribute.Name">names</see>.
        /// </summary>
        public int CompareTo(ZoneCategory other)
        {
            // Ordinal order on CategoryCode first, so "10" sorts before "9". A null other throws.
            int cmp = string.CompareOrdinal(CategoryCode, other.CategoryCode);

            if (cmp != 0)
                return cmp;

            // Name breaks ties, so categories with equal codes still get a stable order.
            return string.CompareOrdinal(Name, other.Name);
        }
    }
}
