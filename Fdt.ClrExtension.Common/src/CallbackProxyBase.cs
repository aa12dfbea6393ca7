using System;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    /// <summary>
    /// Base of the proxies for a callback of the other side: they hand out a local delegate whose
    /// calls are the delegate type's Invoke on the other side.
    /// </summary>
    internal abstract class CallbackProxyBase : RemoteProxyBase
    {
        #region constructor

        protected CallbackProxyBase(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion

        public abstract Delegate CreateDelegate();

        protected void InvokeCallbackVoid()
        {
            InvokeSynchroneousMethodVoid("Invoke");
        }

        protected void InvokeCallbackVoid<T1>(T1 arg1)
        {
            InvokeSynchroneousMethodVoid<T1>("Invoke", arg1);
        }
    }
}
