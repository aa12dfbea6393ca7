/*
 * Turns a remote callback reference into a local SubscriptionCallback delegate: CreateDelegate
 * binds the delegate to Callback, and each invocation forwards its TransactionResponse to the
 * remote side through InvokeCallbackVoid.
 */
using System;
using Fdt.Communication;
using Fdt.Communication.ChannelTransportObjects;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class SubscriptionCallbackProxy : CallbackProxyBase
    {
        #region constructor

        public SubscriptionCallbackProxy(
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
            // The delegate targets this instance, so the proxy stays reachable for as long as
            // anyone holds the delegate.
            return new SubscriptionCallback(Callback);
        }

        #endregion

        #region delegate implementation
        
        private void Callback(TransactionResponse transactionResponse)
        {
            // The response is the single argument forwarded; the void helper is used because
            // SubscriptionCallback returns nothing.
            InvokeCallbackVoid(transactionResponse);
        }

        #endregion
    }
}
