// Stand-in for the Fdt.Dtm.AccessControl interface assembly: only the types and members that Program uses.
namespace Fdt.Dtm.AccessControl
{
    public interface IDeviceCustomConfiguration
    {
    }

    public interface IInstanceCustomConfiguration
    {
    }
}
