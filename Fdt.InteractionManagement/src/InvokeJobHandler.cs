using System;
using System.Globalization;

namespace Fdt.InteractionManagement
{
    /// <summary>
    /// Runs the invoke jobs, the calls that interactors make into the objects they wrap, for all
    /// interactors that share it, while a reference is held on it.
    /// </summary>
    class InvokeJobHandler
    {
        private readonly object _lock = new object();
        private int _referenceCounter;

        public void IncrementReferenceCounter()
        {
            lock (_lock)
            {
                _referenceCounter++;
            }
        }

        public void DecrementReferenceCounter()
        {
            lock (_lock)
            {
                _referenceCounter--;
            }
        }

        public void Invoke(string jobName, Action job)
        {
            Invoke<object>(jobName, () =>
            {
                job();
                return null;
            });
        }

        public TResult Invoke<TResult>(string jobName, Func<TResult> job)
        {
            lock (_lock)
            {
                if (_referenceCounter <= 0)
                {
                    throw new ObjectDisposedException(GetType().Name, string.Format(CultureInfo.InvariantCulture, InteractionManagerResource.ObjectDisposedExceptionInvokeJobHandlerReleased, jobName));
                }
            }

            return job();
        }
    }
}
