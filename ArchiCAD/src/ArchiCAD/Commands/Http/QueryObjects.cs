/*
 * Fetches objects of type T by id. The command name comes from the QueryableAttribute on T, and
 * converters for T's parameters and result are registered per instance. The fetched objects come
 * back as the Objects sequence.
 */
using ArchiCAD.Json.Converters;
using ArchiCAD.Metadata;
using ArchiCAD.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;


namespace ArchiCAD.Commands.Http
{
    public sealed class QueryObjects<T> : Command<QueryObjects<T>.Parameters, QueryObjects<T>.Result, IEnumerable<T>>
    {
        protected override string Name { get; }
        protected override Parameters RequestParameters { get; }

        /// <summary>
        /// Query object
        /// </summary>
        public QueryObjects(IEnumerable<ObjectId> ids)
        {
            // The attribute check runs before the ids check, so a T without QueryableAttribute
            // throws ArgumentException even when ids is null.
            var attribute = AttributeAccessor.Get<QueryableAttribute>(typeof(T));
            string commandName = attribute?.CommandName ?? throw new ArgumentException($"{typeof(T).Name} is not quaryable");

            Name = commandName;

            // Null ids throw ArgumentNullException. Otherwise the sequence is stored as given, not
            // enumerated or copied here.
            RequestParameters = new Parameters()
            {
                ObjectIds = ids ?? throw new ArgumentNullException(),
            };

            // Both converters are added to the inherited AdditionalConverters each time an
            // instance is constructed.
            AdditionalConverters.Add(new QueryableParameters<T>());
            AdditionalConverters.Add(new QueryableResult<T>());
        }


        [JsonObject]
        public sealed class Parameters : ICommandParameters
        {
            public IEnumerable<ObjectId> ObjectIds { get; init; }
        }

        [JsonObject]
        public sealed class Result : ICommandResult<IEnumerable<T>>
        {
            public IEnumerable<T> Objects { get; init; }

            public IEnumerable<T> Get => Objects;
        }
    }
}
