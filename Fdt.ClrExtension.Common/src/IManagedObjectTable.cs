using System;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies;

namespace Fdt.ClrExtension.Common.ObjectManagement.Interfaces
{
    /// <summary>
    /// Holds the proxies for the other side's objects and turns arguments into carriers and back.
    /// </summary>
    internal interface IManagedObjectTable
    {
        object GetOrAddRemoteObject(ObjectReference objectReference);

        void ForceRemoveRemoteObject(ObjectReference objectReference);

        void KeepAlive(RemoteProxyBase remoteProxy);

        void AllowCollection(RemoteProxyBase remoteProxy);

        ParameterCarrier CreateParameterCarrier(object value, Type type);

        object ResolveParameterCarrier(ParameterCarrier carrier);
    }
}
