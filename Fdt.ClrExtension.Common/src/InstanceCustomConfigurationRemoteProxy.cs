/*
 * Stands in locally for the other side's IInstanceCustomConfiguration object as a RemoteProxyBase
 * typed as that interface; its constructor passes the object reference, the object table and the
 * invocation channel to the base.
 */
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class InstanceCustomConfigurationRemoteProxy : RemoteProxyBase, global::Fdt.Dtm.AccessControl.IInstanceCustomConfiguration
    {
        #region constructor

        public InstanceCustomConfigurationRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion
    }
}
