// Stand-in for the Fdt.Frame.Ui interface assembly: only the types and members that Program uses.
namespace Fdt.Frame.Ui
{
    public interface IFrameUi
    {
    }

    public interface IProgressUi
    {
        void UpdateProgress(ProgressInfo progressInfo);
    }

    public class ProgressInfo
    {
    }

    public delegate void CancelEventHandler();
}
