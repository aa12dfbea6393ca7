/*
 * Stands in locally for a remote DTM object behind IDtm3, forwarding each property read, property
 * write and method call by member name through the inherited invocation helpers, and keeping only
 * the Channels result locally. Handlers for the four DTM events are held in delegate fields
 * guarded by one lock. Each add calls CheckKeepAlive, and each remove that empties its field calls
 * CheckAllowCollection. Incoming notifications arrive through RaiseEvent, which picks a delegate
 * field by event name and hands it to DoRaiseEvent. EventsIsRegisted reports whether any field
 * still holds a handler. Asynchronous operations follow the Begin/End pattern, where each End call
 * takes the IAsyncResult returned by its Begin call.
 */
using Fdt.ClrExtension.Common.Interactions;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;
using Fdt.Dtm;
using Fdt.Dtm.AccessControl;
using Fdt.Dtm.Channels;
using Fdt.Dtm.DataAccess;
using Fdt.Dtm.Functions;
using Fdt.Dtm.IO;
using Fdt.Dtm.Network;
using Fdt.Dtm.ProcessImage;
using Fdt.Frame;
using Fdt.Frame.Storage;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
  /// <summary>
  /// Implements IDtm3 explicitly, so its members are reachable only through an IDtm3 reference. It
  /// derives from RootRemoteProxy, while the other non-JSON proxies in this group derive from
  /// RemoteProxyBase.
  /// </summary>
  [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
  internal class DtmRemoteProxy : RootRemoteProxy, IDtm3
  {
    #region members
    /// <summary>
    /// Guards all four handler fields below, so that a subscribe or unsubscribe and the
    /// CheckKeepAlive or CheckAllowCollection call that follows it run as one step with respect to
    /// other subscribers.
    /// </summary>
    private readonly object _eventHandlerLock = new object();
    ActiveTypeChangedEventHandler _activeTypeChanged;
    OnlineStateChangedEventHandler _onlineStateChanged;
    DeviceTypeCheckFinishedEventHandler _deviceTypeCheckFinished;
    CommunicationInProgressChangedEventHandler _communicationInProgressChanged;
    /// <summary>
    /// Holds the Channels result after the first non-null read and stays null until then.
    /// </summary>
    Fdt.Dtm.Channels.IChannels _channels;
    #endregion

    #region constructor
    public DtmRemoteProxy(ObjectReference objectReference, IManagedObjectTable managedObjectTable, IGenericInvocation remoteInvocation)
      : base(objectReference, managedObjectTable, remoteInvocation)
    {
    }
    #endregion

    #region event handler

    #region IDtm.ActiveTypeChanged 
    event ActiveTypeChangedEventHandler IDtm3.ActiveTypeChanged
    {
      add
      {
        lock (_eventHandlerLock)
        {
          _activeTypeChanged += value;
          // Called on every add, including when the field already had handlers, and called while
          // the lock is still held.
          CheckKeepAlive();
        }
      }
      remove
      {
        lock (_eventHandlerLock)
        {
          _activeTypeChanged -= value;

          // Only the removal of the last handler for this event reaches CheckAllowCollection.
          // Removing a handler that was never added from an empty field still yields null, so
          // CheckAllowCollection is called again.
          if (_activeTypeChanged == null)
          {
            CheckAllowCollection();
          }
        }
      }
    }
    #endregion

    #region IDtm.OnlineStateChanged
    event OnlineStateChangedEventHandler IDtm3.OnlineStateChanged
    {
      add
      {
        lock (_eventHandlerLock)
        {
          _onlineStateChanged += value;
          CheckKeepAlive();
        }
      }
      remove
      {
        lock (_eventHandlerLock)
        {
          _onlineStateChanged -= value;

          // Only this event's field is tested here, so handlers still attached to the other three
          // events do not prevent the CheckAllowCollection call.
          if (_onlineStateChanged == null)
          {
            CheckAllowCollection();
          }
        }
      }
    }
    #endregion

    #region IDtm.DeviceTypeCheckFinished
    event DeviceTypeCheckFinishedEventHandler IDtm3.DeviceTypeCheckFinished
    {
      add
      {
        lock (_eventHandlerLock)
        {
          _deviceTypeCheckFinished += value;
          CheckKeepAlive();
        }
      }
      remove
      {
        lock (_eventHandlerLock)
        {
          _deviceTypeCheckFinished -= value;

          if (_deviceTypeCheckFinished == null)
          {
            CheckAllowCollection();
          }
        }
      }
    }
    #endregion

    #region IDtmextended.CommunicationInProgressChanged
    event CommunicationInProgressChangedEventHandler IDtm3.CommunicationInProgressChanged
    {
      add
      {
        lock (_eventHandlerLock)
        {
          _communicationInProgressChanged += value;
          CheckKeepAlive();
        }
      }
      remove
      {
        lock (_eventHandlerLock)
        {
          _communicationInProgressChanged -= value;

          if (_communicationInProgressChanged == null)
          {
            CheckAllowCollection();
          }
        }
      }
    }
    #endregion

    #endregion

    #region properties

    #region IDtm.DtmInformation

    IDtmInformation IDtm3.DtmInformation
    {
      // Each read of this getter, and of every other getter except Channels, makes a fresh
      // InvokePropertyGet call by member name; no result is kept locally.
      get { return InvokePropertyGet<IDtmInformation>("DtmInformation"); }
    }
    #endregion

    #region IDtm.DtmUiManagement
    IDtmUiManagement IDtm3.DtmUiManagement
    {
      get { return InvokePropertyGet<IDtmUiManagement>("DtmUiManagement"); }
    }
    #endregion

    #region IDtm.DtmUiMessaging
    IDtmUiMessaging IDtm3.DtmUiMessaging
    {
      get { return InvokePropertyGet<IDtmUiMessaging>("DtmUiMessaging"); }
    }
    #endregion

    #region IDtm.HardwareInformation
    IHardwareInformation IDtm3.HardwareInformation
    {
      get { return InvokePropertyGet<IHardwareInformation>("HardwareInformation"); }
    }
    #endregion

    #region IDtm.OnlineOperations
    IOnlineOperation IDtm3.OnlineOperations
    {
      get { return InvokePropertyGet<IOnlineOperation>("OnlineOperations"); }
    }
    #endregion

    #region IDtmextended.Channels
    Fdt.Dtm.Channels.IChannels IDtm3.Channels
    {
      get
      {
        // Caches the first non-null result. A null answer is not stored, so the next read asks
        // again. For example, a first read that returns a channel collection stores it, and a
        // second read returns that same reference without any invocation.
        return _channels ?? (_channels = InvokePropertyGet<Fdt.Dtm.Channels.IChannels>("Channels"));
      }
    }
    #endregion

    #region IDtmextended.DeviceData
    IDeviceData IDtm3.DeviceData
    {
      get { return InvokePropertyGet<IDeviceData>("DeviceData"); }
    }
    #endregion

    #region IDtmextended.InstanceData
    IInstanceData IDtm3.InstanceData
    {
      get { return InvokePropertyGet<IInstanceData>("InstanceData"); }
    }
    #endregion

    #region IDtmextended.Functions
    IFunction IDtm3.Functions
    {
      get { return InvokePropertyGet<IFunction>("Functions"); }
    }
    #endregion

    #region IDtmextended.CommandFunction
    ICommandFunction IDtm3.CommandFunction
    {
      get { return InvokePropertyGet<ICommandFunction>("CommandFunction"); }
    }
    #endregion

    #region IDtmextended.NetworkData
    INetworkData IDtm3.NetworkData
    {
      get { return InvokePropertyGet<INetworkData>("NetworkData"); }
    }
    #endregion

    #region IDtmextended.ProcessData
    IProcessData IDtm3.ProcessData
    {
      get { return InvokePropertyGet<IProcessData>("ProcessData"); }
    }
    #endregion

    #region IDtmextended.ProcessImage
    IProcessImage IDtm3.ProcessImage
    {
      get { return InvokePropertyGet<IProcessImage>("ProcessImage"); }
    }
    #endregion

    #region IDtmextended.ChildDtmEvents
    IChildDtmEvents IDtm3.ChildDtmEvents
    {
      get { return InvokePropertyGet<IChildDtmEvents>("ChildDtmEvents"); }
    }
    #endregion

    #region IDtmextended.Comparison

    IComparison IDtm3.Comparison
    {
      get { return InvokePropertyGet<IComparison>("Comparison"); }
    }
    #endregion

    #region IDtmextended.Reporting
    IReporting IDtm3.Reporting
    {
      get { return InvokePropertyGet<IReporting>("Reporting"); }
    }
    #endregion

    #region IDtmextended.NetworkInfoValidation
    INetworkInfoValidation IDtm3.NetworkInfoValidation
    {
      get { return InvokePropertyGet<INetworkInfoValidation>("NetworkInfoValidation"); }
    }
    #endregion

    #region IDtmextended.Ports
    IPorts IDtm3.Ports
    {
      get { return InvokePropertyGet<IPorts>("Ports"); }
    }
    #endregion

    #region IDtmextended.DtmMessaging
    IDtmMessaging IDtm3.DtmMessaging
    {
      get { return InvokePropertyGet<IDtmMessaging>("DtmMessaging"); }
    }
    #endregion

    #region IDTMextended.InstanceCustomConfiguration
    IInstanceCustomConfiguration IDtm3.InstanceCustomConfiguration
    {
      get { return InvokePropertyGet<IInstanceCustomConfiguration>("InstanceCustomConfiguration"); }
    }
    #endregion

    #region IDTMextended.DeviceCustomConfiguration
    IDeviceCustomConfiguration IDtm3.DeviceCustomConfiguration
    {
      get { return InvokePropertyGet<IDeviceCustomConfiguration>("DeviceCustomConfiguration"); }
    }
    #endregion

    #region IDtm.FdtVersion
    Version IDtm3.FdtVersion
    {
      get { return InvokePropertyGet<Version>("FdtVersion"); }
    }
    #endregion

    #region IDtm.DtmSystemTag
    Guid IDtm3.DtmSystemTag
    {
      get { return InvokePropertyGet<Guid>("DtmSystemTag"); }
    }
    #endregion

    #region IDtm.DtmSystemGuiLabel
    string IDtm3.DtmSystemGuiLabel
    {
      get { return InvokePropertyGet<string>("DtmSystemGuiLabel"); }
      // Writes go through InvokePropertySet under the same member name that the getter reads.
      set { InvokePropertySet<string>("DtmSystemGuiLabel", value); }
    }
    #endregion

    #region IDtm.ActiveType
    TypeInfo IDtm3.ActiveType
    {
      get { return InvokePropertyGet<TypeInfo>("ActiveType"); }
    }
    #endregion

    #region IDtmextended.TraceLevel
    TraceEventType IDtm3.TraceLevel
    {
      get { return InvokePropertyGet<TraceEventType>("TraceLevel"); }
      // This and DtmSystemGuiLabel are the only properties here with a setter, and both use one
      // member name for read and write.
      set { InvokePropertySet<TraceEventType>("TraceLevel", value); }
    }
    #endregion

    #endregion

    #region methods

    #region IDtm.Init
    void IDtm3.Init(string dtmRootPath, string dtmInitData, Guid dtmSystemTag, UserInfo userInfo, IFrame frame)
    {
      // The generic type arguments list the parameter types in call order, matching the five
      // arguments passed after the member name.
      InvokeSynchroneousMethodVoid<string, string, Guid, UserInfo, IFrame>("Init", dtmRootPath, dtmInitData, dtmSystemTag, userInfo, frame);
    }
    #endregion

    #region IDtm.InitData
    void IDtm3.InitData(Guid typeId, IDataset dataset)
    {
      InvokeSynchroneousMethodVoid<Guid, IDataset>("InitData", typeId, dataset);
    }
    #endregion

    #region IDtm.LoadData
    void IDtm3.LoadData(IDataset dataset, bool isCloned, FdtList<ChangedTopologyNodes> newChildTopology)
    {
      // Both LoadData overloads use the member name "LoadData". They differ only in the generic
      // type arguments and values passed: (IDataset, bool, FdtList) here and (Guid, IDataset) in
      // the overload below.
      InvokeSynchroneousMethodVoid<IDataset, bool, FdtList<ChangedTopologyNodes>>("LoadData", dataset, isCloned, newChildTopology);
    }
    #endregion

    #region IDtmextended.LoadData
    void IDtm3.LoadData(Guid newTypeId, IDataset dataset)
    {
      InvokeSynchroneousMethodVoid<Guid, IDataset>("LoadData", newTypeId, dataset);
    }
    #endregion

    #region IDtm.BeginConfiguration
    IAsyncResult IDtm3.BeginConfiguration(ProgressCallback progress, AsyncCallback callback, object asyncState)
    {
      // Returns the IAsyncResult that EndConfiguration expects; progress, callback and asyncState
      // are passed through unchanged.
      return InvokeBeginAsyncMethod("BeginConfiguration", progress, callback, asyncState);
    }
    #endregion

    #region IDtm.EndConfiguration
    void IDtm3.EndConfiguration(IAsyncResult asyncResult)
    {
      InvokeEndAsyncMethodVoid("EndConfiguration", asyncResult);
    }
    #endregion

    #region IDtm.Run
    void IDtm3.Run()
    {
      // Takes no arguments, so the non-generic void helper is used.
      InvokeSynchroneousMethodVoid("Run");
    }
    #endregion

    #region IDtm.EnableCommunication2
    void IDtm3.EnableCommunication2(ICommunicationChannelProxy parentCommunicationChannel, ConnectMode onlineConnectMode, DeviceTypeCheckMode deviceTypeCheckMode)
    {
      InvokeSynchroneousMethodVoid<ICommunicationChannelProxy, ConnectMode, DeviceTypeCheckMode>("EnableCommunication2", parentCommunicationChannel, onlineConnectMode, deviceTypeCheckMode);
    }
    #endregion

    #region IDtm.DisableCommunication
    void IDtm3.DisableCommunication()
    {
      InvokeSynchroneousMethodVoid("DisableCommunication");
    }
    #endregion

    #region IDtm.BeginStopCommunication
    IAsyncResult IDtm3.BeginStopCommunication(ProgressCallback progress, AsyncCallback callback, object asyncState)
    {
      return InvokeBeginAsyncMethod("BeginStopCommunication", progress, callback, asyncState);
    }
    #endregion

    #region IDtm.EndStopCommunication
    void IDtm3.EndStopCommunication(IAsyncResult asyncResult)
    {
      InvokeEndAsyncMethodVoid("EndStopCommunication", asyncResult);
    }
    #endregion

    #region IDtm.BeginRelease
    IAsyncResult IDtm3.BeginRelease(bool deleteInstance, ProgressCallback progress, AsyncCallback callback, object asyncState)
    {
      // deleteInstance is passed as the single typed argument ahead of progress, callback and
      // state. That is why the generic form with bool is used here and not in the other Begin
      // methods.
      return InvokeBeginAsyncMethod<bool>("BeginRelease", deleteInstance, progress, callback, asyncState);
    }
    #endregion

    #region IDtm.EndRelease
    void IDtm3.EndRelease(IAsyncResult asyncResult)
    {
      InvokeEndAsyncMethodVoid("EndRelease", asyncResult);
    }
    #endregion

    #region IDtm.GetDtmRoleAccess
    IDtmRoleAccess IDtm3.GetDtmRoleAccess(Guid roleId)
    {
      // The first generic argument is the return type and the second is the parameter type, unlike
      // the void helper, whose generic arguments are all parameter types.
      return InvokeSynchroneousMethod<IDtmRoleAccess, Guid>("GetDtmRoleAccess", roleId);
    }
    #endregion

    #endregion

    #region Event Invocation
    /// <summary>
    /// Maps an incoming event name to the matching handler field. Names this proxy does not know
    /// return null without calling DoRaiseEvent.
    /// </summary>
    internal override InvokeResult RaiseEvent(string eventName, object[] parameters)
    {
      MulticastDelegate d = null;
      switch(eventName)
      {
        case "ActiveTypeChanged":
          d = _activeTypeChanged;
          break;
        case "OnlineStateChanged":
          d = _onlineStateChanged;
          break;
        case "DeviceTypeCheckFinished":
          d = _deviceTypeCheckFinished;
          break;
        case "CommunicationInProgressChanged":
          d = _communicationInProgressChanged;
          break;
        default:
          return null;
      }

      // The field's current delegate is passed even when no handler is attached, so d may be null
      // here.
      return DoRaiseEvent(d, parameters);
    }
    #endregion

    /// <summary>
    /// True while at least one of the four event fields holds a handler. For example, with only
    /// OnlineStateChanged subscribed it returns true even though the other three fields are null.
    /// </summary>
    protected override bool EventsIsRegisted()
    {
      return _activeTypeChanged != null || _onlineStateChanged != null || _deviceTypeCheckFinished != null || _communicationInProgressChanged != null;
    }
  }
}
