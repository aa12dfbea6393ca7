// Stand-in for the Fdt.Dtm.ProcessImage interface assembly: only the types and members that Program uses.
namespace Fdt.Dtm.ProcessImage
{
    public interface IProcessImage
    {
    }

    public class ProcessImageInfo
    {
    }
}
