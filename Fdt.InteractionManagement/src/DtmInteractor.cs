/*
 * Presents an IDtm3 object through an interactor that routes every property and method to it via
 * the infrastructure service. Properties go through a property interactor given the property name
 * and a getter or setter lambda. Plain methods go through a synchronous call interactor. Each of
 * the three Begin/End pairs goes through an AsyncCallInteractor: the Begin method returns it as
 * the IAsyncResult, and the matching End method validates it with CheckAsyncResult, finishes it
 * with EndXyz and disposes it. The four wrapped events are attached in AddEventHandlers, which
 * Initialize calls. They are detached in RemoveEventHandlers, which Terminate calls after
 * terminating the interactors created under this one.
 */
using System;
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
using Fdt.InteractionManagement.Interactors.MethodInteractors;

namespace Fdt.InteractionManagement.Interactors
{
    /// <summary>
    /// A root interactor for IDtm3. The wrapped object's events are raised again from this
    /// interactor until it is terminated.
    /// </summary>
    class DtmInteractor : RootInteractor<IDtm3>, IDtm3
    {
        #region IDtm3 Members

        /// <summary>
        /// Subscribers attach to this interactor's own event field; the wrapped object only ever
        /// holds the private relay handlers, one per event.
        /// </summary>
        public event ActiveTypeChangedEventHandler ActiveTypeChanged;

        public event OnlineStateChangedEventHandler OnlineStateChanged;

        public event DeviceTypeCheckFinishedEventHandler DeviceTypeCheckFinished;

        public event CommunicationInProgressChangedEventHandler CommunicationInProgressChanged;

