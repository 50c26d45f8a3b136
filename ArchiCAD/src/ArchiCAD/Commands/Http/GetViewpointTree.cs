/*
 * Requests the navigator item tree named "ProjectMap" and reduces it to navigator item ids grouped
 * by each item's resolved type. TreeConverter reads the response, using ViewpointTreeDataAccessor
 * to locate roots, nodes and children in the JSON. Result.Get then flattens the tree.
 */
using ArchiCAD.Collection;
using ArchiCAD.Json.Converters;
using ArchiCAD.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ArchiCAD.Commands.Http
{
    public sealed class GetViewpointTree : Command<GetViewpointTree.Parameters, GetViewpointTree.Result, IDictionary<Type, IEnumerable<ObjectId>>>
    {
        protected override string Name => "API.GetNavigatorItemTree";

        protected override Parameters RequestParameters => new Parameters();

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Parameters : ICommandParameters
        {
            /// <summary>
            /// Under OptIn only members marked JsonProperty are written. This get-only value is
            /// always "ProjectMap" and is serialized through CompositeConverter with the argument
            /// "type".
            /// </summary>
            [JsonProperty(PropertyName = "navigatorTreeId")]
            [JsonConverter(typeof(CompositeConverter<string>), "type")]
            public string Type { get; } = "ProjectMap";
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Result : ICommandResult<IDictionary<Type, IEnumerable<ObjectId>>>
        {
            [JsonProperty(PropertyName = "navigatorTree")]
            [JsonConverter(typeof(TreeConverter<ViewpointItem, ViewpointTreeDataAccessor>))]
            private Tree<ViewpointItem> ViewpointTree { get; set; }

            /// <summary>
            /// The dictionary is rebuilt on every read, and each group's id list stays lazy. Items
            /// with a null ItemType are dropped; for example, nodes A1 and A2 of type A plus one
            /// null-typed node give {A: [A1, A2]}.
            /// </summary>
            public IDictionary<Type, IEnumerable<ObjectId>> Get => ViewpointTree
                        .Flatten()
                        .Select(n => n.Data)
                        .Where(vp => vp.ItemType != null)
                        .GroupBy(vp => vp.ItemType)                        
                        .ToDictionary(
                            k => k.Key, 
                            v => v.Select(i => i.Id));

            /// <summary>
            /// Root comes from "rootItem", a node's payload from "navigatorItem", its children from
            /// "children", and the data is the token itself.
            /// </summary>
            public sealed class ViewpointTreeDataAccessor : ITreeConverterDataAccessor
            {
                public Newtonsoft.Json.Linq.JToken AccessChildrenField(Newtonsoft.Json.Linq.JToken token) => token["children"];

                public Newtonsoft.Json.Linq.JToken AccessDataField(Newtonsoft.Json.Linq.JToken token) => token;

                public Newtonsoft.Json.Linq.JToken AccessNodeField(Newtonsoft.Json.Linq.JToken token) => token["navigatorItem"];

                public Newtonsoft.Json.Linq.JToken AccessRootField(Newtonsoft.Json.Linq.JToken token) => token["rootItem"];
            }
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class ViewpointItem
        {
            /// <summary>
            /// Stays null unless the TypeName converter sets it, and a null value excludes the item
            /// from Result.Get.
            /// </summary>
            [JsonProperty(PropertyName = "type")]
            [JsonConverter(typeof(TypeName))]
            public Type ItemType { get; init; } = null;

            [JsonProperty(PropertyName = "navigatorItemId")]
            public ObjectId Id { get; init; }
        }
    }
}
