/*
 * Wraps one request builder's asynchronous call in a completion source, so that the request can be
 * cancelled from outside while its call is still pending; RegisterRequest hands component data to
 * the builder before Run awaits it.
 */
using System;
using System.Threading.Tasks;
using Grasshopper.Kernel;
namespace ArchiCAD.Components {
    public partial class AsyncComponent<TAsyncResult> {
        private class AsyncTask {
            private IRequestBuilder RequestBuilder { get; }
            public bool IsCompleted => TaskSource.Task.IsCompleted;
            public IDataStore Result => TaskSource.Task.Result;

            private TaskCompletionSource<IDataStore> TaskSource { get; } = new TaskCompletionSource<IDataStore>();

            public AsyncTask(IRequestBuilder requestBuilder) {
                RequestBuilder = requestBuilder;
            }


            public bool Cancel() {
                return TaskSource.TrySetCanceled();
            }

            public async Task<IDataStore> Run() {
                // If Cancel already ran, TrySetResult is ignored and reading Result throws, so a
                // superseded request never delivers its data.
                TaskSource.TrySetResult(await RequestBuilder.CreateTask());
                return TaskSource.Task.Result;
            }

            public void RegisterRequest(IGH_DataAccess dataAccess) {
                RequestBuilder.RegisterRequest(dataAccess);
            }
        }
    }
}
