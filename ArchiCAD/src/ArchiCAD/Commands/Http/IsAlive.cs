/*
 * Checks whether ArchiCAD responds. It sends no parameters and returns the "isAlive" flag.
 */
using Newtonsoft.Json;

namespace ArchiCAD.Commands.Http
{
    public sealed class IsAlive : Command<EmptyParameters,IsAlive.Result,bool>
    {
        protected override string Name => "API.IsAlive";

        protected override EmptyParameters RequestParameters => new EmptyParameters();


        [JsonObject()]
        public sealed class Result : ICommandResult<bool>
        {
            [JsonProperty(PropertyName = "isAlive")]
            private bool IsAlive { get; set; }

            public bool Get => IsAlive;
        }
    }
}
