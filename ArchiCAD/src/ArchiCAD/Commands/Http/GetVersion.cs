/*
 * Asks for the product info and returns its main version number as a Version; the request has no
 * parameters.
 */
using System;
using Newtonsoft.Json;

namespace ArchiCAD.Commands.Http
{
    public sealed class GetVersion : Command<EmptyParameters, GetVersion.Result, Version>
    {
        protected override string Name => "API.GetProductInfo";

        protected override EmptyParameters RequestParameters => new EmptyParameters();

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Result : ICommandResult<Version>
        {
            [JsonProperty(PropertyName = "version")]
            private int MainVersion { get; set; }

            /// <summary>
            /// Only the major number is read, so the minor part is always 0. For example,
            /// "version": 26 becomes 26.0.
            /// </summary>
            public Version Get => new Version(MainVersion, 0);
        }
    }
}
