// Stand-in for the Fdt.Communication interface assembly: only the types and members that Program uses.
using System;
using Fdt.Communication.ChannelTransportObjects;
using Fdt.Dtm;

namespace Fdt.Communication
{
    public interface ICommunicationChannel
    {
    }

    public interface ICommunication
    {
    }

    public interface IScanning
    {
        IAsyncResult BeginScanRequest(ScanRequest request, ProgressCallback<FdtList<DeviceScanInfo>> progress, AsyncCallback callback, object asyncState);
        void CancelScanRequest(IAsyncResult asyncResult);
        FdtList<DeviceScanInfo> EndScanRequest(IAsyncResult asyncResult);
    }

    public interface ISubscription
    {
        IAsyncResult BeginSubscriptionInitialization(SubscribeRequest request, ProgressCallback progress, SubscriptionCallback subscriptionCallback, AsyncCallback callback, object asyncState);
        SubscribeResponse EndSubscriptionInitialization(IAsyncResult asyncResult);
        IAsyncResult BeginSubscriptionTermination(UnsubscribeRequest request, ProgressCallback progress, AsyncCallback callback, object asyncState);
        UnsubscribeResponse EndSubscriptionTermination(IAsyncResult asyncResult);
    }

    public interface ISubTopology
    {
        IAsyncResult BeginValidateAddChild(TypeInfo typeInfo, Guid dtmSystemTag, Guid dtmSystemTagOfPredecessor, AsyncCallback callback, object asyncState);
        bool EndValidateAddChild(IAsyncResult asyncResult);
        IAsyncResult BeginValidateRepositionChild(Guid dtmSystemTag, Guid dtmSystemTagOfPredecessor, AsyncCallback callback, object asyncState);
        bool EndValidateRepositionChild(IAsyncResult asyncResult);
        IAsyncResult BeginChildAdded(TypeInfo typeInfo, Guid dtmSystemTag, Guid dtmSystemTagOfPredecessor, AsyncCallback callback, object asyncState);
        void EndChildAdded(IAsyncResult asyncResult);
        IAsyncResult BeginChildRepositioned(Guid dtmSystemTag, Guid dtmSystemTagOfPredecessor, AsyncCallback callback, object asyncState);
        void EndChildRepositioned(IAsyncResult asyncResult);
        IAsyncResult BeginValidateRemoveChild(Guid dtmSystemTag, AsyncCallback callback, object asyncState);
        bool EndValidateRemoveChild(IAsyncResult asyncResult);
        IAsyncResult BeginChildRemoved(Guid dtmSystemTag, AsyncCallback callback, object asyncState);
        void EndChildRemoved(IAsyncResult asyncResult);
        IAsyncResult BeginSetChildrenAddresses(FdtList<DeviceAddressInfo> addressList, SetDeviceAddressMethod setAddressMode, ProgressCallback progress, AsyncCallback callback, object asyncState);
        FdtList<DeviceAddressInfo> EndSetChildrenAddresses(IAsyncResult asyncResult);
    }

    public class ScanRequest
    {
    }

    public class DeviceScanInfo
    {
    }

    public class DeviceAddressInfo
    {
    }

    public class SubscribeRequest
    {
    }

    public class SubscribeResponse
    {
    }

    public class UnsubscribeRequest
    {
    }

    public class UnsubscribeResponse
    {
    }

    public enum SetDeviceAddressMethod
    {
    }

    public delegate void AbortCallback();

    public delegate void SubscriptionCallback(TransactionResponse transactionResponse);
}
