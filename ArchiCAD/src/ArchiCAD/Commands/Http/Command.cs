/*
 * Base class for commands sent as JSON through a communication handler. A subclass supplies the
 * command Name, its RequestParameters and any extra converters. Execute serializes an object with
 * command and parameters fields, passes it to the handler, and deserializes the reply into a
 * Response with succeeded, result and error fields. A successful reply yields the value exposed by
 * the result's Get, and any other reply throws an exception built from the error code and message.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ArchiCAD.Commands.Http
{
    public abstract class Command<TParameters, TResult, TValue> : ICommand<TValue>
        where TParameters : ICommandParameters
        where TResult : ICommandResult<TValue>
    {
        protected abstract TParameters RequestParameters { get; }
        protected abstract string Name { get; }
        /// <summary>
        /// Subclasses add their converters to this list. It is read only when Execute builds a
        /// Serializer, so any additions must be made before Execute is called.
        /// </summary>
        protected List<JsonConverter> AdditionalConverters { get; } = new List<JsonConverter>();

        public async Task<TValue> Execute(ICommunicationHandler communicationHandler)
        {
            // A new Serializer is built on each call, so the same converters apply to both the
            // outgoing request and the incoming reply.
            Serializer serializer = new Serializer(AdditionalConverters);
            var requestContent = CreateRequestContent(serializer);
            var responseContent = await communicationHandler.Send(requestContent);

            return ReadResponseContent(serializer, responseContent);
        }

        System.Net.Http.HttpContent CreateRequestContent(Serializer serializer)
        {
            var request = new Request
            {
                CommandName = Name,
                Parameters = RequestParameters
            };

            return serializer.Serialize(request);
        }

        TValue ReadResponseContent(Serializer serializer, System.Net.Http.HttpContent content)
        {
            var response = serializer.Deserialize<Response>(content);

            if (response.Succeeded)
            {
                return response.Result.Get;
            }

            // When Succeeded is false no value is returned. The exception comes from
            // CommandFailedExceptionFactory, which is given the error's code and message.
            throw CommandFailedExceptionFactory.CreateException(response.ErrorStatus.Code, response.ErrorStatus.Message);
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Request
        {
            [JsonProperty(PropertyName = "command")]
            public string CommandName { get; init; }

            [JsonProperty(PropertyName = "parameters")]
            public TParameters Parameters { get; init; }
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Response
        {
            [JsonProperty(PropertyName = "succeeded")]
            public bool Succeeded { get; init; }

            [JsonProperty(PropertyName = "result")]
            public TResult Result { get; init; }

            [JsonProperty(PropertyName = "error")]
            public Error ErrorStatus { get; init; }

            [JsonObject(MemberSerialization.OptIn)]
            public sealed class Error
            {
                [JsonProperty(PropertyName = "code")]
                public int Code { get; init; }

                [JsonProperty(PropertyName = "message")]
                public string Message { get; init; }
            }
        }
    }
}
