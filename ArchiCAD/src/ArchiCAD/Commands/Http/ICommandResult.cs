/*
 * A deserialized response that exposes its typed value through Get.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ArchiCAD.Json.Converters;
using ArchiCAD.Metadata;

namespace ArchiCAD.Commands.Http
{
    public interface ICommandResult<TResult>
    {
        TResult Get { get; }
    }
}
