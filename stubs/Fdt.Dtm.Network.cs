// Stand-in for the Fdt.Dtm.Network interface assembly: only the types and members that Program uses.
using System;

namespace Fdt.Dtm.Network
{
    public interface INetworkData
    {
    }

    public interface IPorts
    {
        IAsyncResult BeginGetPortInfo(AsyncCallback callback, object asyncState);
        PortInfo EndGetPortInfo(IAsyncResult asyncResult);
    }

    public class PortInfo
    {
    }

    public class NetworkDataInfo
    {
    }

    public class AddressInfo
    {
    }

    public class NetworkDataItem
    {
    }
}
