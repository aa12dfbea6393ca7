// Stand-in for the Fdt.Communication.ChannelTransportObjects interface assembly: only the types and members that Program uses.
namespace Fdt.Communication.ChannelTransportObjects
{
    public class TransactionResponse
    {
    }
}
