using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Grasshopper.Kernel;
using System;
namespace ArchiCAD.Components {
    /// <summary>
    ///     Provides a base class for components that make HTTP-type requests to the host application, with a layer for handling async calls
    /// </summary>
    public abstract partial class AsyncComponent<TAsyncResult> : AC_Component {
        /// <summary>
        ///     Provides access to a response object retrieved from the async call in <see cref="SolveInstance(IGH_DataAccess)" />.
        ///     Exposed as a <see cref="IDataStore" />
        /// </summary>
        /// <param name="da">GH component data access object</param>
        /// <param name="dataStore">Container object providing access generic response objects from the component's async task</param>
        protected virtual void SolveInstance(IGH_DataAccess da, IDataStore dataStore) { }

        /// <summary>
        ///     Creates the request for sending to the host application to retrieve the data which make up the items of the
        ///     <see cref="IDataStore" />.
        /// </summary>
        /// <returns>A <see cref="IRequestBuilder" /> object containing info about the Grasshopper items being parsed</returns>
        protected abstract IRequestBuilder CreateRequestBuilder();

        /// <summary>
        ///     Class encapsulating the data passed to Grasshopper, allowing safe processing within
        ///     <see cref="SolveInstance(IGH_DataAccess, IDataStore)" />
        /// </summary>
        /// <remarks>
        ///     TAsyncData should be the top-level object returned from the asynchronous call,
        ///     so that components are operating on a fully built result.
        /// </remarks>
        public interface IDataStore {
            /// <summary>
            ///     Retrieves the object that corresponds to the current iteration count
            /// </summary>
            /// <param name="iteration">Index of the GH component's index in the current loop</param>
            /// <returns></returns>
            TAsyncResult Get(int iteration);
        }

        /// <summary>
        ///     An implementation of <see cref="IDataStore" /> suited for GH components that don't require any additional
        ///     formatting before serializing their Params
        /// </summary>
        public sealed class GenericDataStore : IDataStore {
            /// <summary>
            /// The values are copied into a list once, so Get indexes a fixed snapshot.
            /// </summary>
            private IList<TAsyncResult> DataValues { get; }

            public GenericDataStore(IEnumerable<TAsyncResult> dataValues) {
                DataValues = dataValues.ToList();
            }

            /// <summary>
            /// The iteration must fall within the count of values passed in; anything outside it
            /// throws.
            /// </summary>
            public TAsyncResult Get(int iteration) => DataValues[iteration];
        }

        /// <summary>
        ///     Interface used to create axillary data for the async call.
        ///     Useful components that may have additional data to send along with solution requests.
        /// </summary>
        /// <remarks>
        ///     Its preferable to avoid calls to GH methods in here to avoid blocking gh's singleton synchronization context.
        ///     Use <see cref="RegisterRequest" /> to pre-process axillary data for the request.
        /// </remarks>
        public interface IRequestBuilder {
            /// <summary>
            ///     Method called after implementation component calls
            ///     <see cref="SolveInstance(IGH_DataAccess da)" />.
            ///     <para />
            ///     Designed for passing component data for use in <see cref="CreateTask" />
            /// </summary>
            /// <param name="dataAccess">Wrapper for currently processing component</param>
            void RegisterRequest(IGH_DataAccess dataAccess);

            /// <summary>
            ///     Method which provides the async call which retrieves the AsyncComponent's IDataStore
            /// </summary>
            /// <returns>An Awaitable call which retrieves results from the host application</returns>
            [SuppressMessage("ReSharper", "ReturnTypeCanBeEnumerable.Global")]
            Task<IDataStore> CreateTask();
        }
    }
}
