/*
 * Stands in locally for the other side's IChildDtmEvents object as a RemoteProxyBase typed as that
 * interface; its constructor hands the reference, table and invocation channel to the base.
 */
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class ChildDtmEventsRemoteProxy : RemoteProxyBase, global::Fdt.Dtm.IChildDtmEvents
    {
        #region constructor

        public ChildDtmEventsRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion
    }
}
