/*
 * For a set of classification items, asks which property definitions are available to each item.
 * It returns one pair per item: the item's id and its property ids. The constructor stores the
 * item ids as the only parameters. Result reads a list of AvailabilityInfo records, and Get
 * reshapes them into tuples.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.Json.Converters;
using ArchiCAD.Model;
using Newtonsoft.Json;

namespace ArchiCAD.Commands.Http
{
    public sealed class GetAvailableProperties :
        Command<GetAvailableProperties.Parameters,
                GetAvailableProperties.Result,
                IEnumerable<Tuple<ObjectId, IEnumerable<ObjectId>>>>
    {
        protected override Parameters RequestParameters { get; }

        protected override string Name => "API.GetClassificationItemAvailability";

        /// <summary>
        /// The sequence is kept by reference rather than copied.
        /// </summary>
        public GetAvailableProperties(IEnumerable<ObjectId> classificationItemIds)
        {
            RequestParameters = new Parameters
            {
                ClassificationItemIds = classificationItemIds
            };
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Parameters : ICommandParameters
        {
            /// <summary>
            /// Each id is written under "classificationItemIds" through the ClassificationItemId
            /// converter.
            /// </summary>
            [JsonProperty(PropertyName = "classificationItemIds", ItemConverterType = typeof(ClassificationItemId))]
            public IEnumerable<ObjectId> ClassificationItemIds { get; init; }
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Result :
            ICommandResult<IEnumerable<Tuple<ObjectId, IEnumerable<ObjectId>>>>
        {
            /// <summary>
            /// Each list item is read by CompositeConverter&lt;AvailabilityInfo&gt; given
            /// "classificationItemAvailability". This is the same name AvailabilityInfo carries as
            /// its JsonObject title.
            /// </summary>
            [JsonProperty(PropertyName = "classificationItemAvailabilityList", ItemConverterType = typeof(CompositeConverter<AvailabilityInfo>), ItemConverterParameters = new object[] { "classificationItemAvailability" })]
            private IEnumerable<AvailabilityInfo> AvailabilityInfos { get; set; }

            /// <summary>
            /// Tuples follow the order of the reply list. For example, two availability records
            /// give two tuples, each pairing a ClassificationItemId with its PropertyIds.
            /// </summary>
            public IEnumerable<Tuple<ObjectId, IEnumerable<ObjectId>>> Get =>
                AvailabilityInfos.Select(a => new Tuple<ObjectId, IEnumerable<ObjectId>>(a.ClassificationItemId, a.PropertyIds));

            /// <summary>
            /// Private, so callers see its contents only through the tuples from Get. PropertyIds
            /// items go through the PropertyDefinitionId converter.
            /// </summary>
            [JsonObject(Title = "classificationItemAvailability")]
            private sealed class AvailabilityInfo
            {
                [JsonProperty(PropertyName = "classificationItemId")]
                public ObjectId ClassificationItemId { get; init; }

                [JsonProperty(PropertyName = "availableProperties", ItemConverterType = typeof(PropertyDefinitionId))]
                public IEnumerable<ObjectId> PropertyIds { get; init; }
            }
        }
    }
}
