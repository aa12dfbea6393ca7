/*
 * Represents an IDtmProxyRoleAccess object held by the other side as a RemoteProxyBase of that
 * interface; the constructor forwards the object reference, object table and invocation channel to
 * the base unchanged.
 */
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class DtmProxyRoleAccessRemoteProxy : RemoteProxyBase, global::Fdt.Frame.IDtmProxyRoleAccess
    {
        #region constructor

        public DtmProxyRoleAccessRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion
    }
}
