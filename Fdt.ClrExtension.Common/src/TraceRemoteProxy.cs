using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    /// <summary>
    /// The factory creates this proxy only for references whose interface is exactly ITrace. The
    /// constructor only forwards to RemoteProxyBase.
    /// </summary>
    internal class TraceRemoteProxy : RemoteProxyBase, global::Fdt.Frame.ITrace
    {
        #region constructor

        public TraceRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion
    }
}
