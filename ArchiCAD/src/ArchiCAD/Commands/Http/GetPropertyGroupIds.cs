/*
 * Asks for the ids of the user-defined property groups and returns them as ObjectIds. The request
 * and reply have the same shape as GetPropertyDefinitionIds, with group keys instead.
 */
using System.Collections.Generic;
using ArchiCAD.Json.Converters;
using ArchiCAD.Model;
using Newtonsoft.Json;

namespace ArchiCAD.Commands.Http
{
    public sealed class GetPropertyGroupIds :
        Command<GetPropertyGroupIds.Parameters, GetPropertyGroupIds.Result, IEnumerable<ObjectId>>
    {
        protected override string Name => "API.GetAllPropertyGroupIds";

        /// <summary>
        /// A new Parameters is created on each access. Its only content is the constant
        /// "UserDefined" property type.
        /// </summary>
        protected override Parameters RequestParameters => new Parameters();

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Parameters : ICommandParameters
        {
            [JsonProperty(PropertyName = "propertyType")]
            public const string PropertyType = "UserDefined";
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Result : ICommandResult<IEnumerable<ObjectId>>
        {
            /// <summary>
            /// Each id is read through the PropertyGroupId converter, and Get returns the list
            /// without filtering.
            /// </summary>
            [JsonProperty(PropertyName = "propertyGroupIds", ItemConverterType = typeof(PropertyGroupId))]
            private IEnumerable<ObjectId> PropertyGroupIds { get; set; }

            public IEnumerable<ObjectId> Get => PropertyGroupIds;
        }
    }
}
