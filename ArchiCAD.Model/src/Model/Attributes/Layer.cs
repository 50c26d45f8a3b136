using System;
using ArchiCAD.Json.Converters;
using Newtonsoft.Json;

namespace ArchiCAD.Model.Attributes
{
    /// <summary>
    /// This class defines layer properties.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Metadata.CommandObject("Layer", "layerAttribute")]
    [Metadata.TypeInformation("Layer_Name", "Layer_Description")]
    [Metadata.Queryable("API.GetLayerAttributes", typeof(Metadata.AttributeQueryDescriptor))]
    [JsonConverter(typeof(Json.Converters.CommandObjectConverter<Layer>))]
    public class Layer:
        GeneralAttribute
    {
        /// <summary>
        ///   <para>True, if the layer is a wireframe layer.</para>
        /// </summary>
        [JsonProperty("isWireframe", Required = Required.Always)]
        public bool IsWireframe { get; init; }

        /// <summary>
        ///   <para>True, if the elements on the layer are hidden.</para>
        /// </summary>
        [JsonProperty("isHidden", Required = Required.Always)]
        public bool IsHidden { get; init; }

        /// <summary>
        ///   <para>True, if the layer is locked, that is all of its elements are locked.</para>
        /// </summary>
        [JsonProperty("isLocked", Required = Required.Always)]
        public bool IsLocked { get; init; }

        /// <summary>
        /// Gets the version number of the object.
        /// </summary>
        public new Version Version => new Version(1, 0, 0);
    }
}
