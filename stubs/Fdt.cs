// Stand-in for the Fdt interface assembly: only the types and members that Program uses.
namespace Fdt
{
    public delegate void ProgressCallback(int percent);

    public delegate void ProgressCallback<T>(int percent, T partialResult);

    public class FdtList<T> : System.Collections.ObjectModel.Collection<T>
    {
    }
}
