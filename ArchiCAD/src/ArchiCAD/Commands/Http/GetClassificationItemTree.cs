/*
 * Asks for all classification items of one classification system and returns them as a sequence of
 * trees, one per top-level entry in "classificationItems". The constructor fixes the system id.
 * Each list entry is converted by TreeConverter, which uses ClassificationItemTreeDataAccessor to
 * find the children inside the JSON.
 */
using System.Collections.Generic;
using ArchiCAD.Collection;
using ArchiCAD.Json.Converters;
using ArchiCAD.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ArchiCAD.Commands.Http
{
    public sealed class GetClassificationItemTree :
        Command<GetClassificationItemTree.Parameters,
                GetClassificationItemTree.Result,
                IEnumerable<Tree<ClassificationItem>>>
    {
        protected override Parameters RequestParameters { get; }

        protected override string Name { get; } = "API.GetAllClassificationsInSystem";

        /// <summary>
        /// The system id is the only parameter and cannot change after construction.
        /// </summary>
        public GetClassificationItemTree(ObjectId classificationSystemId)
        {
            RequestParameters = new Parameters
            {
                ClassificationSystemId = classificationSystemId
            };
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Parameters : ICommandParameters
        {
            [JsonProperty(PropertyName = "classificationSystemId")]
            public ObjectId ClassificationSystemId { get; init; }
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Result : ICommandResult<IEnumerable<Tree<ClassificationItem>>>
        {
            /// <summary>
            /// ItemConverterType applies the tree converter to each element of the list, so every
            /// top-level item becomes its own Tree&lt;ClassificationItem&gt;.
            /// </summary>
            [JsonProperty(PropertyName = "classificationItems", ItemConverterType = typeof(TreeConverter<ClassificationItem, ClassificationItemTreeDataAccessor>))]
            private IEnumerable<Tree<ClassificationItem>> ClassificationItemTree { get; set; }

            public IEnumerable<Tree<ClassificationItem>> Get => ClassificationItemTree;

            /// <summary>
            /// Unlike the folder accessor, the node, data and root fields are the token itself;
            /// only the children are nested.
            /// </summary>
            public sealed class ClassificationItemTreeDataAccessor : ITreeConverterDataAccessor
            {
                /// <summary>
                /// Children live two levels down, first under "classificationItem" and then under
                /// "children".
                /// </summary>
                public JToken AccessChildrenField(JToken token)
                {
                    return token["classificationItem"]["children"];
                }

                /// <summary>
                /// The whole item token is handed over as the node's data.
                /// </summary>
                public JToken AccessDataField(JToken token)
                {
                    return token;
                }

                public JToken AccessNodeField(JToken token)
                {
                    return token;
                }

                public JToken AccessRootField(JToken token)
                {
                    return token;
                }
            }
        }
    }
}
