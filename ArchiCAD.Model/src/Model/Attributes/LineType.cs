using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using ArchiCAD.Json.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ArchiCAD.Model.Attributes
{
    /// <summary>
    /// This class defines line type properties.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Metadata.CommandObject("Line", "lineAttribute")]
    [Metadata.TypeInformation("LineType_Name", "LineType_Description")]
    [Metadata.Queryable("API.GetLineAttributes", typeof(Metadata.AttributeQueryDescriptor))]
    [JsonConverter(typeof(Json.Converters.CommandObjectConverter<LineType>))]
    public sealed partial class LineType: GeneralAttribute
        
    {
        /// <summary>
        /// An item of a line type: a <see cref="DashItem"/> or a <see cref="LineItem"/>.
        /// </summary>
        public interface ILineItem {}

        /// <summary>
        /// This class defines a specific dash item.
        /// </summary>
        [JsonObject(MemberSerialization.OptIn)]
        public sealed class DashItem: ILineItem
        {
            /// <summary>
            ///   <para>The distance between the end of a specific dash and the start of the next, in mm, if the <see cref="LineCategory"/> is <i>Periodic</i>.</para>
            /// </summary>
            [JsonProperty("gap", Required = Required.Always)]
            public float Gap { get; init; }

            /// <summary>
            ///   <para>The length of a specific dash, in mm, if the <see cref="LineCategory"/> is <i>Periodic</i>.</para>
            /// </summary>
            [JsonProperty("dash", Required = Required.Always)]
            public float Line { get; init; }
        }

        /// <summary>
        /// This class defines a specific line item.
        /// </summary>
        [JsonObject(MemberSerialization.OptIn)]
        public sealed class LineItem: ILineItem
        {
            /// <summary>
            ///   <para>The distance of the element's origin in case of <see cref="LineItemType"/> <i>Arc</i>.</para>
            /// </summary>
            [JsonProperty("centerOffset", Required = Required.Always)]
            public float CenterOffset { get; init; }
                
            /// <summary>
            ///   <para>The end angle of a specific line piece in case of <see cref="LineItemType"/> <i>Arc</i>, in degrees.</para>
            /// </summary>
            [JsonProperty("endAngle", Required = Required.Always)]
            public float EndAngle { get; init; }
                
            /// <summary>
            ///   <para>The position of the start point of the line, in case of <see cref="LineItemType"/> <i>Line</i>, used for beginning point of the arc, in case of <see cref="LineItemType"/> <i>Arc</i>.</para>
            /// </summary>
            [JsonProperty("begPosition", Required = Required.Always)]
            [JsonConverter(typeof(Vector2Converter))]
            public Vector2 StartPos { get; init; }
                
            /// <summary>
            ///   <para>The length of a specific theoretical full period, in case of <see cref="LineCategory"/> <i>Periodic</i>, in mm.</para>
            /// </summary>
            [JsonProperty("length", Required = Required.Always)]
            public float Length { get; init; }
                
            /// <summary>
            ///   <para>The radius of a specific line piece in case of <see cref="LineItemType"/> <i>Arc</i>, in mm.</para>
            /// </summary>
            [JsonProperty("radius", Required = Required.Always)]
            public float Radius { get; init; }
                
            /// <summary>
            ///   <para>The starting angle of a specific line piece in case of <see cref="LineItemType"/> <i>Arc</i>, in degrees.</para>
            /// </summary>
            [JsonProperty("begAngle", Required = Required.Always)]
            public float StartAngle { get; init; }
                
            /// <summary>
            ///   <para>The position of the end point of the line, in case of <see cref="LineItemType"/> <i>Line</i>.</para>
            /// </summary>
            [JsonProperty("endPosition", Required = Required.Always)]
            [JsonConverter(typeof(Vector2Converter))]
            public Vector2 EndPos { get; init; }
                
            /// <summary>
            ///   <para>Type of line item. It's <i>Line</i> or <i>Arc</i>.</para>
            /// </summary>
            [JsonProperty("lineItemType", Required = Required.Always)]
            public LineItemType LineItemType { get; init; }
        }

        /// <summary>
        ///   <para>The height of a specific dash part of the line, if the <paramref name="LineCategory"/> is <i>Periodic</i>, in mm.</para>
        /// </summary>
        [JsonProperty("height", Required = Required.Always)]
        public float Height { get; init; }

        /// <summary>
        ///   <para>The characteristic of the whole line, it can be <i>Empty</i>, <i>Solid</i>, it's a period of gaps and dashes or a collection of lines and arcs.</para>
        /// </summary>
        [JsonProperty("lineType", Required = Required.Always)]
        public LineCategory LineCategory { get; init; }
                
        /// <summary>
        ///   <para>The length of a specific theoretical full period, in case of <paramref name="LineCategory"/> <i>Periodic</i>, in mm.</para>
        /// </summary>
        [JsonProperty("period", Required = Required.Always)]
        public float Period { get; init; }

        /// <summary>
        ///   <para>This is a collection of <see cref="ILineItem"/>s of the line shows, that the <i>Solid</i>, <i>Empty</i>, <i>Periodic</i> line types are described by the program, but if it is a <i>Composite</i> line type, a specific collection is provided here.</para>
        /// </summary>
        [JsonProperty("lineItems", Required = Required.Default, ItemConverterType = typeof(LineItemsConverter))]
        private IReadOnlyList<ILineItem> LineItemList { get; set; } = new List<ILineItem>();

        /// <summary>
        ///   <para>Ratio of the distance in the <see cref="Positioning.TransformationPaper.Model">Model</see> and the similar distance on the printed output (e.g. plotter or PDF).</para>
        ///   <para>When you draw a line in ArchiCAD plan window, you can only see the shape of the line based on the set display scale. The preset shows the dimensions of the lines in the Options window when defining a new line type.</para>
        /// </summary>
        [JsonProperty("displayScale", Required = Required.Always)]
        public float Scale { get; init; }

        /// <summary>
        /// This property can be used to get only the dash items from the <see cref="LineItemList"/>.
        /// </summary>
        public IEnumerable<DashItem> DashItems => LineItemList.OfType<DashItem>();

        /// <summary>
        /// This property can be used to get only the line items from the <see cref="LineItemList"/>.
        /// </summary>
        public IEnumerable<LineItem> LineItems => LineItemList.OfType<LineItem>();

        /// <summary>
        /// Gets the version number of the object.
        /// </summary>
        public new Version Version => new Version(1, 0, 0);
    }
}
