/*
 * Represents an IChannels object held by the other side as a RemoteProxyBase of that interface;
 * the constructor forwards the reference, object table and invocation channel to the base
 * unchanged.
 */
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class ChannelsRemoteProxy : RemoteProxyBase, global::Fdt.Dtm.Channels.IChannels
    {
        #region constructor

        public ChannelsRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion
    }
}
