// Stand-in for the Fdt.Dtm interface assembly: only the types and members that Program uses.
using System;
using Fdt.Dtm.AccessControl;
using Fdt.Dtm.Channels;
using Fdt.Dtm.DataAccess;
using Fdt.Dtm.Functions;
using Fdt.Dtm.IO;
using Fdt.Dtm.Network;
using Fdt.Dtm.ProcessImage;
using Fdt.Dtm.Reporting;
using Fdt.Frame;
using Fdt.Frame.Storage;

namespace Fdt.Dtm
{
    public interface IDtm3
    {
        event ActiveTypeChangedEventHandler ActiveTypeChanged;
        event OnlineStateChangedEventHandler OnlineStateChanged;
        event DeviceTypeCheckFinishedEventHandler DeviceTypeCheckFinished;
        event CommunicationInProgressChangedEventHandler CommunicationInProgressChanged;

        IDtmInformation DtmInformation { get; }
        IDtmUiManagement DtmUiManagement { get; }
        IDtmUiMessaging DtmUiMessaging { get; }
        IHardwareInformation HardwareInformation { get; }
        IOnlineOperation OnlineOperations { get; }
        IChannels Channels { get; }
        IDeviceData DeviceData { get; }
        IInstanceData InstanceData { get; }
        IFunction Functions { get; }
        ICommandFunction CommandFunction { get; }
        INetworkData NetworkData { get; }
        IProcessData ProcessData { get; }
        IProcessImage ProcessImage { get; }
        IChildDtmEvents ChildDtmEvents { get; }
        IComparison Comparison { get; }
        IReporting Reporting { get; }
        INetworkInfoValidation NetworkInfoValidation { get; }
        IPorts Ports { get; }
        IDtmMessaging DtmMessaging { get; }
        IInstanceCustomConfiguration InstanceCustomConfiguration { get; }
        IDeviceCustomConfiguration DeviceCustomConfiguration { get; }
        Version FdtVersion { get; }
        Guid DtmSystemTag { get; }
        string DtmSystemGuiLabel { get; set; }
        TypeInfo ActiveType { get; }
        TraceEventType TraceLevel { get; set; }

        void Init(string dtmRootPath, string dtmInitData, Guid dtmSystemTag, UserInfo userInfo, IFrame frame);
        void InitData(Guid typeId, IDataset dataset);
        void LoadData(IDataset dataset, bool isCloned, FdtList<ChangedTopologyNodes> newChildTopology);
        void LoadData(Guid newTypeId, IDataset dataset);
        IAsyncResult BeginConfiguration(ProgressCallback progress, AsyncCallback callback, object asyncState);
        void EndConfiguration(IAsyncResult asyncResult);
        void Run();
        void EnableCommunication2(ICommunicationChannelProxy parentCommunicationChannel, ConnectMode onlineConnectMode, DeviceTypeCheckMode deviceTypeCheckMode);
        void DisableCommunication();
        IAsyncResult BeginStopCommunication(ProgressCallback progress, AsyncCallback callback, object asyncState);
        void EndStopCommunication(IAsyncResult asyncResult);
        IAsyncResult BeginRelease(bool deleteInstance, ProgressCallback progress, AsyncCallback callback, object asyncState);
        void EndRelease(IAsyncResult asyncResult);
        IDtmRoleAccess GetDtmRoleAccess(Guid roleId);
    }

    public interface IDtmInformation
    {
    }

    public interface IDtmUiManagement
    {
        void RegisterUserInterface(int functionId, Guid invokeId);
        void UnregisterUserInterface(Guid invokeId);
    }

    public interface IDtmUiMessaging
    {
        event TransactionStartedEventHandler TransactionStarted;
        event TransactionCommittedEventHandler TransactionCommitted;
        event TransactionClosedEventHandler TransactionClosed;
        event DtmUiEventOccuredEventHandler DtmSpecificEventOccured;

        DtmMessageTypes UiMessageTypes { get; }

        IAsyncResult BeginSendMessages(FdtList<DtmRequestMessage> requests, ProgressCallback<FdtList<DtmResponseMessage>> progress, AsyncCallback callback, object asyncState);
        void CancelSendMessages(IAsyncResult asyncResult);
        FdtList<DtmResponseMessage> EndSendMessages(IAsyncResult asyncResult);
    }

    public interface IHardwareInformation
    {
    }

    public interface IOnlineOperation
    {
    }

    public interface IChildDtmEvents
    {
    }

    public interface IComparison
    {
    }

    public interface IReporting
    {
        ReportInfo Reports { get; }

        IAsyncResult BeginGenerateReport(int reportId, Uri directoryPath, ProgressCallback progress, AsyncCallback callback, object asyncState);
        void CancelGenerateReport(IAsyncResult asyncResult);
        string EndGenerateReport(IAsyncResult asyncResult);
    }

    public interface INetworkInfoValidation
    {
        IAsyncResult BeginValidateNetworkInfo(NetworkDataInfo networkInfo, ProgressCallback progress, AsyncCallback callback, object asyncState);
        void CancelValidateNetworkInfo(IAsyncResult asyncResult);
        bool EndValidateNetworkInfo(IAsyncResult asyncResult);
    }

    public interface IDtmMessaging
    {
    }

    public interface IDtmInfoBuilder2
    {
    }

    public interface IDtmRoleAccess : IDisposable
    {
        IDeviceData DeviceData { get; }
        IInstanceData InstanceData { get; }
        IFunction Functions { get; }
        ICommandFunction CommandFunction { get; }
        INetworkData NetworkData { get; }
        IProcessData ProcessData { get; }
        IComparison Comparison { get; }
        IReporting Reporting { get; }
    }

    public class TypeInfo
    {
    }

    public class UserInfo
    {
    }

    public class ChangedTopologyNodes
    {
    }

    public class DtmMessageTypes
    {
    }

    public class DtmRequestMessage
    {
    }

    public class DtmResponseMessage
    {
    }

    public enum ConnectMode
    {
    }

    public enum DeviceTypeCheckMode
    {
    }

    public delegate void ActiveTypeChangedEventHandler(TypeInfo activeType);

    public delegate void OnlineStateChangedEventHandler(bool online);

    public delegate void DeviceTypeCheckFinishedEventHandler(bool deviceTypeMatches);

    public delegate void CommunicationInProgressChangedEventHandler(bool inProgress);

    public delegate void TransactionStartedEventHandler();

    public delegate void TransactionCommittedEventHandler();

    public delegate void TransactionClosedEventHandler();

    public delegate void DtmUiEventOccuredEventHandler(DtmResponseMessage message);
}
