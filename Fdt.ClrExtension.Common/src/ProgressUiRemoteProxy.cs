using System;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;
using Fdt.Frame.Ui;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class ProgressUiRemoteProxy : RemoteProxyBase, global::Fdt.Frame.Ui.IProgressUi, IDisposable
    {
        #region constructor

        public ProgressUiRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion

        #region implementation of IProgressUi

        void global::Fdt.Frame.Ui.IProgressUi.UpdateProgress(ProgressInfo progressInfo)
        {
            InvokeSynchroneousMethodVoid<ProgressInfo>("UpdateProgress", progressInfo);
        }

        #endregion

        #region implementation of IDisposable

        void IDisposable.Dispose()
        {
            // IProgressUi does not extend IDisposable, so Dispose is sent through IDisposable.
            InvokeSynchroneousMethodVoidOnInterface<IDisposable>("Dispose");
        }

        #endregion
    }
}
