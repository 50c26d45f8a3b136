/*
 * Command that asks for the active pen tables and returns only the model view pen table id. It
 * sends empty parameters. The reply's modelViewPenTableId field is read through the AttributeId
 * converter, and Get exposes it.
 */
using System.Net.Http;
using Newtonsoft.Json;
using ArchiCAD.Json.Converters;
using ArchiCAD.Model;

namespace ArchiCAD.Commands.Http
{
    public sealed class GetActivePenTableId : Command<EmptyParameters, GetActivePenTableId.Result, ObjectId>
    {
        protected override string Name => "API.GetActivePenTables";
        protected override EmptyParameters RequestParameters => new EmptyParameters();

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Result : ICommandResult<ObjectId>
        {
            [JsonProperty(PropertyName = "modelViewPenTableId")]
            [JsonConverter(typeof(AttributeId))]
            private ObjectId ModelViewPenTableId { get; set; }

            public ObjectId Get => ModelViewPenTableId;
        }
    }
}
