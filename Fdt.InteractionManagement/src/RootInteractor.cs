/*
 * Base for interactors whose IDisposable disposal runs only once: a subclass hook runs first, then
 * an invoke job handler reference is released and Terminate is called.
 */
using System;

namespace Fdt.InteractionManagement.Interactors
{
    abstract class RootInteractor<T> : Interactor<T>, IDisposable
        where T : class
    {
        private bool _disposed;

        void System.IDisposable.Dispose()
        {
            if (_disposed == false)
            {
                try
                {
                    // Calls the protected virtual hook, not the interface method again; even if
                    // the hook throws, the finally block still releases the handler reference,
                    // calls Terminate and sets _disposed, so later Dispose calls do nothing.
                    Dispose();
                }
                finally
                {
                    ReleaseInvokeJobHandler();

                    Terminate();

                    _disposed = true;
                }
            }
        }

        protected virtual void Dispose()
        {
        }

        private void ReleaseInvokeJobHandler()
        {
            InfrastructureService.InvokeJobHandler.DecrementReferenceCounter();
        }
    }
}
