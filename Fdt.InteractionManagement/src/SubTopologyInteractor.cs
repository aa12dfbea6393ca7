/*
 * Forwards each ISubTopology Begin/End pair to the wrapped object through a call interactor
 * created for each call. Each Begin method creates the interactor, starts the wrapped Begin call
 * through it with the same arguments, and returns the interactor itself as the IAsyncResult. The
 * matching End method takes that object, checks it with CheckAsyncResult, reads the wrapped End
 * call's result through EndXyz and then disposes the interactor. Only BeginSetChildrenAddresses
 * passes a progress callback to CreateAsyncCallInteractor and uses BeginXyzPa; every other Begin
 * passes null and uses BeginXyzA. No pair here has a Cancel method.
 */
using System;
using Fdt.Communication;
using Fdt.Dtm;
using Fdt.InteractionManagement.Interactors.MethodInteractors;

namespace Fdt.InteractionManagement.Interactors
{
    /// <summary>
    /// Wraps ISubTopology. Only setting the children's addresses reports progress.
    /// </summary>
    class SubTopologyInteractor : Interactor<ISubTopology>, ISubTopology
    {
        #region ISubTopology Members

        /// <summary>
        /// Passes typeInfo and both tags on unchanged; the answer comes from the wrapped object and
        /// is read by EndValidateAddChild.
        /// </summary>
        public IAsyncResult BeginValidateAddChild(TypeInfo typeInfo, Guid dtmSystemTag, Guid dtmSystemTagOfPredecessor, AsyncCallback callback, object asyncState)
        {
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, null, callback, asyncState);

            asyncCallInteractor.BeginXyzA(WrappedObject.BeginValidateAddChild, typeInfo, dtmSystemTag, dtmSystemTagOfPredecessor, callback, asyncState);

            return asyncCallInteractor;
        }

        public bool EndValidateAddChild(IAsyncResult asyncResult)
        {
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            // The result type follows the wrapped End method handed to EndXyz, here a bool.
            var result = asyncCallInteractor.EndXyz(WrappedObject.EndValidateAddChild);
            asyncCallInteractor.Dispose();
            return result;
        }

        /// <summary>
        /// Same flow as BeginValidateAddChild, without a TypeInfo argument.
        /// </summary>
        public IAsyncResult BeginValidateRepositionChild(Guid dtmSystemTag, Guid dtmSystemTagOfPredecessor, AsyncCallback callback, object asyncState)
        {
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, null, callback, asyncState);

            asyncCallInteractor.BeginXyzA(WrappedObject.BeginValidateRepositionChild, dtmSystemTag, dtmSystemTagOfPredecessor, callback, asyncState);

            return asyncCallInteractor;
        }

        public bool EndValidateRepositionChild(IAsyncResult asyncResult)
        {
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            var result = asyncCallInteractor.EndXyz(WrappedObject.EndValidateRepositionChild);
            asyncCallInteractor.Dispose();
            return result;
        }

        /// <summary>
        /// Same arguments as BeginValidateAddChild, but they are forwarded to the wrapped
        /// BeginChildAdded, and the matching End returns nothing.
        /// </summary>
        public IAsyncResult BeginChildAdded(TypeInfo typeInfo, Guid dtmSystemTag, Guid dtmSystemTagOfPredecessor, AsyncCallback callback, object asyncState)
        {
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, null, callback, asyncState);

            asyncCallInteractor.BeginXyzA(WrappedObject.BeginChildAdded, typeInfo, dtmSystemTag, dtmSystemTagOfPredecessor, callback, asyncState);

            return asyncCallInteractor;
        }

        public void EndChildAdded(IAsyncResult asyncResult)
        {
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            // EndXyz is given the void EndChildAdded here, so nothing is returned, yet the
            // interactor is still disposed afterwards.
            asyncCallInteractor.EndXyz(WrappedObject.EndChildAdded);
            asyncCallInteractor.Dispose();
        }

        /// <summary>
        /// Forwards both tags to the wrapped BeginChildRepositioned; EndChildRepositioned returns
        /// nothing.
        /// </summary>
        public IAsyncResult BeginChildRepositioned(Guid dtmSystemTag, Guid dtmSystemTagOfPredecessor, AsyncCallback callback, object asyncState)
        {
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, null, callback, asyncState);

            asyncCallInteractor.BeginXyzA(WrappedObject.BeginChildRepositioned, dtmSystemTag, dtmSystemTagOfPredecessor, callback, asyncState);

            return asyncCallInteractor;
        }

        public void EndChildRepositioned(IAsyncResult asyncResult)
        {
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            asyncCallInteractor.EndXyz(WrappedObject.EndChildRepositioned);
            asyncCallInteractor.Dispose();
        }

        /// <summary>
        /// Takes only the child's tag, while the add and reposition calls also take the
        /// predecessor's tag.
        /// </summary>
        public IAsyncResult BeginValidateRemoveChild(Guid dtmSystemTag, AsyncCallback callback, object asyncState)
        {
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, null, callback, asyncState);

            asyncCallInteractor.BeginXyzA(WrappedObject.BeginValidateRemoveChild, dtmSystemTag, callback, asyncState);

            return asyncCallInteractor;
        }

        public bool EndValidateRemoveChild(IAsyncResult asyncResult)
        {
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            var result = asyncCallInteractor.EndXyz(WrappedObject.EndValidateRemoveChild);
            asyncCallInteractor.Dispose();
            return result;
        }

        /// <summary>
        /// Forwards the tag to the wrapped BeginChildRemoved; EndChildRemoved gives no result.
        /// </summary>
        public IAsyncResult BeginChildRemoved(Guid dtmSystemTag, AsyncCallback callback, object asyncState)
        {
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, null, callback, asyncState);

            asyncCallInteractor.BeginXyzA(WrappedObject.BeginChildRemoved, dtmSystemTag, callback, asyncState);

            return asyncCallInteractor;
        }

        public void EndChildRemoved(IAsyncResult asyncResult)
        {
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            asyncCallInteractor.EndXyz(WrappedObject.EndChildRemoved);
            asyncCallInteractor.Dispose();
        }

        /// <summary>
        /// The same progress callback goes to CreateAsyncCallInteractor and, through BeginXyzPa, to
        /// the wrapped call; a null progress is passed on as null.
        /// </summary>
        public IAsyncResult BeginSetChildrenAddresses(FdtList<DeviceAddressInfo> addressList, SetDeviceAddressMethod setAddressMode, ProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, progress, callback, asyncState);

            asyncCallInteractor.BeginXyzPa(WrappedObject.BeginSetChildrenAddresses, addressList, setAddressMode, progress, callback, asyncState);

            return asyncCallInteractor;
        }

        /// <summary>
        /// Returns the list that the wrapped EndSetChildrenAddresses gives, not the addressList
        /// passed to Begin.
        /// </summary>
        public FdtList<DeviceAddressInfo> EndSetChildrenAddresses(IAsyncResult asyncResult)
        {
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            var result = asyncCallInteractor.EndXyz(WrappedObject.EndSetChildrenAddresses);
            asyncCallInteractor.Dispose();
            return result;
        }

        #endregion

        /// <summary>
        /// No handlers are attached here, so RemoveEventHandlers has nothing to undo.
        /// </summary>
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
