/*
 * Stands in locally for a remote ISubscription object, forwarding subscription setup and teardown
 * as Begin/End pairs that return a SubscribeResponse and an UnsubscribeResponse. Setup also
 * carries a SubscriptionCallback delegate along with the request.
 */
using System;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;
using Fdt.Communication;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class SubscriptionRemoteProxy : RemoteProxyBase, global::Fdt.Communication.ISubscription
    {
        #region constructor

        public SubscriptionRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion

        #region implementation of ISubscription

        IAsyncResult global::Fdt.Communication.ISubscription.BeginSubscriptionInitialization(
            SubscribeRequest request, 
            Fdt.ProgressCallback progress, 
            SubscriptionCallback subscriptionCallback,
            AsyncCallback callback, 
            object asyncState)
        {
            // Only SubscribeRequest is a typed argument; subscriptionCallback is passed between
            // progress and callback. RemoteProxyFactory maps a reference of type
            // SubscriptionCallback to SubscriptionCallbackProxy, whose CreateDelegate yields a
            // delegate of exactly this type.
            return InvokeBeginAsyncMethod<SubscribeRequest>(
                "BeginSubscriptionInitialization",
                request,
                progress,
                subscriptionCallback,
                callback,
                asyncState);
        }

        SubscribeResponse global::Fdt.Communication.ISubscription.EndSubscriptionInitialization(IAsyncResult asyncResult)
        {
            return InvokeEndAsyncMethod<SubscribeResponse>("EndSubscriptionInitialization", asyncResult);
        }

        IAsyncResult global::Fdt.Communication.ISubscription.BeginSubscriptionTermination(UnsubscribeRequest request, Fdt.ProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            // Termination takes no subscription callback, so the helper gets just the request,
            // progress, callback and asyncState.
            return InvokeBeginAsyncMethod<UnsubscribeRequest>(
                "BeginSubscriptionTermination",
                request,
                progress,
                callback,
                asyncState);
        }

        UnsubscribeResponse global::Fdt.Communication.ISubscription.EndSubscriptionTermination(IAsyncResult asyncResult)
        {
            return InvokeEndAsyncMethod<UnsubscribeResponse>("EndSubscriptionTermination", asyncResult);
        }

        #endregion
    }
}
