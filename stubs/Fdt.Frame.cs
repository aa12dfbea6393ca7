// Stand-in for the Fdt.Frame interface assembly: only the types and members that Program uses.
using System;
using Fdt.Dtm.ProcessImage;

namespace Fdt.Frame
{
    public interface IAuditTrail
    {
    }

    public interface ICommunicationChannelProxy
    {
    }

    public interface IDtmProxy
    {
    }

    public interface IDtmProxyRoleAccess
    {
    }

    public interface IFrame
    {
    }

    public interface IPhysicalTopology
    {
        IAsyncResult BeginAddConnection(Connection newConnection, AsyncCallback callback, object asyncState);
        void EndAddConnection(IAsyncResult asyncResult);
        IAsyncResult BeginMoveConnection(Connection oldConnection, Connection newConnection, AsyncCallback callback, object asyncState);
        void EndMoveConnection(IAsyncResult asyncResult);
        IAsyncResult BeginRemoveConnection(Connection oldConnection, AsyncCallback callback, object asyncState);
        void EndRemoveConnection(IAsyncResult asyncResult);
        IAsyncResult BeginGetConnections(TopologyNode device, AsyncCallback callback, object asyncState);
        FdtList<Connection> EndGetConnections(IAsyncResult asyncResult);
    }

    public interface IProcessImageValidation
    {
        IAsyncResult BeginValidateProcessImage(ProcessImageInfo processImageInfo, ProgressCallback progress, AsyncCallback callback, object asyncState);
        void CancelValidateProcessImage(IAsyncResult asyncResult);
        bool EndValidateProcessImage(IAsyncResult asyncResult);
    }

    public interface ITopology
    {
    }

    public interface ITrace
    {
    }

    public class Connection
    {
    }

    public class TopologyNode
    {
    }

    public enum TraceEventType
    {
    }
}
