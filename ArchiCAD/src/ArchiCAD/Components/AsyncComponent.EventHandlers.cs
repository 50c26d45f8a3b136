using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Grasshopper.Kernel;
namespace ArchiCAD.Components {
    public partial class AsyncComponent<TAsyncResult> {
        /// <summary>
        /// One manager per component instance, shared across the before, solve and after phases of
        /// each solution.
        /// </summary>
        private AsyncTaskManager TaskManager { get; } = new AsyncTaskManager();
        /// <summary>
        ///     Standard Http-style ctor
        /// </summary>
        /// <param name="name">Component Name</param>
        /// <param name="nickname">Component NickName</param>
        /// <param name="description">Component Description</param>
        /// <param name="category">Component primary category</param>
        /// <param name="subCategory">Component secondary category</param>
        protected AsyncComponent(string name, string nickname, string description, string category,
            string subCategory)
            : base(name, nickname, description, category, subCategory) {
        }

        /// <inheritdoc />
        /// <remarks>
        ///     ExpireSolution must be called in <see cref="AfterSolveInstance" /> for the component to operate properly.
        /// </remarks>
        protected sealed override void BeforeSolveInstance() {
            // After a fetch has completed, the next pass reuses that result and does not build a
            // new request.
            if (TaskManager.IsCompleted) return;
            TaskManager.Init(CreateRequestBuilder());
        }

        /// <inheritdoc />
        /// <remarks>
        ///     ExpireSolution is called within this method to allow event/solution chain control.
        /// </remarks>
        [SuppressMessage("ReSharper", "AsyncConverter.AsyncMethodNamingHighlighting")]
        protected sealed override async void AfterSolveInstance() {
            try {
                // This is the second pass, which ran on completed data; clearing the state makes
                // the following solution fetch again.
                if (TaskManager.IsCompleted) {
                    TaskManager.Reset();
                    return;
                }

                // Awaiting here lets the Grasshopper solution finish while the request is running.
                var data = await TaskManager.Run();

                // Without data there is nothing to show, so no re-solve is started.
                if (data == null) { return; }

                //// Expire solution on the GH thread
                AC_Utility.Invoke((Action) (() => { ExpireSolution(true); }));
            }
            catch (TaskCanceledException) {
            }
            catch (Exception) {
            }
        }

        /// <inheritdoc />
        protected sealed override void SolveInstance(IGH_DataAccess da) {
            // On the re-run pass the completed result is handed to the derived component with the
            // current iteration's data access.
            if (TaskManager.IsCompleted) {
                SolveInstance(da, TaskManager.Result);
                return;
            }

            // On the first pass each iteration only records its inputs for the request, and no
            // outputs are set.
            TaskManager.RegisterRequest(da);
        }
    }
}
