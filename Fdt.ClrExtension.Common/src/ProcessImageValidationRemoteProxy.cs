using System;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;
using Fdt.Dtm.ProcessImage;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class ProcessImageValidationRemoteProxy : RemoteProxyBase, global::Fdt.Frame.IProcessImageValidation
    {
        #region constructor

        public ProcessImageValidationRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion

        #region implementation of IProcessImageValidation

        IAsyncResult global::Fdt.Frame.IProcessImageValidation.BeginValidateProcessImage(ProcessImageInfo processImageInfo, Fdt.ProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            return InvokeBeginAsyncMethod<ProcessImageInfo>("BeginValidateProcessImage", processImageInfo, progress, callback, asyncState);
        }

        void global::Fdt.Frame.IProcessImageValidation.CancelValidateProcessImage(IAsyncResult asyncResult)
        {
            InvokeCancelAsyncMethod("CancelValidateProcessImage", asyncResult);
        }

        bool global::Fdt.Frame.IProcessImageValidation.EndValidateProcessImage(IAsyncResult asyncResult)
        {
            return InvokeEndAsyncMethod<bool>("EndValidateProcessImage", asyncResult);
        }

        #endregion
    }
}
