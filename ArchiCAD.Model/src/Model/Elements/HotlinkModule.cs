/*
 * Describes a hotlink module as a JSON and binary serializable command object: its id, name and
 * location, the stories it carries, and how its story range and floor offset apply. Every property
 * has a public setter, so an instance can be changed in place after it is deserialized.
 */
using System;
using System.Collections.Generic;
using ArchiCAD.Json;
using ArchiCAD.Json.Converters;
using ArchiCAD.Metadata;
using ArchiCAD.Model.Database;
using Newtonsoft.Json;

#nullable enable
namespace ArchiCAD.Model.Elements
{
    [System.Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    [JsonConverter(typeof(CommandObjectConverter<HotlinkModule>))]
    [ArchiCAD.Metadata.Serializable("HotlinkModule")]
    [CommandObject("HotlinkModule", "hotlinkModule")]
    public class HotlinkModule
    {
        [JsonProperty(PropertyName = "Id", Required = Required.Always)]
        public ObjectId? Id { get; set; } = default!;

        [JsonProperty(PropertyName = "Name", Required = Required.Always)]
        public string? Name { get; set; }

        [JsonProperty(PropertyName = "Location", Required = Required.Always)]
        public string? Location { get; set; }

        /// <summary>
        /// One story of the module. Required.Always on every field means each one must be present
        /// and non-null in the JSON.
        /// </summary>
        [System.Serializable]
        [JsonObject(MemberSerialization.OptIn)]
        public class StoryInfo
        {
            [JsonProperty(PropertyName = "Name", Required = Required.Always)]
            public string? Name { get; init; }

            [JsonProperty(PropertyName = "FloorNumber", Required = Required.Always)]
            public int FloorNumber { get; set; } = 0;

            [JsonProperty(PropertyName = "Elevation", Required = Required.Always)]
            public double Elevation { get; init; } = 0d;
        }

        [JsonProperty(PropertyName = "Stories", Required = Required.Always)]
        public IReadOnlyList<StoryInfo> Stories { get; set; } = new List<StoryInfo>();

        [JsonProperty(PropertyName = "StoryRange", Required = Required.Always)]
        public HotlinkStoryRange StoryRange { get; set; }

        /// <summary>
        /// Declared nullable but marked Required.Always, so a JSON null here fails deserialization;
        /// after a successful read the value is never null.
        /// </summary>
        [JsonProperty(PropertyName = "FloorRefInd", Required = Required.Always)]
        public int? ReferenceFloorIndex { get; set; }

        /// <summary>
        /// Defaults to 0 for instances built in code, while deserialization still requires the key
        /// to be present.
        /// </summary>
        [JsonProperty(PropertyName = "FloorDiff", Required = Required.Always)]
        public int FloorDifference { get; set; } = 0;

        public System.Version Version => new (1, 0, 0);
    }
}
