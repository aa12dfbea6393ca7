/*
 * Wraps an IReporting object: the Reports property is read through a property interactor, and
 * report generation runs through an asynchronous call interactor with progress and cancellation.
 * Begin returns the call interactor as the IAsyncResult; Cancel and End recover it with
 * CheckAsyncResult, and End disposes it after reading the result.
 */
using Fdt.Dtm;
using Fdt.Dtm.Reporting;
using Fdt.InteractionManagement.Interactors.MethodInteractors;
using System;

namespace Fdt.InteractionManagement.Interactors
{
    class ReportingInteractor : Interactor<IReporting>, IReporting
    {
        #region IReporting Members
        public Fdt.Dtm.Reporting.ReportInfo Reports
        {
            // The property name string is handed to the property interactor together with the
            // lambda, which reads the wrapped property when the interactor invokes it.
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet<Fdt.Dtm.Reporting.ReportInfo>("Reports", () => WrappedObject.Reports); }
        }

        public System.IAsyncResult BeginGenerateReport(int reportId, System.Uri directoryPath, ProgressCallback progress, System.AsyncCallback callback, object asyncState)
        {
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, progress, callback, asyncState);

            // reportId and directoryPath are forwarded unchanged, ahead of the progress callback.
            asyncCallInteractor.BeginXyzPa(WrappedObject.BeginGenerateReport, reportId, directoryPath, progress, callback, asyncState);

            return asyncCallInteractor;
        }

        public void CancelGenerateReport(System.IAsyncResult asyncResult)
        {
            CheckAsyncResult(asyncResult).CancelXyz(WrappedObject.CancelGenerateReport);
        }

        public string EndGenerateReport(System.IAsyncResult asyncResult)
        {
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            var result = asyncCallInteractor.EndXyz(WrappedObject.EndGenerateReport);
            asyncCallInteractor.Dispose();
            return result;
        }
        #endregion

        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
