using System;
using Fdt.Frame.Ui;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    /// <summary>
    /// Turns a remote CancelEventHandler reference into a local CancelEventHandler delegate. Each call of that
    /// delegate is forwarded to the remote side.
    /// </summary>
    internal class CancelEventHandlerProxy : CallbackProxyBase
    {
        #region constructor

        public CancelEventHandlerProxy(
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
            return new CancelEventHandler(Callback);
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
