// The device's part of the example: a sample IReporting that stands in for a device's object on
// the other side. It writes a short text report on a worker thread.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Fdt;
using Fdt.Dtm;
using Fdt.Dtm.Reporting;

namespace Example
{
    class SampleReporting : IReporting
    {
        /// <summary>
        /// Holds the cancellation source for each report that has begun and not yet ended, keyed by
        /// the Task that Begin returns.
        /// </summary>
        private readonly ConcurrentDictionary<IAsyncResult, CancellationTokenSource> _running = new ConcurrentDictionary<IAsyncResult, CancellationTokenSource>();

        public ReportInfo Reports
        {
            get { return new ReportInfo(); }
        }

        public IAsyncResult BeginGenerateReport(int reportId, Uri directoryPath, ProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            var cancellation = new CancellationTokenSource();
            // The token goes to StartNew as well as to Generate, so a cancel before the task
            // starts keeps it from running; asyncState becomes the task's AsyncState.
            Task<string> report = Task.Factory.StartNew(state => Generate(reportId, directoryPath, progress, cancellation.Token), asyncState, cancellation.Token);
            _running[report] = cancellation;
            // The callback receives the finished task, which is the same object Begin returns, so
            // it can be given to EndGenerateReport.
            report.ContinueWith(done => callback?.Invoke(done));
            return report;
        }

        public void CancelGenerateReport(IAsyncResult asyncResult)
        {
            // The indexer throws KeyNotFoundException for a result that was already ended or did
            // not come from this object.
            _running[asyncResult].Cancel();
        }

        public string EndGenerateReport(IAsyncResult asyncResult)
        {
            CancellationTokenSource cancellation;
            _running.TryRemove(asyncResult, out cancellation);
            // Blocks until the report is done and rethrows its exception unwrapped, which is
            // TaskCanceledException after a cancel.
            return ((Task<string>)asyncResult).GetAwaiter().GetResult();
        }

        private static string Generate(int reportId, Uri directoryPath, ProgressCallback progress, CancellationToken cancellation)
        {
            string text = "Report " + reportId + Environment.NewLine;
            for (int step = 1; step <= 4; step++)
            {
                Thread.Sleep(100);
                cancellation.ThrowIfCancellationRequested();
                text += "Section " + step + " of report " + reportId + Environment.NewLine;
                // Progress reports 25, 50, 75 and 100 after four sections of about 100 ms each.
                progress?.Invoke(step * 25);
            }

            string path = Path.Combine(directoryPath.LocalPath, "report-" + reportId + ".txt");
            File.WriteAllText(path, text);
            return path;
        }
    }
}
