/*
 * Asks for the pens of one pen table attribute and returns them. The constructor sends the table
 * id as a one-item attribute id list. Result reads the table records from "attributes", and Get
 * returns the pens of the first record.
 */
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.Json.Converters;
using ArchiCAD.Model;
using Newtonsoft.Json;

namespace ArchiCAD.Commands.Http
{
    public sealed class GetPens : Command<GetPens.Parameters, GetPens.Result, IEnumerable<Pen>>
    {
        protected override Parameters RequestParameters { get; }

        protected override string Name => "API.GetPenTableAttributes";

        public GetPens(ObjectId penTableId)
        {
            RequestParameters = new Parameters { PenTableIds = new[] { penTableId } };
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Parameters : ICommandParameters
        {
            /// <summary>
            /// Sent under "attributeIds" through the AttributeId converter, even though the
            /// property is named PenTableIds.
            /// </summary>
            [JsonProperty(PropertyName = "attributeIds", ItemConverterType = typeof(AttributeId))]
            public IEnumerable<ObjectId> PenTableIds { get; init; }
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Result : ICommandResult<IEnumerable<Pen>>
        {
            /// <summary>
            /// Each table record is read by CompositeConverter&lt;PenTable&gt; given
            /// "penTableAttribute".
            /// </summary>
            [JsonProperty(PropertyName = "attributes", ItemConverterType = typeof(CompositeConverter<PenTable>), ItemConverterParameters = new object[] { "penTableAttribute" })]
            public IEnumerable<PenTable> PenTables { get; private set; }

            /// <summary>
            /// Only the first table is used, which matches the single id sent. First() throws if
            /// the list is empty.
            /// </summary>
            public IEnumerable<Pen> Get => PenTables.First().Pens;

            [JsonObject(MemberSerialization.OptIn)]
            public sealed class PenTable
            {
                [JsonProperty(PropertyName = "pens")]
                public IEnumerable<Pen> Pens { get; private set; }
            }
        }
    }
}
