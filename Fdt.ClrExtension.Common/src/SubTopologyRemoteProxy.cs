/*
 * Stands in locally for a remote ISubTopology object, which is asked to validate and is notified
 * about adding, repositioning and removing child DTMs and about setting child addresses.
 * Validation steps come as Begin/End pairs whose End returns a bool, and notification steps as
 * pairs whose End returns nothing. Only SetChildrenAddresses takes a progress callback and returns
 * data, the resulting address list. It derives from RemoteProxyBase and is not disposable here.
 */
using System;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;
using Fdt.Communication;
using Fdt.Dtm;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class SubTopologyRemoteProxy : RemoteProxyBase, global::Fdt.Communication.ISubTopology
    {
        #region constructor

        public SubTopologyRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion

        #region implementation of ISubTopology

        IAsyncResult global::Fdt.Communication.ISubTopology.BeginValidateAddChild(
            TypeInfo typeInfo, 
            Guid dtmSystemTag,
            Guid dtmSystemTagOfPredecessor, 
            AsyncCallback callback, 
            object asyncState)
        {
            // The type arguments <TypeInfo, Guid, Guid> follow the parameter order; since both
            // tags are Guids, swapping dtmSystemTag and dtmSystemTagOfPredecessor still compiles,
            // so the argument order has to be kept by hand.
            return InvokeBeginAsyncMethod<TypeInfo, Guid, Guid>(
                "BeginValidateAddChild",
                typeInfo,
                dtmSystemTag,
                dtmSystemTagOfPredecessor,
                callback,
                asyncState);
        }

        bool global::Fdt.Communication.ISubTopology.EndValidateAddChild(IAsyncResult asyncResult)
        {
            // The validation answer is read back as a bool through the result type argument;
            // EndValidateRepositionChild and EndValidateRemoveChild below work the same way.
            return InvokeEndAsyncMethod<bool>("EndValidateAddChild", asyncResult);
        }

        IAsyncResult global::Fdt.Communication.ISubTopology.BeginValidateRepositionChild(Guid dtmSystemTag, Guid dtmSystemTagOfPredecessor, AsyncCallback callback, object asyncState)
        {
            // Two Guid type arguments for the child tag and its predecessor; this overload takes
            // no progress callback, so callback and asyncState follow directly.
            return InvokeBeginAsyncMethod<Guid, Guid>("BeginValidateRepositionChild", dtmSystemTag, dtmSystemTagOfPredecessor, callback, asyncState);
        }

        bool global::Fdt.Communication.ISubTopology.EndValidateRepositionChild(IAsyncResult asyncResult)
        {
            return InvokeEndAsyncMethod<bool>("EndValidateRepositionChild", asyncResult);
        }

        IAsyncResult global::Fdt.Communication.ISubTopology.BeginChildAdded(
            TypeInfo typeInfo, 
            Guid dtmSystemTag,
            Guid dtmSystemTagOfPredecessor, 
            AsyncCallback callback, 
            object asyncState)
        {
            // Carries the same three arguments as BeginValidateAddChild, so the values validated
            // there can be passed unchanged once the child is added.
            return InvokeBeginAsyncMethod<TypeInfo, Guid, Guid>(
                "BeginChildAdded",
                typeInfo,
                dtmSystemTag,
                dtmSystemTagOfPredecessor,
                callback,
                asyncState);
        }

        void global::Fdt.Communication.ISubTopology.EndChildAdded(IAsyncResult asyncResult)
        {
            // Notifications return nothing, so the void End helper is used; it still takes the
            // IAsyncResult from the matching Begin call.
            InvokeEndAsyncMethodVoid("EndChildAdded", asyncResult);
        }

        IAsyncResult global::Fdt.Communication.ISubTopology.BeginChildRepositioned(Guid dtmSystemTag, Guid dtmSystemTagOfPredecessor, AsyncCallback callback, object asyncState)
        {
            return InvokeBeginAsyncMethod<Guid, Guid>(
                "BeginChildRepositioned", dtmSystemTag, dtmSystemTagOfPredecessor, callback, asyncState);
        }

        void global::Fdt.Communication.ISubTopology.EndChildRepositioned(IAsyncResult asyncResult)
        {
            InvokeEndAsyncMethodVoid("EndChildRepositioned", asyncResult);
        }

        IAsyncResult global::Fdt.Communication.ISubTopology.BeginValidateRemoveChild(Guid dtmSystemTag, AsyncCallback callback, object asyncState)
        {
            // Removal is identified by the child tag alone, hence a single Guid type argument.
            return InvokeBeginAsyncMethod<Guid>("BeginValidateRemoveChild", dtmSystemTag, callback, asyncState);
        }

        bool global::Fdt.Communication.ISubTopology.EndValidateRemoveChild(IAsyncResult asyncResult)
        {
            return InvokeEndAsyncMethod<bool>("EndValidateRemoveChild", asyncResult);
        }

        IAsyncResult global::Fdt.Communication.ISubTopology.BeginChildRemoved(Guid dtmSystemTag, AsyncCallback callback, object asyncState)
        {
            return InvokeBeginAsyncMethod<Guid>("BeginChildRemoved", dtmSystemTag, callback, asyncState);
        }

        void global::Fdt.Communication.ISubTopology.EndChildRemoved(IAsyncResult asyncResult)
        {
            InvokeEndAsyncMethodVoid("EndChildRemoved", asyncResult);
            
        }

        IAsyncResult global::Fdt.Communication.ISubTopology.BeginSetChildrenAddresses(global::Fdt.FdtList<DeviceAddressInfo> addressList, SetDeviceAddressMethod setAddressMode, Fdt.ProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            // The only member of this interface with a progress callback; the type arguments name
            // the address list and the set-address mode, with progress passed after them.
            return InvokeBeginAsyncMethod<global::Fdt.FdtList<DeviceAddressInfo>, SetDeviceAddressMethod>("BeginSetChildrenAddresses", addressList, setAddressMode, progress, callback, asyncState); 
        }

        global::Fdt.FdtList<DeviceAddressInfo> global::Fdt.Communication.ISubTopology.EndSetChildrenAddresses(IAsyncResult asyncResult)
        {
            // Returns the address list produced by the remote side, typed as
            // FdtList<DeviceAddressInfo> like the input.
            return InvokeEndAsyncMethod<global::Fdt.FdtList<DeviceAddressInfo>>("EndSetChildrenAddresses", asyncResult);
        }

        #endregion

    }
}
