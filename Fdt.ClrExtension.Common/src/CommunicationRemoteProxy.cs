/*
 * Stands in locally for the other side's ICommunication object as a RemoteProxyBase typed as that
 * interface; its constructor passes the object reference, object table and invocation channel to
 * the base.
 */
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class CommunicationRemoteProxy : RemoteProxyBase, global::Fdt.Communication.ICommunication
    {
        #region constructor

        public CommunicationRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion
    }
}
