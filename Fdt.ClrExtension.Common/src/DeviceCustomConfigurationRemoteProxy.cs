/*
 * Represents an IDeviceCustomConfiguration object held by the other side as a RemoteProxyBase of
 * that interface; the constructor forwards the object reference, the object table and the
 * invocation channel to the base unchanged.
 */
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class DeviceCustomConfigurationRemoteProxy : RemoteProxyBase, global::Fdt.Dtm.AccessControl.IDeviceCustomConfiguration
    {
        #region constructor

        public DeviceCustomConfigurationRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion
    }
}
