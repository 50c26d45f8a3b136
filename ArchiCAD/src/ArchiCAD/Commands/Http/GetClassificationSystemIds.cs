/*
 * Asks for the ids of every classification system and returns them as ObjectIds. The request
 * carries no parameters.
 */
using System.Collections.Generic;
using ArchiCAD.Json.Converters;
using ArchiCAD.Model;
using Newtonsoft.Json;

namespace ArchiCAD.Commands.Http
{
    public sealed class
        GetClassificationSystemIds : Command<EmptyParameters,
                                                GetClassificationSystemIds.Result,
                                                IEnumerable<ObjectId>>
    {
        /// <summary>
        /// A fresh EmptyParameters is returned on each access.
        /// </summary>
        protected override EmptyParameters RequestParameters => new EmptyParameters();

        protected override string Name => "API.GetClassificationSystemIds";

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Result : ICommandResult<IEnumerable<ObjectId>>
        {
            /// <summary>
            /// Each id in "classificationSystemIds" is read through the ClassificationSystemId
            /// converter, and Get returns the list unchanged.
            /// </summary>
            [JsonProperty(PropertyName = "classificationSystemIds", ItemConverterType = typeof(ClassificationSystemId))]
            private IEnumerable<ObjectId> ClassificationSystemIds { get; set; }

            public IEnumerable<ObjectId> Get => ClassificationSystemIds;
        }
    }
}
