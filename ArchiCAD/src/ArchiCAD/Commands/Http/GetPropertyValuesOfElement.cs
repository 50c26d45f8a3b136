/*
 * Asks for the values of chosen property definitions on one element and returns them. The
 * constructor puts the element in a one-item list beside the property ids. The reply has one
 * record per requested element, so Result reads only the first record, and Get returns its values.
 */
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.Json.Converters;
using ArchiCAD.Model;
using Newtonsoft.Json;

namespace ArchiCAD.Commands.Http
{
    public sealed class GetPropertyValuesOfElement :
        Command<GetPropertyValuesOfElement.Parameters, GetPropertyValuesOfElement.Result, IEnumerable<PropertyValue>>
    {
        protected override Parameters RequestParameters { get; }

        protected override string Name => "API.GetPropertyValuesOfElements";

        /// <summary>
        /// propertyIds is stored as passed and sent under "properties" through the
        /// PropertyDefinitionId converter.
        /// </summary>
        public GetPropertyValuesOfElement(ObjectId elementId, IEnumerable<ObjectId> propertyIds)
        {
            RequestParameters = new Parameters
            {
                ElementIds = new[] { elementId },
                PropertyDefinitionIds = propertyIds
            };
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Parameters : ICommandParameters
        {
            [JsonProperty(PropertyName = "elements", ItemConverterType = typeof(ElementId))]
            public IEnumerable<ObjectId> ElementIds { get; init; }

            [JsonProperty(PropertyName = "properties", ItemConverterType = typeof(PropertyDefinitionId))]
            public IEnumerable<ObjectId> PropertyDefinitionIds { get; init; }
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Result : ICommandResult<IEnumerable<PropertyValue>>
        {
            [JsonProperty(PropertyName = "propertyValuesForElements")]
            private IEnumerable<PropertyValuesForElement> PropertyValuesForElements { get; set; }

            /// <summary>
            /// First() throws InvalidOperationException if "propertyValuesForElements" is empty.
            /// Since only one element is sent, the first record belongs to that element.
            /// </summary>
            public IEnumerable<PropertyValue> Get => PropertyValuesForElements.First().PropertyValues;

            public sealed class PropertyValuesForElement
            {
                /// <summary>
                /// Each value goes through CompositeConverter&lt;PropertyValue&gt; given
                /// "propertyValue". This nested class has no OptIn attribute, so Newtonsoft's
                /// default opt-out rules apply to it.
                /// </summary>
                [JsonProperty(PropertyName = "propertyValues", ItemConverterType = typeof(CompositeConverter<PropertyValue>), ItemConverterParameters = new object[] { "propertyValue" })]
                public IEnumerable<PropertyValue> PropertyValues { get; private set; }
            }
        }
    }
}
