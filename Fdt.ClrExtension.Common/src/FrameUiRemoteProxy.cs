/*
 * Represents an IFrameUi object held by the other side as a RemoteProxyBase of that interface; the
 * constructor forwards the reference, object table and invocation channel to the base unchanged.
 */
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class FrameUiRemoteProxy : RemoteProxyBase, global::Fdt.Frame.Ui.IFrameUi
    {
        #region constructor

        public FrameUiRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion
    }
}
