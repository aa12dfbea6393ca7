/*
 * Stands in locally for a remote IScanning object, forwarding a device scan as a Begin/Cancel/End
 * sequence. It derives from RemoteProxyBase rather than RootRemoteProxy, so it does not implement
 * IDisposable itself.
 */
using System;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;
using Fdt.Communication;
using Fdt.Dtm;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class ScanningRemoteProxy : RemoteProxyBase, global::Fdt.Communication.IScanning
    {
        #region constructor

        public ScanningRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion

        #region implementation of IScanning

        IAsyncResult global::Fdt.Communication.IScanning.BeginScanRequest(
            ScanRequest request,
            Fdt.ProgressCallback<Fdt.FdtList<DeviceScanInfo>> progress,
            AsyncCallback callback,
            object asyncState)
        {
            // Unlike proxies that take a plain ProgressCallback, the first type argument here is
            // FdtList<DeviceScanInfo>, the payload type of the generic progress callback, followed
            // by ScanRequest as the type of the request argument.
            return InvokeBeginAsyncMethod<Fdt.FdtList<DeviceScanInfo>, ScanRequest>(
                "BeginScanRequest",
                request, progress,
                callback,
                asyncState);
        }

        void global::Fdt.Communication.IScanning.CancelScanRequest(IAsyncResult asyncResult)
        {
            // Cancellation needs only the IAsyncResult returned by BeginScanRequest, so no type
            // arguments are given.
            InvokeCancelAsyncMethod("CancelScanRequest", asyncResult);
        }

        Fdt.FdtList<DeviceScanInfo> global::Fdt.Communication.IScanning.EndScanRequest(IAsyncResult asyncResult)
        {
            return InvokeEndAsyncMethod<Fdt.FdtList<DeviceScanInfo>>("EndScanRequest", asyncResult);
        }

        #endregion
    }
}
