/*
 * Forwards a role-scoped set of DTM data, function, network, process, comparison and reporting
 * interfaces to a remote object by member name. Each read returns whatever InvokePropertyGet
 * yields, with no caching. It has no events, and disposing it forwards a synchronous Dispose call.
 */
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;
using Fdt.Dtm;
using Fdt.Dtm.DataAccess;
using Fdt.Dtm.Functions;
using Fdt.Dtm.IO;
using Fdt.Dtm.Network;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
  /// <summary>
  /// Derives from RemoteProxyBase rather than RootRemoteProxy and declares no event fields, so it
  /// overrides neither RaiseEvent nor EventsIsRegisted.
  /// </summary>
  internal class DtmRoleAccessRemoteProxy : RemoteProxyBase, IDtmRoleAccess, System.IDisposable
  {
    #region constructor
    public DtmRoleAccessRemoteProxy(Messages.ObjectReference objectReference, IManagedObjectTable managedObjectTable, IGenericInvocation remoteInvocation)
      : base(objectReference, managedObjectTable, remoteInvocation)
    {
    }
    #endregion

    #region IDtmRoleAccess.DeviceData
    IDeviceData IDtmRoleAccess.DeviceData
    {
      get { return InvokePropertyGet<IDeviceData>("DeviceData"); }
    }
    #endregion

    #region IDtmRoleAccess.InstanceData
    IInstanceData IDtmRoleAccess.InstanceData
    {
      get { return InvokePropertyGet<IInstanceData>("InstanceData"); }
    }
    #endregion

    #region IDtmRoleAccess.Functions
    IFunction IDtmRoleAccess.Functions
    {
      get { return InvokePropertyGet<IFunction>("Functions"); }
    }
    #endregion

    #region IDtmRoleAccess.CommandFunction
    ICommandFunction IDtmRoleAccess.CommandFunction
    {
      get { return InvokePropertyGet<ICommandFunction>("CommandFunction"); }
    }
    #endregion

    #region IDtmRoleAccess.NetworkData
    INetworkData IDtmRoleAccess.NetworkData
    {
      get { return InvokePropertyGet<INetworkData>("NetworkData"); }
    }
    #endregion

    #region IDtmRoleAccess.ProcessData
    IProcessData IDtmRoleAccess.ProcessData
    {
      get { return InvokePropertyGet<IProcessData>("ProcessData"); }
    }
    #endregion

    #region IDtmRoleAccess.Comparison
    IComparison IDtmRoleAccess.Comparison
    {
      get { return InvokePropertyGet<IComparison>("Comparison"); }
    }
    #endregion

    #region IDtmRoleAccess.Reporting
    IReporting IDtmRoleAccess.Reporting
    {
      get { return InvokePropertyGet<IReporting>("Reporting"); }
    }
    #endregion

    void System.IDisposable.Dispose()
    {
      // Dispose is forwarded as a remote call named "Dispose"; this method releases nothing
      // locally.
      InvokeSynchroneousMethodVoid("Dispose");
    }
  }
}
