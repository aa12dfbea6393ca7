/*
 * Stands in locally for a remote IStaticFunction2 object. Init is forwarded as a blocking call
 * with seven arguments, while Execute and Release are forwarded as Begin/End pairs, Execute also
 * having a Cancel member. Deriving from RootRemoteProxy makes the proxy disposable, and disposing
 * it both releases the remote side and removes its entry from the managed object table.
 */
using System;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;
using Fdt.Dtm.Functions;
using Fdt.Dtm.Network;
using Fdt.Frame;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class StaticFunction2RemoteProxy : RootRemoteProxy, global::Fdt.Dtm.Functions.IStaticFunction2
    {
        #region constructor

        public StaticFunction2RemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion

        #region implementation of IStaticFunction2

        void global::Fdt.Dtm.Functions.IStaticFunction2.Init(
            Guid staticFunctionTag,
            string dtmRootPath,
            ITrace trace,
            TraceEventType traceLevel,
            ICommunicationChannelProxy parentCommunicationChannel,
            AddressInfo deviceAddresses,
            global::Fdt.FdtList<NetworkDataItem> networkDataItems)
        {
            // The seven type arguments mirror the seven parameters in the same order; a parameter
            // added to or reordered in Init has to be changed in both lists, or the helper is
            // called with the wrong types.
            InvokeSynchroneousMethodVoid<Guid, string, ITrace, TraceEventType, ICommunicationChannelProxy, AddressInfo, global::Fdt.FdtList<NetworkDataItem>>(
                "Init",
                staticFunctionTag,
                dtmRootPath,
                trace,
                traceLevel,
                parentCommunicationChannel,
                deviceAddresses,
                networkDataItems);
        }

        IAsyncResult global::Fdt.Dtm.Functions.IStaticFunction2.BeginExecute(
            int functionId,
            global::Fdt.FdtList<FunctionArgument> parameters,
            global::Fdt.ProgressCallback progress,
            AsyncCallback callback,
            object asyncState)
        {
            // functionId and the argument list are the typed arguments; progress, callback and
            // asyncState are passed after them as in the other Begin helpers.
            return InvokeBeginAsyncMethod<int, global::Fdt.FdtList<FunctionArgument>>(
                "BeginExecute",
                functionId,
                parameters,
                progress,
                callback,
                asyncState);
        }

        void global::Fdt.Dtm.Functions.IStaticFunction2.CancelExecute(IAsyncResult asyncResult)
        {
            InvokeCancelAsyncMethod("CancelExecute", asyncResult);
        }

        FunctionResult global::Fdt.Dtm.Functions.IStaticFunction2.EndExecute(IAsyncResult asyncResult)
        {
            return InvokeEndAsyncMethod<FunctionResult>("EndExecute", asyncResult);
        }

        IAsyncResult global::Fdt.Dtm.Functions.IStaticFunction2.BeginRelease(
            global::Fdt.ProgressCallback progress,
            AsyncCallback callback,
            object asyncState)
        {
            // BeginRelease has no arguments of its own, so the helper is called without type
            // arguments; the interface offers no Cancel member for Release.
            return InvokeBeginAsyncMethod("BeginRelease", progress, callback, asyncState);
        }

        void global::Fdt.Dtm.Functions.IStaticFunction2.EndRelease(IAsyncResult asyncResult)
        {
            // The void End variant is used because Release returns no result; it still takes the
            // IAsyncResult from BeginRelease.
            InvokeEndAsyncMethodVoid("EndRelease", asyncResult);
        }

        #endregion
    }
}