        /// <summary>
        /// Each getter asks the infrastructure service for a property interactor on every read, and
        /// with InfrastructureService that is a new PropertyInteractor each time. It passes the
        /// property name as a string literal along with a lambda. The literal does not follow a
        /// rename of the property, so keep the two in step.
        /// </summary>
        public IDtmInformation DtmInformation
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("DtmInformation", () => WrappedObject.DtmInformation); }
        }

        public IDtmUiManagement DtmUiManagement
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("DtmUiManagement", () => WrappedObject.DtmUiManagement); }
        }

        public IDtmUiMessaging DtmUiMessaging
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("DtmUiMessaging", () => WrappedObject.DtmUiMessaging); }
        }

        public IHardwareInformation HardwareInformation
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("HardwareInformation", () => WrappedObject.HardwareInformation); }
        }

        public IOnlineOperation OnlineOperations
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("OnlineOperations", () => WrappedObject.OnlineOperations); }
        }

        public IChannels Channels
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("Channels", () => WrappedObject.Channels); }
        }

        public IDeviceData DeviceData
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("DeviceData", () => WrappedObject.DeviceData); }
        }

        public IInstanceData InstanceData
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("InstanceData", () => WrappedObject.InstanceData); }
        }

        public IFunction Functions
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("Functions", () => WrappedObject.Functions); }
        }

        public ICommandFunction CommandFunction
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("CommandFunction", () => WrappedObject.CommandFunction); }
        }

        public INetworkData NetworkData
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("NetworkData", () => WrappedObject.NetworkData); }
        }

        public IProcessData ProcessData
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("ProcessData", () => WrappedObject.ProcessData); }
        }

        public IProcessImage ProcessImage
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("ProcessImage", () => WrappedObject.ProcessImage); }
        }

        public IChildDtmEvents ChildDtmEvents
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("ChildDtmEvents", () => WrappedObject.ChildDtmEvents); }
        }

        public IComparison Comparison
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("Comparison", () => WrappedObject.Comparison); }
        }

        public IReporting Reporting
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("Reporting", () => WrappedObject.Reporting); }
        }

        public INetworkInfoValidation NetworkInfoValidation
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("NetworkInfoValidation", () => WrappedObject.NetworkInfoValidation); }
        }

        public IPorts Ports
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("Ports", () => WrappedObject.Ports); }
        }

        public IDtmMessaging DtmMessaging
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("DtmMessaging", () => WrappedObject.DtmMessaging); }
        }

        public IInstanceCustomConfiguration InstanceCustomConfiguration
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("InstanceCustomConfiguration", () => WrappedObject.InstanceCustomConfiguration); }
        }

        public IDeviceCustomConfiguration DeviceCustomConfiguration
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("DeviceCustomConfiguration", () => WrappedObject.DeviceCustomConfiguration); }
        }

        /// <summary>
        /// Version is a class but not an interface, and GetResultInteractor passes any
        /// non-interface result back unchanged, so no interactor is ever created for such a value
        /// there.
        /// </summary>
        public Version FdtVersion
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("FdtVersion", () => WrappedObject.FdtVersion); }
        }

        public Guid DtmSystemTag
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("DtmSystemTag", () => WrappedObject.DtmSystemTag); }
        }

        public string DtmSystemGuiLabel
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("DtmSystemGuiLabel", () => WrappedObject.DtmSystemGuiLabel); }
            // PropertySet receives a lambda that assigns newValue to the wrapped object, and it
            // receives the incoming value separately, so the assignment happens only when
            // PropertySet invokes the lambda with that value.
            set { InfrastructureService.CreatePropertyInteractor(this).PropertySet("DtmSystemGuiLabel", newValue => WrappedObject.DtmSystemGuiLabel = newValue, value); }
        }

        public TypeInfo ActiveType
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("ActiveType", () => WrappedObject.ActiveType); }
        }

        public TraceEventType TraceLevel
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("TraceLevel", () => WrappedObject.TraceLevel); }
            set { InfrastructureService.CreatePropertyInteractor(this).PropertySet("TraceLevel", newValue => WrappedObject.TraceLevel = newValue, value); }
        }

        /// <summary>
        /// Init's five arguments, including the IFrame, go to MethodCall in the order of the
        /// wrapped Init's parameters. The method group WrappedObject.Init is bound to the current
        /// wrapped object when this line runs.
        /// </summary>
        public void Init(string dtmRootPath, string dtmInitData, Guid dtmSystemTag, UserInfo userInfo, IFrame frame)
        {
            InfrastructureService.CreateSynchronousCallInteractor(this).MethodCall(WrappedObject.Init, dtmRootPath, dtmInitData, dtmSystemTag, userInfo, frame);
        }

        public void InitData(Guid typeId, IDataset dataset)
        {
            InfrastructureService.CreateSynchronousCallInteractor(this).MethodCall(WrappedObject.InitData, typeId, dataset);
        }

        /// <summary>
        /// The wrapped LoadData is overloaded. The argument list passed with the method group is
        /// what matches it to the three-parameter overload here and to the two-parameter one below.
        /// </summary>
        public void LoadData(IDataset dataset, bool isCloned, FdtList<ChangedTopologyNodes> newChildTopology)
        {
            InfrastructureService.CreateSynchronousCallInteractor(this).MethodCall(WrappedObject.LoadData, dataset, isCloned, newChildTopology);
        }

        public void LoadData(Guid newTypeId, IDataset dataset)
        {
            InfrastructureService.CreateSynchronousCallInteractor(this).MethodCall(WrappedObject.LoadData, newTypeId, dataset);
        }

        /// <summary>
        /// Starts the wrapped configuration asynchronously. The returned IAsyncResult is the
        /// AsyncCallInteractor itself, and EndConfiguration later requires exactly that object.
        /// </summary>
        public IAsyncResult BeginConfiguration(ProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            // The same progress, callback and asyncState reach both the call interactor's factory
            // and BeginXyzPa below, and the factory also receives this interactor, which ties the
            // call to it.
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, progress, callback, asyncState);

            asyncCallInteractor.BeginXyzPa(WrappedObject.BeginConfiguration, progress, callback, asyncState);

            return asyncCallInteractor;
        }

        public void EndConfiguration(IAsyncResult asyncResult)
        {
            // CheckAsyncResult throws ArgumentException when asyncResult is null, is another
            // IAsyncResult type, or is an AsyncCallInteractor not listed among this interactor's
            // open calls.
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            // EndXyz finishes the call with the wrapped EndConfiguration, and Dispose below runs
            // only after EndXyz returns normally.
            asyncCallInteractor.EndXyz(WrappedObject.EndConfiguration);
            asyncCallInteractor.Dispose();
        }

        public void Run()
        {
            InfrastructureService.CreateSynchronousCallInteractor(this).MethodCall(WrappedObject.Run);
        }

        public void EnableCommunication2(ICommunicationChannelProxy parentCommunicationChannel, ConnectMode onlineConnectMode, DeviceTypeCheckMode deviceTypeCheckMode)
        {
            InfrastructureService.CreateSynchronousCallInteractor(this).MethodCall(WrappedObject.EnableCommunication2, parentCommunicationChannel, onlineConnectMode, deviceTypeCheckMode);
        }

        public void DisableCommunication()
        {
            InfrastructureService.CreateSynchronousCallInteractor(this).MethodCall(WrappedObject.DisableCommunication);
        }

        /// <summary>
        /// Follows the same Begin pattern as BeginConfiguration; only EndStopCommunication with
        /// this returned object completes the call.
        /// </summary>
        public IAsyncResult BeginStopCommunication(ProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, progress, callback, asyncState);

            asyncCallInteractor.BeginXyzPa(WrappedObject.BeginStopCommunication, progress, callback, asyncState);

            return asyncCallInteractor;
        }

        public void EndStopCommunication(IAsyncResult asyncResult)
        {
            // As in EndConfiguration, the call is validated, finished through the wrapped End
            // method, and then its call interactor is disposed.
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            asyncCallInteractor.EndXyz(WrappedObject.EndStopCommunication);
            asyncCallInteractor.Dispose();
        }

        public IAsyncResult BeginRelease(bool deleteInstance, ProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, progress, callback, asyncState);

            // deleteInstance is passed to BeginXyzPa ahead of progress, callback and asyncState,
            // mirroring the wrapped BeginRelease's parameter order, while the call interactor
            // factory receives only the last three.
            asyncCallInteractor.BeginXyzPa(WrappedObject.BeginRelease, deleteInstance, progress, callback, asyncState);

            return asyncCallInteractor;
        }

        public void EndRelease(IAsyncResult asyncResult)
        {
            // A call started by BeginStopCommunication or BeginConfiguration passes this check
            // only if it is an open call of this same interactor.
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            asyncCallInteractor.EndXyz(WrappedObject.EndRelease);
            asyncCallInteractor.Dispose();
        }

        public IDtmRoleAccess GetDtmRoleAccess(Guid roleId)
        {
            // Unlike the other synchronous calls, this one returns a value: whatever MethodCall
            // yields for the wrapped GetDtmRoleAccess(roleId) is returned directly.
            return InfrastructureService.CreateSynchronousCallInteractor(this).MethodCall(WrappedObject.GetDtmRoleAccess, roleId);
        }

        #endregion

        /// <summary>
        /// Initialize calls this once WrappedObject is set. The relays are private methods, so
        /// RemoveEventHandlers can detach equal delegates for the same handlers.
        /// </summary>
        protected override void AddEventHandlers()
        {
            WrappedObject.ActiveTypeChanged += OnActiveTypeChanged;
            WrappedObject.OnlineStateChanged += OnOnlineStateChanged;
            WrappedObject.DeviceTypeCheckFinished += OnDeviceTypeCheckFinished;
            WrappedObject.CommunicationInProgressChanged += OnCommunicationInProgressChanged;
        }

        /// <summary>
        /// Terminate calls this after the interactors created under this one have been terminated.
        /// Each -= matches one += in AddEventHandlers, so the two lists must stay in step.
        /// </summary>
        protected override void RemoveEventHandlers()
        {
            WrappedObject.ActiveTypeChanged -= OnActiveTypeChanged;
            WrappedObject.OnlineStateChanged -= OnOnlineStateChanged;
            WrappedObject.DeviceTypeCheckFinished -= OnDeviceTypeCheckFinished;
            WrappedObject.CommunicationInProgressChanged -= OnCommunicationInProgressChanged;
        }

        private void OnActiveTypeChanged(TypeInfo activeType)
        {
            // With no subscriber, the null-conditional invoke drops the wrapped event without
            // throwing; otherwise activeType is passed on unchanged.
            ActiveTypeChanged?.Invoke(activeType);
        }

        private void OnOnlineStateChanged(bool online)
        {
            // The online flag reaches this interactor's subscribers unchanged, or is dropped when
            // there are none.
            OnlineStateChanged?.Invoke(online);
        }

        private void OnDeviceTypeCheckFinished(bool deviceTypeMatches)
        {
            DeviceTypeCheckFinished?.Invoke(deviceTypeMatches);
        }

        private void OnCommunicationInProgressChanged(bool inProgress)
        {
            CommunicationInProgressChanged?.Invoke(inProgress);
        }
    }
}
