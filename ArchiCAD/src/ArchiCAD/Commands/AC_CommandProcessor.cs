/*
 * Runs IAC_Command objects through one shared instance, either returning the command's own task or
 * wrapping it so that failures become a null result and a cancellation token is checked once the
 * command has finished.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace ArchiCAD.Commands
{
    public sealed class AC_CommandProcessor
    {
        private static readonly AC_CommandProcessor mInstance = new AC_CommandProcessor();
        public static AC_CommandProcessor Instance { get { return mInstance; } }

        private AC_CommandProcessor() { }

        #region Methods
        public Task<object> ExecuteCommand(IAC_Command command, CancellationToken cToken)
        {
            TaskCompletionSource<object> taskManager = new TaskCompletionSource<object>();

            // The token is not passed to the command and is checked only after Execute completes,
            // so cancelling does not stop work in progress; any exception from the command is
            // swallowed and reported as a null result.
            Task.Run(async () =>
            {
                object result;
                try
                {
                    result = await command.Execute();
                }
                catch(Exception)
                {
                    result = null;
                }

                if(cToken.IsCancellationRequested)
                {
                    // Once cancelled, the task is already complete, so the TrySetResult below has
                    // no effect.
                    taskManager.TrySetCanceled();
                }

                taskManager.TrySetResult(result);
            });

            return taskManager.Task;
        }

        public Task<object> ExecuteCommand(IAC_Command command)
        {
           
            // Unlike the token overload, exceptions are not caught here and reach the caller
            // through the returned task.
            return command.Execute();
        }
        #endregion Methods
    }
}
