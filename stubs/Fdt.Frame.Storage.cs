// Stand-in for the Fdt.Frame.Storage interface assembly: only the types and members that Program uses.
namespace Fdt.Frame.Storage
{
    public interface IDataset
    {
    }

    public interface IDataSubsetDictionary
    {
    }

    public interface IDataSubset
    {
    }
}
