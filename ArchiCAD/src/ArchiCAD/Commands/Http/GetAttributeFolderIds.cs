/*
 * Asks for the folder structure of one attribute type and returns the ids of all its folders as
 * one flat list. The constructor checks the type and stores its command type name as the only
 * parameter, so an instance always asks about the same type. Result reads "attributeFolder"
 * through TreeConverter, which uses AttributeFolderTreeDataAccessor to find each part of the JSON,
 * and Get flattens the resulting tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.Collection;
using ArchiCAD.Json.Converters;
using ArchiCAD.Metadata;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ArchiCAD.Commands.Http
{
    public sealed class GetAttributeFolderIds : Command<GetAttributeFolderIds.Parameters, GetAttributeFolderIds.Result, IEnumerable<ObjectId>>
    {
        protected override Parameters RequestParameters { get; }

        protected override string Name => "API.GetAttributeFolderStructure";

        /// <summary>
        /// attributeType must be non-null and must implement IAttribute. Otherwise the constructor
        /// throws ArgumentNullException or ArgumentException before any parameters are built.
        /// </summary>
        public GetAttributeFolderIds(Type attributeType)
        {
            if (attributeType == null)
            {
                throw new ArgumentNullException();
            }
            if (!typeof(IAttribute).IsAssignableFrom(attributeType))
            {
                throw new ArgumentException();
            }
            // The type name comes from the CommandObjectAttribute on attributeType. When that
            // attribute is absent, the null-conditional leaves AttributeType null.
            RequestParameters = new Parameters
            {
                AttributeType = AttributeAccessor.Get<CommandObjectAttribute>(attributeType)?.TypeName,
            };
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Parameters : ICommandParameters
        {
            [JsonProperty(PropertyName = "attributeType")]
            public string AttributeType { get; init; }
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Result : ICommandResult<IEnumerable<ObjectId>>
        {
            [JsonProperty(PropertyName = "attributeFolder")]
            [JsonConverter(typeof(TreeConverter<ObjectId, AttributeFolderTreeDataAccessor>))]
            private Tree<ObjectId> AttributeFolderTree { get; set; }

            /// <summary>
            /// Each access flattens the tree again and projects every node to its Data, so nested
            /// subfolders appear in the same sequence as top-level ones.
            /// </summary>
            public IEnumerable<ObjectId> Get => AttributeFolderTree.Flatten().Select(node => node.Data);

            /// <summary>
            /// Tells the tree converter where each part of a folder token lives: children under
            /// "subfolders", data under "attributeFolderId", the node under "attributeFolder", and
            /// the root is the token passed in.
            /// </summary>
            public sealed class AttributeFolderTreeDataAccessor : ITreeConverterDataAccessor
            {
                public JToken AccessChildrenField(JToken token)
                {
                    return token["subfolders"];
                }

                public JToken AccessDataField(JToken token)
                {
                    return token["attributeFolderId"];
                }

                public JToken AccessNodeField(JToken token)
                {
                    return token["attributeFolder"];
                }

                public JToken AccessRootField(JToken token)
                {
                    return token;
                }
            }
        }
    }
}
