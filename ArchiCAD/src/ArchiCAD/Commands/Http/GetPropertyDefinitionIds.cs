/*
 * Asks for the ids of the user-defined property definitions and returns them as ObjectIds, read
 * through the PropertyDefinitionId converter from "propertyIds".
 */
using System.Collections.Generic;
using ArchiCAD.Json.Converters;
using ArchiCAD.Model;
using Newtonsoft.Json;

namespace ArchiCAD.Commands.Http
{
    public sealed class GetPropertyDefinitionIds :
        Command<GetPropertyDefinitionIds.Parameters, GetPropertyDefinitionIds.Result, IEnumerable<ObjectId>>
    {
        protected override string Name => "API.GetAllPropertyIds";

        /// <summary>
        /// A new Parameters is created on each access. It holds no instance data, only the constant
        /// below.
        /// </summary>
        protected override Parameters RequestParameters => new Parameters();

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Parameters : ICommandParameters
        {
            /// <summary>
            /// Because this is a const, the property type is always "UserDefined" and callers
            /// cannot pick another.
            /// </summary>
            [JsonProperty(PropertyName = "propertyType")]
            public const string PropertyType = "UserDefined";
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Result : ICommandResult<IEnumerable<ObjectId>>
        {
            [JsonProperty(PropertyName = "propertyIds", ItemConverterType = typeof(PropertyDefinitionId))]
            private IEnumerable<ObjectId> PropertyDefinitionIds { get; set; }

            public IEnumerable<ObjectId> Get => PropertyDefinitionIds;
        }
    }
}
