// Stand-in for the Fdt.Fits interface assembly: only the types and members that Program uses.
namespace Fdt.Fits
{
    public class FdtFitsDataSubSetInfo
    {
    }

    public class FdtFitsRequest
    {
    }

    public class FdtFitsResponse
    {
    }

    public class DtmWebUiMessage
    {
    }
}
