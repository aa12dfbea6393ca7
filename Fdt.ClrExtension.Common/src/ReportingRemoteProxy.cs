/*
 * Stands in locally for a remote IReporting object: the report list is read through a property
 * call, and report generation is exposed as the Begin/Cancel/End asynchronous pattern. Each member
 * forwards to a RemoteProxyBase helper, passing the interface member's name as a string together
 * with its arguments.
 */
using System;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class ReportingRemoteProxy : RemoteProxyBase, global::Fdt.Dtm.IReporting
    {
        #region constructor

        public ReportingRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion

        #region implementation of IReporting

        global::Fdt.Dtm.Reporting.ReportInfo global::Fdt.Dtm.IReporting.Reports
        {
            get { return InvokePropertyGet<global::Fdt.Dtm.Reporting.ReportInfo>("Reports"); }
        }

        IAsyncResult global::Fdt.Dtm.IReporting.BeginGenerateReport(int reportId, Uri directoryPath, Fdt.ProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            // The type arguments <int, Uri> list the types of reportId and directoryPath in call
            // order; progress, callback and asyncState follow as the trailing arguments of the
            // Begin pattern.
            return InvokeBeginAsyncMethod<int, Uri>("BeginGenerateReport", reportId, directoryPath, progress, callback, asyncState);
        }

        void global::Fdt.Dtm.IReporting.CancelGenerateReport(IAsyncResult asyncResult)
        {
            InvokeCancelAsyncMethod("CancelGenerateReport", asyncResult);
        }

        string global::Fdt.Dtm.IReporting.EndGenerateReport(IAsyncResult asyncResult)
        {
            // The generated report comes back as a string through the result type argument of the
            // End helper.
            return InvokeEndAsyncMethod<string>("EndGenerateReport", asyncResult);
        }

        #endregion
    }
}
