/*
 * Json.NET converters for object queries on type T. The QueryableAttribute on T supplies a
 * descriptor that names the parameters field, the result field and the converter type for the
 * parameter items. QueryableParameters only writes: it wraps the ObjectIds array in a one-property
 * object. QueryableResult only reads: it turns the result field's children into a list of T.
 */
using System;
using System.Linq;

using ArchiCAD.Commands.Http;

using ArchiCAD.Metadata;

using Newtonsoft.Json;

using Newtonsoft.Json.Linq;


namespace ArchiCAD.Json.Converters
{
	internal abstract class QueryableConverter<T> : JsonConverter
	{
		internal IQueryDescriptor GetQueryDescriptor()
		{
			QueryableAttribute attribute = AttributeAccessor.Get<QueryableAttribute>( typeof( T ) );
			// Every conversion needs T to carry QueryableAttribute; without it, the conversion
			// fails with ArgumentException.
			if( attribute == null ) {
				throw new ArgumentException( "Type isn't quaryable!" );
			}
			return attribute.GetQueryDescriptor();
		}

		internal JsonSerializer CreateSerializer()
		{
			IQueryDescriptor qDesc = GetQueryDescriptor();
			// Each call builds a new default serializer whose only converter is a new instance of
			// the descriptor's parameters converter type.
			return JsonSerializer.CreateDefault( new JsonSerializerSettings {
				Converters = new JsonConverter[] {
					Activator.CreateInstance(qDesc.ParametersConverter) as JsonConverter
				}
			} );
		}
	}

	internal class QueryableParameters<T> : QueryableConverter<T>
	{
		public override bool CanConvert( Type objectType ) => objectType.IsAssignableFrom( typeof( QueryObjects<T>.Parameters ) );

		public override object ReadJson( JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer ) => throw new NotImplementedException();

		public override void WriteJson( JsonWriter writer, object value, JsonSerializer serializer )
		{
			IQueryDescriptor qDesc = GetQueryDescriptor();
			JArray array = JArray.FromObject( ( value as QueryObjects<T>.Parameters ).ObjectIds, CreateSerializer() );
			JObject jObj = new JObject( new JProperty( qDesc.ParametersFieldName, array ) );
			jObj.WriteTo( writer );
		}

	}

	internal class QueryableResult<T> : QueryableConverter<T>
	{

		public override bool CanConvert( Type objectType ) => objectType.IsAssignableFrom( typeof( QueryObjects<T>.Result ) );

		public override object ReadJson( JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer )
		{
			IQueryDescriptor qDesc = GetQueryDescriptor();
			try {
				JObject result = JObject.Load( reader );
				return new QueryObjects<T>.Result {
					Objects = (from part in result[ qDesc.ResultFieldName ].Children() select part.ToObject<T>()).ToList()
				};
			} catch( Exception ) {
			}
			// Reached when any step fails, such as a missing result field or an item that can't
			// convert to T. The exception is swallowed, so the result is null rather than a
			// partial list.
			return null;


		}

		public override void WriteJson( JsonWriter writer, object value, JsonSerializer serializer ) => throw new NotImplementedException( );
	}
}
