/*
 * Represents an ICommunicationChannel object held by the other side as a RemoteProxyBase of that
 * interface; the constructor forwards the object reference, object table and invocation channel to
 * the base unchanged.
 */
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class CommunicationChannelRemoteProxy : RemoteProxyBase, global::Fdt.Communication.ICommunicationChannel
    {
        #region constructor

        public CommunicationChannelRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion
    }
}
