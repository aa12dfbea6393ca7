// Stand-in for the Fdt.Dtm.IO interface assembly: only the types and members that Program uses.
namespace Fdt.Dtm.IO
{
    public interface IProcessData
    {
    }
}
