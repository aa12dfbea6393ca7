/*
 * Runs synchronous calls on the wrapped object as jobs of the shared invoke job handler, each
 * named after the method the delegate points at (method.Method.Name). The overloads with arguments
 * capture them in a parameterless lambda, so the handler's single Action and Func signatures serve
 * every arity. Only the one-argument Func overload returns a value, and it passes that value
 * through the interactor's GetResultInteractor before returning it.
 */
using System;

namespace Fdt.InteractionManagement.Interactors.MethodInteractors
{
    /// <summary>
    /// Runs a synchronous call into the wrapped object as an invoke job named after the method.
    /// </summary>
    class SynchronousCallInteractor
    {
        private readonly InteractorBase _interactor;
        private readonly IInfrastructureService _infrastructureService;

        public SynchronousCallInteractor(InteractorBase interactor, IInfrastructureService infrastructureService)
        {
            _interactor = interactor;
            _infrastructureService = infrastructureService;
        }

        public void MethodCall(Action method)
        {
            // The delegate goes to Invoke unchanged, since it is already a parameterless Action.
            _infrastructureService.InvokeJobHandler.Invoke(method.Method.Name, method);
        }

        public void MethodCall<T1>(Action<T1> method, T1 arg1)
        {
            // The argument is captured when the lambda is built and read when the job runs.
            _infrastructureService.InvokeJobHandler.Invoke(method.Method.Name, () => method(arg1));
        }

        public void MethodCall<T1, T2>(Action<T1, T2> method, T1 arg1, T2 arg2)
        {
            _infrastructureService.InvokeJobHandler.Invoke(method.Method.Name, () => method(arg1, arg2));
        }

        public void MethodCall<T1, T2, T3>(Action<T1, T2, T3> method, T1 arg1, T2 arg2, T3 arg3)
        {
            _infrastructureService.InvokeJobHandler.Invoke(method.Method.Name, () => method(arg1, arg2, arg3));
        }

        public void MethodCall<T1, T2, T3, T4, T5>(Action<T1, T2, T3, T4, T5> method, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5)
        {
            _infrastructureService.InvokeJobHandler.Invoke(method.Method.Name, () => method(arg1, arg2, arg3, arg4, arg5));
        }

        public void MethodCall<T1, T2, T3, T4, T5, T6, T7>(Action<T1, T2, T3, T4, T5, T6, T7> method, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7)
        {
            _infrastructureService.InvokeJobHandler.Invoke(method.Method.Name, () => method(arg1, arg2, arg3, arg4, arg5, arg6, arg7));
        }

        public TResult MethodCall<T1, TResult>(Func<T1, TResult> method, T1 arg1)
        {
            TResult result = _infrastructureService.InvokeJobHandler.Invoke(method.Method.Name, () => method(arg1));
            // The name passed on is null here, whereas PropertyInteractor.PropertyGet passes the
            // property name.
            return _interactor.GetResultInteractor(result, null, _infrastructureService);
        }
    }
}
