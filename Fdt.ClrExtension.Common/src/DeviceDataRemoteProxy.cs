/*
 * Stands in locally for the other side's IDeviceData object as a RemoteProxyBase typed as that
 * interface; its constructor passes the reference, object table and invocation channel to the
 * base.
 */
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class DeviceDataRemoteProxy : RemoteProxyBase, global::Fdt.Dtm.DataAccess.IDeviceData
    {
        #region constructor

        public DeviceDataRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion
    }
}
