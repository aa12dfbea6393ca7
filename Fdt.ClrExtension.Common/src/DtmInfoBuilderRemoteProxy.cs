/*
 * Represents an IDtmInfoBuilder2 object held by the other side as a RemoteProxyBase of that
 * interface; the constructor forwards the reference, object table and invocation channel to the
 * base unchanged.
 */
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class DtmInfoBuilderRemoteProxy : RemoteProxyBase, global::Fdt.Dtm.IDtmInfoBuilder2
    {
        #region constructor

        public DtmInfoBuilderRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion
    }
}
