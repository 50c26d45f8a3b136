/*
 * Commands run against an ICommunicationHandler, so the transport can be replaced; the handler
 * trades one HttpContent request for one response.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace ArchiCAD.Commands.Http
{
    public interface ICommand<TValue>
    {
        Task<TValue> Execute(ICommunicationHandler communicationHandler);
    }

    public interface ICommunicationHandler
    {
        Task<HttpContent> Send(HttpContent message);
    }
}
