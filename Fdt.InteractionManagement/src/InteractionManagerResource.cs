/*
 * Constant message texts for the exceptions thrown in interaction management, such as the
 * ArgumentException raised by CheckAsyncResult.
 */
namespace Fdt.InteractionManagement
{
    /// <summary>
    /// The messages of the exceptions that the interaction management throws.
    /// </summary>
    static class InteractionManagerResource
    {
        public const string ArgumentExceptionInteractorForRequestedInterfaceNotAvailable = "No interactor is available for the requested interface.";

        public const string ArgumentExceptionAsyncResultNotOpen = "The IAsyncResult is not an open call of this interactor.";

        /// <summary>
        /// A composite format string with one placeholder, {0}, which must be filled through
        /// string.Format before use.
        /// </summary>
        public const string ObjectDisposedExceptionInvokeJobHandlerReleased = "The invoke job '{0}' cannot run: the last reference on the invoke job handler has been released.";
    }
}
