/*
 * Wraps an IPhysicalTopology object so that adding, moving, removing and listing connections go
 * through asynchronous call interactors from the infrastructure service. Each Begin method creates
 * a call interactor, starts the wrapped Begin method through it and returns that interactor as the
 * IAsyncResult. The matching End method recovers it with CheckAsyncResult, fetches the wrapped End
 * result and disposes it. None of these operations takes a progress callback or offers
 * cancellation.
 */
using System;
using Fdt.Frame;
using Fdt.InteractionManagement.Interactors.MethodInteractors;

namespace Fdt.InteractionManagement.Interactors
{
    class PhysicalTopologyInteractor : Interactor<IPhysicalTopology>, IPhysicalTopology
    {
        #region IPhysicalTopology members

        public System.IAsyncResult BeginAddConnection(Connection newConnection, System.AsyncCallback callback, object asyncState)
        {
            // null takes the place of the progress callback, which these operations lack; the
            // BeginXyzA form used below likewise takes no progress argument.
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, null, callback, asyncState);

            asyncCallInteractor.BeginXyzA(WrappedObject.BeginAddConnection, newConnection, callback, asyncState);

            return asyncCallInteractor;
        }

        public void EndAddConnection(System.IAsyncResult asyncResult)
        {
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            asyncCallInteractor.EndXyz(WrappedObject.EndAddConnection);
            asyncCallInteractor.Dispose();
        }

        public IAsyncResult BeginMoveConnection(Connection oldConnection, Connection newConnection, AsyncCallback callback, object asyncState)
        {
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, null, callback, asyncState);

            // Both connections are forwarded in the order they arrive, old first, then new.
            asyncCallInteractor.BeginXyzA(WrappedObject.BeginMoveConnection, oldConnection, newConnection, callback, asyncState);

            return asyncCallInteractor;
        }

        public void EndMoveConnection(IAsyncResult asyncResult)
        {
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            asyncCallInteractor.EndXyz(WrappedObject.EndMoveConnection);
            asyncCallInteractor.Dispose();
        }

        public IAsyncResult BeginRemoveConnection(Connection oldConnection, AsyncCallback callback, object asyncState)
        {
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, null, callback, asyncState);

            asyncCallInteractor.BeginXyzA(WrappedObject.BeginRemoveConnection, oldConnection, callback, asyncState);

            return asyncCallInteractor;
        }

        public void EndRemoveConnection(IAsyncResult asyncResult)
        {
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            asyncCallInteractor.EndXyz(WrappedObject.EndRemoveConnection);
            asyncCallInteractor.Dispose();
        }

        public IAsyncResult BeginGetConnections(TopologyNode device, AsyncCallback callback, object asyncState)
        {
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, null, callback, asyncState);

            asyncCallInteractor.BeginXyzA(WrappedObject.BeginGetConnections, device, callback, asyncState);

            return asyncCallInteractor;
        }

        public FdtList<Connection> EndGetConnections(IAsyncResult asyncResult)
        {
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            // The list comes straight from the wrapped EndGetConnections and is returned after the
            // call interactor is disposed.
            var result = asyncCallInteractor.EndXyz(WrappedObject.EndGetConnections);
            asyncCallInteractor.Dispose();
            return result;
        }

        #endregion

        /// <summary>
        /// No events of the wrapped topology are forwarded, so there is nothing to attach or
        /// detach.
        /// </summary>
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
