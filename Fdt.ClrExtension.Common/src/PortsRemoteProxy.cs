using System;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;
using Fdt.Dtm.Network;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class PortsRemoteProxy : RemoteProxyBase, global::Fdt.Dtm.Network.IPorts
    {
        #region constructor

        public PortsRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion

        #region implementation of IPorts

        IAsyncResult global::Fdt.Dtm.Network.IPorts.BeginGetPortInfo(AsyncCallback callback, object asyncState)
        {
            return InvokeBeginAsyncMethod("BeginGetPortInfo", callback, asyncState);
        }

        PortInfo global::Fdt.Dtm.Network.IPorts.EndGetPortInfo(IAsyncResult asyncResult)
        {
            return InvokeEndAsyncMethod<PortInfo>("EndGetPortInfo", asyncResult);
        }

        #endregion
    }
}
