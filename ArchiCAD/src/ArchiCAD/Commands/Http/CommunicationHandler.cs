/*
 * Default transport: each message is handed straight to the shared AC_ConnectionManager, and its
 * task is returned without awaiting.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace ArchiCAD.Commands.Http
{
    public sealed class CommunicationHandler : ICommunicationHandler
    {
        public Task<HttpContent> Send(HttpContent message) => AC_ConnectionManager.Instance.SendCommand(message);
    }
}
