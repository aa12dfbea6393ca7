/*
 * Forwards user-interface registration for a remote DTM. Registering pairs a function id with an
 * invoke id, and unregistering needs only the invoke id; both are synchronous calls made by member
 * name.
 */
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;
using Fdt.Dtm;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
  [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
  internal class DtmUiManagementRemoteProxy : RemoteProxyBase, IDtmUiManagement
  {
    #region constructor
    public DtmUiManagementRemoteProxy(Messages.ObjectReference objectReference, IManagedObjectTable managedObjectTable, IGenericInvocation remoteInvocation)
      : base(objectReference, managedObjectTable, remoteInvocation)
    {
    }
    #endregion

    #region IDtmUiManagement.RegisterUserInterface
    public void RegisterUserInterface(int functionId, Guid invokeId)
    {
      InvokeSynchroneousMethodVoid<int, Guid>("RegisterUserInterface", functionId, invokeId);
    }
    #endregion

    #region IDtmUiManagement.UnregisterUserInterface
    public void UnregisterUserInterface(Guid invokeId)
    {
      // The invoke id given to RegisterUserInterface is the only key passed here; the function id
      // is not sent.
      InvokeSynchroneousMethodVoid<Guid>("UnregisterUserInterface", invokeId);
    }
    #endregion
  }
}
