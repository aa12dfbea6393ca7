using System;
using Fdt.Communication;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    /// <summary>
    /// Turns a remote AbortCallback reference into a local AbortCallback delegate. Each call of that
    /// delegate is forwarded to the remote side.
    /// </summary>
    internal class AbortCallbackProxy : CallbackProxyBase
    {
        #region constructor

        public AbortCallbackProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion

        #region overriden methods

        public override Delegate CreateDelegate()
        {
            return new AbortCallback(Callback);
        }

        #endregion

        #region delegate implementation

        private void Callback()
        {
            InvokeCallbackVoid();
        }

        #endregion
    }
}
