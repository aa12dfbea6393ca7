using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    /// <summary>
    /// The factory creates this proxy only for references whose interface is exactly ITopology. The
    /// constructor only forwards to RemoteProxyBase.
    /// </summary>
    internal class TopologyRemoteProxy : RemoteProxyBase, global::Fdt.Frame.ITopology
    {
        #region constructor

        public TopologyRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion
    }
}
