/*
 * Read-only Json.NET converter that builds a Tree<TData>. An accessor type finds the root, each
 * node's data, its children and each child's node token. ReadItem builds the nodes depth-first,
 * using the caller's serializer for the data. Writing throws NotImplementedException.
 */
using System;

using ArchiCAD.Collection;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace ArchiCAD.Json.Converters
{
	public class TreeConverter<TData, TDataAccessor> : JsonConverter
		where TDataAccessor : ITreeConverterDataAccessor
	{

		private ITreeConverterDataAccessor TreeDataAccessor { get; } = (ITreeConverterDataAccessor)Activator.CreateInstance<TDataAccessor>();
		public override bool CanConvert( Type objectType ) => true;

		public override void WriteJson( JsonWriter writer, object value, JsonSerializer serializer ) => throw new NotImplementedException();

		public override object ReadJson( JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer )
		{
			try {
				JObject result = JObject.Load( reader );
				return new Tree<TData>( ReadItem( TreeDataAccessor.AccessRootField( result ), serializer ) );
			} catch( Exception ) {
			}
			// Any parse or accessor failure is swallowed and yields null.
			return null;
		}

		private TreeNode<TData> ReadItem( JToken jToken, JsonSerializer serializer )
		{
			TreeNode<TData> item = new TreeNode<TData>( TreeDataAccessor.AccessDataField( jToken ).ToObject<TData>( serializer ) );
			JToken children = TreeDataAccessor.AccessChildrenField(jToken);
			// A null children token leaves the node as a leaf.
			if (children != null) {

				foreach( JToken child in children.Children() ) {
					item.Add( ReadItem( TreeDataAccessor.AccessNodeField( child ), serializer ) );
				}
			}

			return item;
		}
	}
}
