/*
 * Maps a requested interface Type to a new wrapper interactor around an object that implements
 * that interface. CreateInteractor checks the Type against a fixed chain of typeof comparisons and
 * builds the matching interactor class. It then calls Initialize on it with the object cast to
 * that interface, the shared infrastructure service and the parent interactor. Matching uses exact
 * Type equality, so only the listed interface types are accepted; any other Type, including null,
 * ends in an ArgumentException. No state is kept, so calls are independent of one another.
 */
using System;

namespace Fdt.InteractionManagement.Interactors
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to this assembly; being static, it
    /// holds nothing between calls.
    /// </summary>
    static class InteractorFactory
    {
        /// <summary>
        /// actualObject must implement fdtInterface: each branch applies an explicit cast, which
        /// throws InvalidCastException for an object of another kind, while a null actualObject
        /// passes the cast and reaches Initialize as null. The infrastructureService and parent are
        /// handed to the new interactor as given.
        /// </summary>
        public static InteractorBase CreateInteractor(object actualObject, Type fdtInterface, IInfrastructureService infrastructureService, InteractorBase parent)
        {
            // Type equality here is exact identity, so a class type, or an interface derived from
            // one listed here, does not match; the caller must pass the very interface Type.
            // Because all tested types differ, branch order does not change which interactor is
            // built.
            if (fdtInterface == typeof(Frame.IAuditTrail))
            {
                // A fresh interactor is created on every call, so two requests for the same object
                // yield two separate wrappers.
                var newInteractor = new AuditTrailInteractor();
                // Initialize runs before the return, so no caller receives an uninitialized
                // wrapper; the cast turns the untyped object into the interface this interactor
                // wraps.
                newInteractor.Initialize((Frame.IAuditTrail)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.Channels.IChannels))
            {
                var newInteractor = new ChannelsInteractor();
                newInteractor.Initialize((Dtm.Channels.IChannels)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.IChildDtmEvents))
            {
                var newInteractor = new ChildDtmEventsInteractor();
                newInteractor.Initialize((Dtm.IChildDtmEvents)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.Functions.ICommandFunction))
            {
                var newInteractor = new CommandFunctionInteractor();
                newInteractor.Initialize((Dtm.Functions.ICommandFunction)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Communication.ICommunicationChannel))
            {
                // Communication.ICommunicationChannel and Frame.ICommunicationChannelProxy in the
                // next branch are separate types with separate wrappers; an object requested under
                // the wrong one fails at the cast unless it implements both.
                var newInteractor = new CommunicationChannelInteractor();
                newInteractor.Initialize((Communication.ICommunicationChannel)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Frame.ICommunicationChannelProxy))
            {
                var newInteractor = new CommunicationChannelProxyInteractor();
                newInteractor.Initialize((Frame.ICommunicationChannelProxy)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Communication.ICommunication))
            {
                var newInteractor = new CommunicationInteractor();
                newInteractor.Initialize((Communication.ICommunication)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.IComparison))
            {
                var newInteractor = new ComparisonInteractor();
                newInteractor.Initialize((Dtm.IComparison)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Frame.Storage.IDataset))
            {
                // Frame.Storage supplies the dataset interfaces handled in this and the next two
                // branches.
                var newInteractor = new DatasetInteractor();
                newInteractor.Initialize((Frame.Storage.IDataset)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Frame.Storage.IDataSubsetDictionary))
            {
                // IDataSubsetDictionary and the following IDataSubset map to different wrappers,
                // so the Type passed decides which view of the object is wrapped.
                var newInteractor = new DataSubsetDictionaryInteractor();
                newInteractor.Initialize((Frame.Storage.IDataSubsetDictionary)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Frame.Storage.IDataSubset))
            {
                var newInteractor = new DataSubsetInteractor();
                newInteractor.Initialize((Frame.Storage.IDataSubset)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.AccessControl.IDeviceCustomConfiguration))
            {
                var newInteractor = new DeviceCustomConfigurationInteractor();
                newInteractor.Initialize((Dtm.AccessControl.IDeviceCustomConfiguration)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.DataAccess.IDeviceData))
            {
                var newInteractor = new DeviceDataInteractor();
                newInteractor.Initialize((Dtm.DataAccess.IDeviceData)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.IDtm3))
            {
                // Only the Type Dtm.IDtm3 is matched here; other interfaces that the same object
                // implements each need their own branch and their own Type.
                var newInteractor = new DtmInteractor();
                newInteractor.Initialize((Dtm.IDtm3)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.IDtmInfoBuilder2))
            {
                // As with IDtm3, the numbered IDtmInfoBuilder2 Type must be passed exactly.
                var newInteractor = new DtmInfoBuilderInteractor();
                newInteractor.Initialize((Dtm.IDtmInfoBuilder2)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.IDtmInformation))
            {
                // IDtmInformation, IDtmMessaging and IDtmUiMessaging further down are separate
                // entries; an object implementing several of them is wrapped once per requested
                // Type.
                var newInteractor = new DtmInformationInteractor();
                newInteractor.Initialize((Dtm.IDtmInformation)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.IDtmMessaging))
            {
                var newInteractor = new DtmMessagingInteractor();
                newInteractor.Initialize((Dtm.IDtmMessaging)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Frame.IDtmProxy))
            {
                var newInteractor = new DtmProxyInteractor();
                newInteractor.Initialize((Frame.IDtmProxy)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Frame.IDtmProxyRoleAccess))
            {
                // Frame.IDtmProxyRoleAccess here and Dtm.IDtmRoleAccess in the next branch are
                // distinct types in different namespaces, wrapped by different classes.
                var newInteractor = new DtmProxyRoleAccessInteractor();
                newInteractor.Initialize((Frame.IDtmProxyRoleAccess)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.IDtmRoleAccess))
            {
                var newInteractor = new DtmRoleAccessInteractor();
                newInteractor.Initialize((Dtm.IDtmRoleAccess)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.IDtmUiManagement))
            {
                var newInteractor = new DtmUiManagementInteractor();
                newInteractor.Initialize((Dtm.IDtmUiManagement)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.IDtmUiMessaging))
            {
                var newInteractor = new DtmUiMessagingInteractor();
                newInteractor.Initialize((Dtm.IDtmUiMessaging)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Frame.IFrame))
            {
                // Frame.IFrame and Frame.Ui.IFrameUi in the next branch are different types, each
                // mapped to its own wrapper.
                var newInteractor = new FrameInteractor();
                newInteractor.Initialize((Frame.IFrame)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Frame.Ui.IFrameUi))
            {
                var newInteractor = new FrameUiInteractor();
                newInteractor.Initialize((Frame.Ui.IFrameUi)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.Functions.IFunction))
            {
                // Dtm.Functions.IFunction is distinct from ICommandFunction above and from the
                // static-function interfaces below; each has its own wrapper.
                var newInteractor = new FunctionInteractor();
                newInteractor.Initialize((Dtm.Functions.IFunction)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.IHardwareInformation))
            {
                var newInteractor = new HardwareInformationInteractor();
                newInteractor.Initialize((Dtm.IHardwareInformation)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.AccessControl.IInstanceCustomConfiguration))
            {
                // The custom-configuration interfaces come from Dtm.AccessControl and the data
                // interfaces from Dtm.DataAccess; the instance variants here parallel the device
                // variants above, each with a separate wrapper.
                var newInteractor = new InstanceCustomConfigurationInteractor();
                newInteractor.Initialize((Dtm.AccessControl.IInstanceCustomConfiguration)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.DataAccess.IInstanceData))
            {
                var newInteractor = new InstanceDataInteractor();
                newInteractor.Initialize((Dtm.DataAccess.IInstanceData)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.Network.INetworkData))
            {
                var newInteractor = new NetworkDataInteractor();
                newInteractor.Initialize((Dtm.Network.INetworkData)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.INetworkInfoValidation))
            {
                // NetworkInfoValidationInteractor forwards validation asynchronously with progress
                // and cancellation, returning its call interactor as the IAsyncResult.
                var newInteractor = new NetworkInfoValidationInteractor();
                newInteractor.Initialize((Dtm.INetworkInfoValidation)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.IOnlineOperation))
            {
                var newInteractor = new OnlineOperationInteractor();
                newInteractor.Initialize((Dtm.IOnlineOperation)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Frame.IPhysicalTopology))
            {
                // PhysicalTopologyInteractor forwards the connection operations asynchronously
                // without progress callbacks; ITopology and ISubTopology below get their own
                // wrappers.
                var newInteractor = new PhysicalTopologyInteractor();
                newInteractor.Initialize((Frame.IPhysicalTopology)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.Network.IPorts))
            {
                // PortsInteractor forwards a single asynchronous port-info query.
                var newInteractor = new PortsInteractor();
                newInteractor.Initialize((Dtm.Network.IPorts)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.IO.IProcessData))
            {
                // Dtm.IO.IProcessData and Dtm.ProcessImage.IProcessImage in the next branch come
                // from different namespaces and get different wrappers.
                var newInteractor = new ProcessDataInteractor();
                newInteractor.Initialize((Dtm.IO.IProcessData)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.ProcessImage.IProcessImage))
            {
                var newInteractor = new ProcessImageInteractor();
                newInteractor.Initialize((Dtm.ProcessImage.IProcessImage)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Frame.IProcessImageValidation))
            {
                // The validation interface is taken from Frame, while IProcessImage in the branch
                // above comes from Dtm.ProcessImage.
                var newInteractor = new ProcessImageValidationInteractor();
                newInteractor.Initialize((Frame.IProcessImageValidation)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Frame.Ui.IProgressUi))
            {
                // ProgressUiInteractor also implements IDisposable and forwards Dispose to the
                // wrapped object, which must therefore implement IDisposable as well.
                var newInteractor = new ProgressUiInteractor();
                newInteractor.Initialize((Frame.Ui.IProgressUi)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.IReporting))
            {
                // ReportingInteractor reads the Reports property through a property interactor and
                // runs report generation through an asynchronous call interactor.
                var newInteractor = new ReportingInteractor();
                newInteractor.Initialize((Dtm.IReporting)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Communication.IScanning))
            {
                var newInteractor = new ScanningInteractor();
                newInteractor.Initialize((Communication.IScanning)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.Functions.IStaticFunction2))
            {
                // StaticFunctionInteractor derives from RootInteractor, so disposing it through
                // IDisposable releases an invoke job handler reference and calls Terminate; the
                // numbered IStaticFunction2 Type must be passed.
                var newInteractor = new StaticFunctionInteractor();
                newInteractor.Initialize((Dtm.Functions.IStaticFunction2)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Dtm.Functions.IStaticFunctionInformation))
            {
                // StaticFunctionInformationInteractor forwards its single query synchronously.
                var newInteractor = new StaticFunctionInformationInteractor();
                newInteractor.Initialize((Dtm.Functions.IStaticFunctionInformation)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Communication.ISubscription))
            {
                var newInteractor = new SubscriptionInteractor();
                newInteractor.Initialize((Communication.ISubscription)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Communication.ISubTopology))
            {
                // Communication.ISubTopology here and Frame.ITopology in the next branch are
                // different types with different wrappers.
                var newInteractor = new SubTopologyInteractor();
                newInteractor.Initialize((Communication.ISubTopology)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Frame.ITopology))
            {
                var newInteractor = new TopologyInteractor();
                newInteractor.Initialize((Frame.ITopology)actualObject, infrastructureService, parent);
                return newInteractor;
            }
            else if (fdtInterface == typeof(Frame.ITrace))
            {
                var newInteractor = new TraceInteractor();
                newInteractor.Initialize((Frame.ITrace)actualObject, infrastructureService, parent);
                return newInteractor;
            }

            // Reached only when no branch matched, including for a null fdtInterface; the message
            // comes from the resource class, and the parameter name matches the method's own
            // parameter.
            throw new ArgumentException(InteractionManagerResource.ArgumentExceptionInteractorForRequestedInterfaceNotAvailable, "fdtInterface");
        }
    }
}
