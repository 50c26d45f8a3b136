/*
 * Asks for the classifications of one element in the given classification systems and returns the
 * ids of its classification items. The request takes a list of elements, but the constructor sends
 * just one, so Result reads only the first record in "elementClassifications". Each record lists
 * system and item id pairs, and Get keeps only the item ids that are not null.
 */
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.Json.Converters;
using ArchiCAD.Model;
using Newtonsoft.Json;

namespace ArchiCAD.Commands.Http
{
    public sealed class GetClassificationsOfElement :
        Command<GetClassificationsOfElement.Parameters,
        GetClassificationsOfElement.Result,
        IEnumerable<ObjectId>>
    {
        protected override Parameters RequestParameters { get; }

        protected override string Name { get; } = "API.GetClassificationsOfElements";

        /// <summary>
        /// elementId is wrapped in a one-item array; classificationSystemIds is stored as passed.
        /// </summary>
        public GetClassificationsOfElement(ObjectId elementId, IEnumerable<ObjectId> classificationSystemIds)
        {
            RequestParameters = new Parameters
            {
                ElementIds = new[] { elementId },
                ClassificationSystemIds = classificationSystemIds
            };
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Parameters : ICommandParameters
        {
            /// <summary>
            /// Element ids are written under "elements" through the ElementId converter. System ids
            /// are written through the ClassificationSystemId converter.
            /// </summary>
            [JsonProperty(PropertyName = "elements", ItemConverterType = typeof(ElementId))]
            public IEnumerable<ObjectId> ElementIds { get; init; }

            [JsonProperty(PropertyName = "classificationSystemIds", ItemConverterType = typeof(ClassificationSystemId))]
            public IEnumerable<ObjectId> ClassificationSystemIds { get; init; }
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Result : ICommandResult<IEnumerable<ObjectId>>
        {
            [JsonProperty(PropertyName = "elementClassifications")]
            private IEnumerable<ClassificationIdsForElement> ClassificationIdsForElements { get; set; }

            /// <summary>
            /// First() throws InvalidOperationException if the reply list is empty. Example: the
            /// pairs (S1, I1) and (S2, null) give just I1. The query is lazy and runs again on each
            /// access.
            /// </summary>
            public IEnumerable<ObjectId> Get =>
                ClassificationIdsForElements
                .First()
                .ClassificationIds
                .Select(id => id.ClassificationItemId)
                .Where(id => id != null);

            /// <summary>
            /// One system and item pair. ClassificationItemId stays null when the reply gives no
            /// item for that system, and Get drops such pairs.
            /// </summary>
            [JsonObject(MemberSerialization.OptIn)]
            public sealed class ClassificationId
            {
                [JsonProperty(PropertyName = "classificationSystemId")]
                public ObjectId ClassificationSystemId { get; private set; }

                [JsonProperty(PropertyName = "classificationItemId")]
                public ObjectId ClassificationItemId { get; private set; }
            }

            /// <summary>
            /// Items are read through CompositeConverter&lt;ClassificationId&gt; given
            /// "classificationId".
            /// </summary>
            [JsonObject(MemberSerialization.OptIn)]
            public sealed class ClassificationIdsForElement
            {
                [JsonProperty(PropertyName = "classificationIds", ItemConverterType = typeof(CompositeConverter<ClassificationId>), ItemConverterParameters = new object[] { "classificationId" })]
                public IEnumerable<ClassificationId> ClassificationIds { get; private set; }
            }
        }
    }
}
