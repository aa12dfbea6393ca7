using System.Collections.Generic;
using Fdt.InteractionManagement.Interactors.MethodInteractors;

namespace Fdt.InteractionManagement.Interactors
{
    /// <summary>
    /// Keeps an interactor's open async calls and the interactors created under it for its
    /// results, so that terminating it reaches its children of any type.
    /// </summary>
    abstract class InteractorBase
    {
        private readonly object _lock = new object();
        private readonly List<AsyncCallInteractor> _openCalls = new List<AsyncCallInteractor>();
        private readonly List<InteractorBase> _createdInteractors = new List<InteractorBase>();
        private readonly Dictionary<string, KeyValuePair<object, InteractorBase>> _propertyInteractors = new Dictionary<string, KeyValuePair<object, InteractorBase>>();

        public InteractorBase Parent { get; protected set; }

        internal void AddOpenCall(AsyncCallInteractor asyncCallInteractor)
        {
            lock (_lock)
            {
                _openCalls.Add(asyncCallInteractor);
            }
        }

        internal void RemoveOpenCall(AsyncCallInteractor asyncCallInteractor)
        {
            lock (_lock)
            {
                _openCalls.Remove(asyncCallInteractor);
            }
        }

        protected bool IsOpenCall(AsyncCallInteractor asyncCallInteractor)
        {
            lock (_lock)
            {
                return _openCalls.Contains(asyncCallInteractor);
            }
        }

        /// <summary>
        /// Wraps a non-null interface-typed result in its interactor, created under this one. A
        /// property keeps its interactor while the getter returns the same object.
        /// </summary>
        internal TResult GetResultInteractor<TResult>(TResult result, string propertyName, IInfrastructureService infrastructureService)
        {
            if (result == null || !typeof(TResult).IsInterface)
            {
                return result;
            }

            lock (_lock)
            {
                KeyValuePair<object, InteractorBase> kept;
                if (propertyName != null && _propertyInteractors.TryGetValue(propertyName, out kept) && ReferenceEquals(kept.Key, result))
                {
                    return (TResult)(object)kept.Value;
                }

                InteractorBase interactor = InteractorFactory.CreateInteractor(result, typeof(TResult), infrastructureService, this);
                _createdInteractors.Add(interactor);
                if (propertyName != null)
                {
                    _propertyInteractors[propertyName] = new KeyValuePair<object, InteractorBase>(result, interactor);
                }

                return (TResult)(object)interactor;
            }
        }

        /// <summary>
        /// Terminates the interactors created under this one, then removes the event handlers.
        /// </summary>
        internal void Terminate()
        {
            InteractorBase[] createdInteractors;
            lock (_lock)
            {
                createdInteractors = _createdInteractors.ToArray();
                _createdInteractors.Clear();
                _propertyInteractors.Clear();
            }

            foreach (InteractorBase interactor in createdInteractors)
            {
                interactor.Terminate();
            }

            RemoveEventHandlers();
        }

        protected abstract void RemoveEventHandlers();
    }
}
