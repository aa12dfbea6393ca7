/*
 * Stands in for a remote DTM's UI messaging object. It forwards, by member name, four transaction
 * and DTM-specific events, a message-type query, and an asynchronous message exchange with
 * progress, cancel and end steps. Subscriptions are stored in delegate fields under the protected
 * lock shared with DtmUiMessagingJsonRemoteProxy. Each add is followed by CheckKeepAlive, and each
 * remove that empties a field is followed by CheckAllowCollection. RaiseEvent selects a field by
 * event name for DoRaiseEvent, and EventsIsRegisted tells whether any of the four fields still has
 * a handler. The JSON subclass extends both of these overrides.
 */
using Fdt.ClrExtension.Common.Interactions;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;
using Fdt.Dtm;
using System;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
  /// <summary>
  /// Not sealed, because DtmUiMessagingJsonRemoteProxy builds on its events, its lock and its event
  /// dispatch.
  /// </summary>
  internal class DtmUiMessagingRemoteProxy : RemoteProxyBase, IDtmUiMessaging
  {
    #region members
    /// <summary>
    /// One lock for all handler fields, a derived proxy's too, so the keep-alive or collection
    /// decision always sees a consistent set of subscribers.
    /// </summary>
    protected readonly object _eventHandlerLock = new object();
    TransactionStartedEventHandler _transactionStarted;
    TransactionCommittedEventHandler _transactionCommitted;
    TransactionClosedEventHandler _transactionClosed;
    DtmUiEventOccuredEventHandler _dtmSpecificEventOccured;
    #endregion

    #region constructor
    public DtmUiMessagingRemoteProxy(ObjectReference objectReference, IManagedObjectTable managedObjectTable, IGenericInvocation remoteInvocation)
      : base(objectReference, managedObjectTable, remoteInvocation)
    {
    }
    #endregion

    #region event handler

    #region IDtmUiMessaging.TransactionStarted
    event TransactionStartedEventHandler IDtmUiMessaging.TransactionStarted
    {
      add
      {
        lock (_eventHandlerLock)
        {
          _transactionStarted += value;
          CheckKeepAlive();
        }
      }
      remove
      {
        lock (_eventHandlerLock)
        {
          _transactionStarted -= value;

          // Removing an unknown handler from an empty field still leaves null and so triggers
          // CheckAllowCollection again. The other three fields are not checked here.
          if (_transactionStarted == null)
          {
            CheckAllowCollection();
          }
        }
      }
    }
    #endregion

    #region IDtmUiMessaging.TransactionCommitted
    event TransactionCommittedEventHandler IDtmUiMessaging.TransactionCommitted
    {
      add
      {
        lock (_eventHandlerLock)
        {
          _transactionCommitted += value;
          CheckKeepAlive();
        }
      }
      remove
      {
        lock (_eventHandlerLock)
        {
          _transactionCommitted -= value;

          if (_transactionCommitted == null)
          {
            CheckAllowCollection();
          }
        }
      }
    }
    #endregion

    #region IDtmUiMessaging.TransactionClosed
    event TransactionClosedEventHandler IDtmUiMessaging.TransactionClosed
    {
      add
      {
        lock (_eventHandlerLock)
        {
          _transactionClosed += value;
          CheckKeepAlive();
        }
      }
      remove
      {
        lock (_eventHandlerLock)
        {
          _transactionClosed -= value;

          if (_transactionClosed == null)
          {
            CheckAllowCollection();
          }
        }
      }
    }
    #endregion

    #region IDtmUiMessaging.DtmSpecificEventOccured
    event DtmUiEventOccuredEventHandler IDtmUiMessaging.DtmSpecificEventOccured
    {
      add
      {
        lock (_eventHandlerLock)
        {
          _dtmSpecificEventOccured += value;
          CheckKeepAlive();
        }
      }
      remove
      {
        lock (_eventHandlerLock)
        {
          _dtmSpecificEventOccured -= value;

          if (_dtmSpecificEventOccured == null)
          {
            CheckAllowCollection();
          }
        }
      }
    }
    #endregion
    #endregion

    #region properties

    #region IDtmUiMessaging.UiMessageTypes
    DtmMessageTypes IDtmUiMessaging.UiMessageTypes
    {
      // Read fresh on every access; nothing is cached.
      get { return InvokePropertyGet<DtmMessageTypes>("UiMessageTypes"); }
    }
    #endregion
    #endregion

    #region methods

    #region IDtmUiMessaging.BeginSendMessages
    IAsyncResult IDtmUiMessaging.BeginSendMessages(FdtList<DtmRequestMessage> requests, ProgressCallback<FdtList<DtmResponseMessage>> progress, AsyncCallback callback, object asyncState)
    {
      // The generic arguments give the progress result type first and the request type second.
      // requests is the one typed argument, followed by progress, callback and state.
      return InvokeBeginAsyncMethod<FdtList<DtmResponseMessage>, FdtList<DtmRequestMessage>>("BeginSendMessages", requests, progress, callback, asyncState);
    }
    #endregion

    #region IDtmUiMessaging.CancelSendMessages
    void IDtmUiMessaging.CancelSendMessages(IAsyncResult asyncResult)
    {
      // Identifies the operation by the IAsyncResult returned from BeginSendMessages.
      InvokeCancelAsyncMethod("CancelSendMessages", asyncResult);
    }
    #endregion

    #region IDtmUiMessaging.EndSendMessages
    FdtList<DtmResponseMessage> IDtmUiMessaging.EndSendMessages(IAsyncResult asyncResult)
    {
      // Returns the response list as FdtList<DtmResponseMessage>, the same type the progress
      // callback receives.
      return InvokeEndAsyncMethod<FdtList<DtmResponseMessage>>("EndSendMessages", asyncResult);
    }
    #endregion
    #endregion

    #region Event Invocation
    internal override InvokeResult RaiseEvent(string eventName, object[] parameters)
    {
      MulticastDelegate d = null;
      switch(eventName)
      {
        case "TransactionStarted":
          d = _transactionStarted;
          break;
        case "TransactionCommitted":
          d = _transactionCommitted;
          break;
        case "TransactionClosed":
          d = _transactionClosed;
          break;
        case "DtmSpecificEventOccured":
          d = _dtmSpecificEventOccured;
          break;
        default:
          // Unknown names return null, which is also what the JSON subclass ends up returning for
          // names that neither class handles.
          return null;
      }

      // d is null when the chosen event has no subscriber, and it is still passed on.
      return DoRaiseEvent(d, parameters);
    }
    #endregion

    protected override bool EventsIsRegisted()
    {
      // True with as few as one handler on any of the four events.
      return _transactionStarted != null || _transactionCommitted != null || _transactionClosed != null || _dtmSpecificEventOccured != null; 
    }
  }
}
