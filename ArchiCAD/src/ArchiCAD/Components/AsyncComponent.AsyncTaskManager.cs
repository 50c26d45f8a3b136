/*
 * Holds at most one AsyncTask for the component: Init cancels any pending task before replacing
 * it, Reset clears it once a finished result has been used, and Run and RegisterRequest do nothing
 * when no task exists.
 */
using System;
using System.Threading.Tasks;
using Grasshopper.Kernel;
namespace ArchiCAD.Components {
    public partial class AsyncComponent<TAsyncResult> {
        private class AsyncTaskManager {
            private AsyncTask InnerTask { get; set; }
            /// <summary>
            /// False when no task is held, so a freshly reset manager makes the component start a
            /// new request.
            /// </summary>
            public bool IsCompleted => InnerTask != null && InnerTask.IsCompleted;
            public IDataStore Result => InnerTask?.Result;

            public void Init(IRequestBuilder requestBuilder) {
                InnerTask?.Cancel();

                InnerTask = new AsyncTask(requestBuilder);
            }

            public void Reset() => InnerTask = null;

            public async Task<IDataStore> Run() {
                if (InnerTask == null) return null;

                return await InnerTask.Run();
            }

            public void RegisterRequest(IGH_DataAccess da) {
                if (InnerTask == null) return;

                InnerTask.RegisterRequest(da);
            }
        }
    }
}
