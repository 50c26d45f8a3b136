/*
 * Holds one communication handler and runs any command against it, so callers can execute commands
 * without passing the handler each time.
 */
using System.Threading.Tasks;

namespace ArchiCAD.Commands.Http
{
    public class CommandExecutor
    {
        private ICommunicationHandler CommunicationHandler { get; }

        public CommandExecutor(ICommunicationHandler communicationHandler)
        {
            this.CommunicationHandler = communicationHandler;
        }

        public Task<TResult> Execute<TResult>(ICommand<TResult> command)
        {
            return command.Execute(this.CommunicationHandler);
        }
    }
}
