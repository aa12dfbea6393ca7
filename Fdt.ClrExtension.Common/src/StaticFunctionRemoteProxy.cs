/*
 * Forwards the members of IStaticFunction2 to the remote object with the same member names and
 * type arguments as StaticFunction2RemoteProxy, and like it derives from RootRemoteProxy, so
 * disposing it releases the remote side and removes the table entry. RemoteProxyFactory maps
 * IStaticFunction2 to StaticFunction2RemoteProxy rather than to this class.
 */
using System;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;
using Fdt.Dtm.Functions;
using Fdt.Dtm.Network;
using Fdt.Frame;
using Fdt.Communication;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class StaticFunctionRemoteProxy : RootRemoteProxy, global::Fdt.Dtm.Functions.IStaticFunction2
    {
        public StaticFunctionRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        void global::Fdt.Dtm.Functions.IStaticFunction2.Init(
            System.Guid staticFunctionTag,
            string dtmRootPath,
            ITrace trace,
            TraceEventType traceLevel,
            ICommunicationChannelProxy parentCommunicationChannel,
            AddressInfo deviceAddresses,
            global::Fdt.FdtList<NetworkDataItem> networkDataItems)
        {
            // The type argument list spells out System.Guid instead of importing System for Guid;
            // the order still has to match the seven parameters exactly.
            InvokeSynchroneousMethodVoid<System.Guid, string, ITrace, TraceEventType, ICommunicationChannelProxy, AddressInfo, global::Fdt.FdtList<NetworkDataItem>>(
                "Init",
                staticFunctionTag,
                dtmRootPath,
                trace,
                traceLevel,
                parentCommunicationChannel,
                deviceAddresses,
                networkDataItems);
        }

        IAsyncResult global::Fdt.Dtm.Functions.IStaticFunction2.BeginExecute(int functionId, Fdt.FdtList<FunctionArgument> parameters, Fdt.ProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            // Same call as in StaticFunction2RemoteProxy: the function id and argument list are
            // typed, followed by progress, callback and asyncState.
            return InvokeBeginAsyncMethod<int, global::Fdt.FdtList<FunctionArgument>>("BeginExecute", functionId, parameters, progress, callback, asyncState);
        }

        void global::Fdt.Dtm.Functions.IStaticFunction2.CancelExecute(IAsyncResult asyncResult)
        {
            InvokeCancelAsyncMethod("CancelExecute", asyncResult);
        }

        FunctionResult global::Fdt.Dtm.Functions.IStaticFunction2.EndExecute(IAsyncResult asyncResult)
        {
            return InvokeEndAsyncMethod<FunctionResult>("EndExecute", asyncResult);
        }

        IAsyncResult global::Fdt.Dtm.Functions.IStaticFunction2.BeginRelease(Fdt.ProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            // No typed arguments for Release; only progress, callback and asyncState are
            // forwarded.
            return InvokeBeginAsyncMethod("BeginRelease", progress, callback, asyncState);
        }

        void global::Fdt.Dtm.Functions.IStaticFunction2.EndRelease(IAsyncResult asyncResult)
        {
            InvokeEndAsyncMethodVoid("EndRelease", asyncResult);
        }
    }
}
