using System;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;
using Fdt.Dtm.Network;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class NetworkInfoValidationRemoteProxy : RemoteProxyBase, global::Fdt.Dtm.INetworkInfoValidation
    {
        #region constructor

        public NetworkInfoValidationRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion

        #region implementation of INetworkInfoValidation

        IAsyncResult global::Fdt.Dtm.INetworkInfoValidation.BeginValidateNetworkInfo(NetworkDataInfo networkInfo, Fdt.ProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            return InvokeBeginAsyncMethod<NetworkDataInfo>("BeginValidateNetworkInfo", networkInfo, progress, callback, asyncState);
        }

        void global::Fdt.Dtm.INetworkInfoValidation.CancelValidateNetworkInfo(IAsyncResult asyncResult)
        {
            InvokeCancelAsyncMethod("CancelValidateNetworkInfo", asyncResult);
        }

        bool global::Fdt.Dtm.INetworkInfoValidation.EndValidateNetworkInfo(IAsyncResult asyncResult)
        {
            return InvokeEndAsyncMethod<bool>("EndValidateNetworkInfo", asyncResult);
        }

        #endregion
    }
}
