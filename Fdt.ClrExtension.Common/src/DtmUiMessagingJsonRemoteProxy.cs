/*
 * Extends the UI messaging proxy with two JSON-style events and a FITS request/response exchange,
 * reusing the base class's protected lock so all six handler fields are guarded together. Event
 * dispatch tries the two fields declared here first and passes every other name to the base
 * RaiseEvent. EventsIsRegisted is true if either these fields or the base fields hold handlers.
 * Sending follows Begin, an optional Cancel, then End, all on the same IAsyncResult.
 */
using Fdt.ClrExtension.Common.Interactions;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;
using Fdt.Fits;
using OEMFDTContainer.DtmRuntime.Ui;
using System;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
  /// <summary>
  /// Implements IDtmUiMessagingJson on top of DtmUiMessagingRemoteProxy, so one instance serves
  /// both the base messaging interface and the JSON messaging interface.
  /// </summary>
  internal class DtmUiMessagingJsonRemoteProxy : DtmUiMessagingRemoteProxy, IDtmUiMessagingJson
  {
    #region members
    Action<FdtFitsDataSubSetInfo[]> _transactionCommittedJson;
    Action<DtmWebUiMessage[]> _dtmSpecificEventOccuredJson;
    #endregion

    #region constructor
    public DtmUiMessagingJsonRemoteProxy(ObjectReference objectReference, IManagedObjectTable managedObjectTable, IGenericInvocation remoteInvocation)
      : base(objectReference, managedObjectTable, remoteInvocation)
    {
    }
    #endregion

    #region event handler

    #region IDtmUiMessagingJason.DtmSpecificEventOccuredJson
    event Action<DtmWebUiMessage[]> IDtmUiMessagingJson.DtmSpecificEventOccuredJson
    {
      add
      {
        lock (_eventHandlerLock)
        {
          _dtmSpecificEventOccuredJson += value;
          CheckKeepAlive();
        }
      }
      remove
      {
        lock (_eventHandlerLock)
        {
          _dtmSpecificEventOccuredJson -= value;

          if (_dtmSpecificEventOccuredJson == null)
          {
            CheckAllowCollection();
          }
        }
      }
    }
    #endregion

    #region IDtmUiMessagingJason.TransactionCommittedJson
    event Action<FdtFitsDataSubSetInfo[]> IDtmUiMessagingJson.TransactionCommittedJson
    {
      add
      {
        lock (_eventHandlerLock)
        {
          _transactionCommittedJson  += value;
          CheckKeepAlive();
        }
      }
      remove
      {
        lock (_eventHandlerLock)
        {
          _transactionCommittedJson -= value;

          if (_transactionCommittedJson == null)
          {
            CheckAllowCollection();
          }
        }
      }
    }
    #endregion
    #endregion

    #region methods

    #region IDtmUiMessagingJson.BeginSendMessagesJson
    public IAsyncResult BeginSendMessagesJson(FdtFitsRequest request, AsyncCallback callback, object asyncState)
    {
      // Unlike the base BeginSendMessages, no progress callback is passed; the request is the
      // single typed argument.
      return InvokeBeginAsyncMethod<FdtFitsRequest>("BeginSendMessagesJson", request, callback, asyncState);
    }
    #endregion

    #region IDtmUiMessagingJson.CancelSendMessagesJson
    public void CancelSendMessagesJson(IAsyncResult asyncResult)
    {
      // Identifies the operation to cancel by the IAsyncResult returned from
      // BeginSendMessagesJson.
      InvokeCancelAsyncMethod("CancelSendMessagesJson", asyncResult);
    }
    #endregion

    #region IDtmUiMessagingJson.EndSendMessagesJson
    public FdtFitsResponse EndSendMessagesJson(IAsyncResult asyncResult)
    {
      return InvokeEndAsyncMethod<FdtFitsResponse>("EndSendMessagesJson", asyncResult);
    }
    #endregion
    #endregion

    #region Event Invocation
    internal override InvokeResult RaiseEvent(string eventName, object[] parameters)
    {
      MulticastDelegate d = null;
      switch(eventName)
      {
        case "TransactionCommittedJson":
          d = _transactionCommittedJson;
          break;
        case "DtmSpecificEventOccuredJson":
          d = _dtmSpecificEventOccuredJson;
          break;
        default:
          // Names not handled here go to DtmUiMessagingRemoteProxy.RaiseEvent, which handles the
          // four base events and returns null for anything else.
          return base.RaiseEvent(eventName, parameters);
      }

      return DoRaiseEvent(d, parameters);
    }
    #endregion

    protected override bool EventsIsRegisted()
    {
      // The base check is evaluated last, and only when both JSON fields are null.
      return _transactionCommittedJson != null || _dtmSpecificEventOccuredJson != null || base.EventsIsRegisted(); 
    }
  }
}
