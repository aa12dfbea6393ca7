/*
 * Links two ManagedObjectTable instances by setting each one's RemoteInvocation to the other. A
 * SampleReporting is registered as IReporting in the device table, and the frame table gives a
 * proxy for its reference. InteractorFactory wraps the proxy in an IReporting interactor with a
 * new InvokeJobHandler. Each report id is then begun, waited for on an event that the completion
 * callback sets, and ended, and its file path and text are printed.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement;
using Fdt.Dtm;
using Fdt.InteractionManagement;
using Fdt.InteractionManagement.Interactors;

namespace Example
{
    /// <summary>
    /// Does the host's part: links a device side and a frame side, and generates reports through
    /// the frame's interactor. Arguments: [folder] [report id ...].
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            string folder = args.Length > 0 ? Directory.CreateDirectory(args[0]).FullName : Directory.CreateTempSubdirectory("program-").FullName;
            // Arguments after the folder are parsed with int.Parse, so a non-number throws
            // FormatException; with none given, the loop runs once for report 1.
            var reportIds = args.Skip(1).Select(int.Parse).DefaultIfEmpty(1);

            var device = new ManagedObjectTable();
            ObjectReference reference = device.AddLocalObject(new SampleReporting(), typeof(IReporting));

            var frame = new ManagedObjectTable { RemoteInvocation = device };
            device.RemoteInvocation = frame;
            object proxy = frame.GetOrAddRemoteObject(reference);
            var reporting = (IReporting)InteractorFactory.CreateInteractor(proxy, typeof(IReporting), new InfrastructureService(new InvokeJobHandler()), null);

            foreach (int reportId in reportIds)
            {
                var completed = new ManualResetEventSlim();
                IAsyncResult asyncResult = reporting.BeginGenerateReport(
                    reportId,
                    new Uri(folder + Path.DirectorySeparatorChar),
                    percent => Console.WriteLine("report " + reportId + ": " + percent + "%"),
                    result => completed.Set(),
                    null);
                // EndGenerateReport runs only after the completion callback has set the event.
                completed.Wait();

                string path = reporting.EndGenerateReport(asyncResult);
                Console.WriteLine(path);
                Console.Write(File.ReadAllText(path));
            }
        }
    }
}
