/*
 * Base for proxies whose remote object is also disposable: disposing the proxy releases the remote
 * side through DisposeRemoteProxy and then drops the reference from the managed object table.
 */
using System;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal abstract class RootRemoteProxy : RemoteProxyBase, IDisposable
    {
        #region constuctor

        protected RootRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion

        #region implementation of IDisposable

        void IDisposable.Dispose()
        {
            try
            {
                DisposeRemoteProxy();
            }
            finally
            {
                // Sits in finally so the table entry is removed even if DisposeRemoteProxy throws;
                // that exception still propagates to the caller after the removal.
                ManagedObjectTable.ForceRemoveRemoteObject(ObjectReference);
            }
        }

        #endregion
    }
}
