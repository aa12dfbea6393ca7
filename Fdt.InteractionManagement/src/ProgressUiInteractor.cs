/*
 * Wraps an IProgressUi object so that progress updates and disposal each run as a synchronous call
 * through a new call interactor from the infrastructure service.
 */
using Fdt.Frame.Ui;
using Fdt.InteractionManagement.Interactors.MethodInteractors;

namespace Fdt.InteractionManagement.Interactors
{
    class ProgressUiInteractor : Interactor<IProgressUi>, IProgressUi, System.IDisposable
    {
        #region IProgressUi Members

        public void UpdateProgress(ProgressInfo progressInfo)
        {
            InfrastructureService.CreateSynchronousCallInteractor(this).MethodCall<ProgressInfo>(WrappedObject.UpdateProgress, progressInfo);
        }
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            // The wrapped object must implement IDisposable, because the cast throws
            // InvalidCastException otherwise.
            InfrastructureService.CreateSynchronousCallInteractor(this).MethodCall(((System.IDisposable)WrappedObject).Dispose);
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
