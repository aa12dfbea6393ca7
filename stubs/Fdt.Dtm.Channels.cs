// Stand-in for the Fdt.Dtm.Channels interface assembly: only the types and members that Program uses.
namespace Fdt.Dtm.Channels
{
    public interface IChannels
    {
    }
}
