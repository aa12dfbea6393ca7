// Stand-in for the Fdt.Dtm.DataAccess interface assembly: only the types and members that Program uses.
namespace Fdt.Dtm.DataAccess
{
    public interface IDeviceData
    {
    }

    public interface IInstanceData
    {
    }
}
