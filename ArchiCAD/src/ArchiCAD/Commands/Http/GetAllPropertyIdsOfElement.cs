/*
 * Command that fetches the user-defined property ids attached to a single element. The constructor
 * wraps the one element id in a one-item array, because the request sends a list under "elements".
 * Each item in that list is written through the ElementId converter. The reply holds a list of
 * entries, and Get returns the property definition ids from the first entry.
 */
using ArchiCAD.Json.Converters;
using ArchiCAD.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace ArchiCAD.Commands.Http
{
    public sealed class GetAllPropertyIdsOfElement : Command<GetAllPropertyIdsOfElement.Parameters, GetAllPropertyIdsOfElement.Result, IEnumerable<ObjectId>>
    {
        protected override Parameters RequestParameters { get; }
        protected override string Name => "API.GetAllPropertyIdsOfElements";

        public GetAllPropertyIdsOfElement(ObjectId elementId)
        {
            RequestParameters = new Parameters
            {
                ElementIds = new ObjectId[] { elementId }
            };
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Parameters : ICommandParameters
        {
            [JsonProperty(PropertyName = "propertyType")]
            public const string PropertyType = "UserDefined";

            [JsonProperty(PropertyName = "elements", ItemConverterType = typeof(ElementId))]
            public IEnumerable<ObjectId> ElementIds { get; init; }
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Result : ICommandResult<IEnumerable<ObjectId>>
        {
            /// <summary>
            /// Each reply item is read through CompositeConverter, given the parameter
            /// "propertyIdsOfElement", before it is bound to PropertyIdsOfElement.
            /// </summary>
            [JsonProperty(PropertyName = "propertyIdsOfElements", ItemConverterType = typeof(CompositeConverter<PropertyIdsOfElement>), ItemConverterParameters = new object[] { "propertyIdsOfElement" })]
            private IEnumerable<PropertyIdsOfElement> PropertyIdsOfElements { get; set; }

            /// <summary>
            /// First() relies on the constructor sending exactly one element, so the first entry
            /// belongs to that element. An empty list makes First() throw
            /// InvalidOperationException.
            /// </summary>
            public IEnumerable<ObjectId> Get => PropertyIdsOfElements.First().PropertyDefinitionIds;

            [JsonObject(MemberSerialization.OptIn)]
            public sealed class PropertyIdsOfElement
            {
                [JsonProperty(PropertyName = "elementId")]
                public ObjectId ElementId { get; private set; }

                /// <summary>
                /// Property ids are read with the PropertyDefinitionId converter, while ElementId
                /// above names no converter of its own.
                /// </summary>
                [JsonProperty(PropertyName = "propertyIds", ItemConverterType = typeof(PropertyDefinitionId))]
                public IEnumerable<ObjectId> PropertyDefinitionIds { get; private set; }
            }
        }
    }
}
