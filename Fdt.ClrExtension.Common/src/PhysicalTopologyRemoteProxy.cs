using System;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;
using Fdt.Frame;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class PhysicalTopologyRemoteProxy : RemoteProxyBase, global::Fdt.Frame.IPhysicalTopology
    {
        #region constructor

        public PhysicalTopologyRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion

        #region implementation of IPhysicalTopology

        IAsyncResult global::Fdt.Frame.IPhysicalTopology.BeginAddConnection(Connection newConnection, AsyncCallback callback, object asyncState)
        {
            return InvokeBeginAsyncMethod<Connection>("BeginAddConnection", newConnection, callback, asyncState);
        }

        void global::Fdt.Frame.IPhysicalTopology.EndAddConnection(IAsyncResult asyncResult)
        {
            InvokeEndAsyncMethodVoid("EndAddConnection", asyncResult);
        }

        IAsyncResult global::Fdt.Frame.IPhysicalTopology.BeginMoveConnection(Connection oldConnection, Connection newConnection, AsyncCallback callback, object asyncState)
        {
            return InvokeBeginAsyncMethod<Connection, Connection>("BeginMoveConnection", oldConnection, newConnection, callback, asyncState);
        }

        void global::Fdt.Frame.IPhysicalTopology.EndMoveConnection(IAsyncResult asyncResult)
        {
            InvokeEndAsyncMethodVoid("EndMoveConnection", asyncResult);
        }

        IAsyncResult global::Fdt.Frame.IPhysicalTopology.BeginRemoveConnection(Connection oldConnection, AsyncCallback callback, object asyncState)
        {
            return InvokeBeginAsyncMethod<Connection>("BeginRemoveConnection", oldConnection, callback, asyncState);
        }

        void global::Fdt.Frame.IPhysicalTopology.EndRemoveConnection(IAsyncResult asyncResult)
        {
            InvokeEndAsyncMethodVoid("EndRemoveConnection", asyncResult);
        }

        IAsyncResult global::Fdt.Frame.IPhysicalTopology.BeginGetConnections(TopologyNode device, AsyncCallback callback, object asyncState)
        {
            return InvokeBeginAsyncMethod<TopologyNode>("BeginGetConnections", device, callback, asyncState);
        }

        global::Fdt.FdtList<Connection> global::Fdt.Frame.IPhysicalTopology.EndGetConnections(IAsyncResult asyncResult)
        {
            return InvokeEndAsyncMethod<global::Fdt.FdtList<Connection>>("EndGetConnections", asyncResult);
        }

        #endregion
    }
}
