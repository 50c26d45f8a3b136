/*
 * Asks for the ids of every attribute of the type given by TAttribute and returns them as
 * ObjectIds read from the "attributeIds" reply key.
 */
using System.Collections.Generic;
using ArchiCAD.Json.Converters;
using ArchiCAD.Metadata;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using Newtonsoft.Json;

namespace ArchiCAD.Commands.Http
{
    public sealed class GetAttributeIds<TAttribute> : Command<GetAttributeIds<TAttribute>.Parameters,
                                                              GetAttributeIds<TAttribute>.Result,
                                                              IEnumerable<ObjectId>> where TAttribute : IAttribute
    {
        /// <summary>
        /// Built anew on each access from the CommandObjectAttribute on TAttribute, so the type
        /// name always follows the generic argument. The constraint keeps TAttribute an IAttribute.
        /// </summary>
        protected override Parameters RequestParameters => new Parameters
        {
            TypeName = AttributeAccessor.Get<CommandObjectAttribute>(typeof(TAttribute)).TypeName
        };

        protected override string Name => "API.GetAttributesByType";

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Parameters : ICommandParameters
        {
            [JsonProperty(PropertyName = "attributeType")]
            public string TypeName { get; init; }
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Result : ICommandResult<IEnumerable<ObjectId>>
        {
            /// <summary>
            /// Each item is read through the AttributeId converter. With OptIn serialization only
            /// marked members like this one are filled, and Newtonsoft can set it despite the
            /// private setter.
            /// </summary>
            [JsonProperty(PropertyName = "attributeIds", ItemConverterType = typeof(AttributeId))]
            private IEnumerable<ObjectId> AttributeIds { get; set; }

            public IEnumerable<ObjectId> Get => AttributeIds;
        }
    }
}
