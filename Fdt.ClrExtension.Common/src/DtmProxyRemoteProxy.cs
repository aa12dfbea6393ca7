/*
 * Stands in locally for the other side's IDtmProxy object as a RemoteProxyBase typed as that
 * interface; its constructor passes the reference, object table and invocation channel to the
 * base.
 */
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class DtmProxyRemoteProxy : RemoteProxyBase, global::Fdt.Frame.IDtmProxy
    {
        #region constructor

        public DtmProxyRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion
    }
}
