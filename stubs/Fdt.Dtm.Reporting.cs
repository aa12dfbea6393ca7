// Stand-in for the Fdt.Dtm.Reporting interface assembly: only the types and members that Program uses.
namespace Fdt.Dtm.Reporting
{
    public class ReportInfo
    {
    }
}
