/*
 * Turns an ObjectReference into a local proxy object. The interface name stored in the reference
 * is resolved to a Type with TypeParser, and that Type is compared by exact equality against a
 * fixed list of FDT interfaces and delegate types, each mapped to its own proxy class.
 * IEnumerable<KeyValuePair<K,V>> and IEnumerator<KeyValuePair<K,V>> are handled by building a
 * closed EnumerableProxy<K,V> or EnumeratorProxy<K,V> through reflection. Every proxy gets the
 * same three arguments (the reference, the managed object table and the invocation object), and
 * the factory keeps no state of its own. A type that matches no branch ends in an
 * ArgumentException, so a caller never gets null back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using OEMFDTContainer.Runtime.Utilities.Fdt3;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;
using Fdt.Communication;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    /// <summary>
    /// Stateless factory, so it can be called from any proxy or table that needs to materialise a
    /// reference; all decisions depend only on the type named in the reference.
    /// </summary>
    internal static class RemoteProxyFactory
    {
        #region internal methods

        /// <summary>
        /// Creates a new remote proxy from an <see cref="ObjectReference"/>.
        /// </summary>
        /// <param name="objectReference">
        /// Remote reference to an object for which a local proxy shall be created.
        /// </param>
        /// <param name="managedObjectTable">
        /// The <see cref="IManagedObjectTable"/> on which the object
        /// should be registered.
        /// </param>
        /// <param name="remoteInvocation">
        /// The <see cref="IGenericInvocation"/> to use if needed.
        /// </param>
        /// <exception cref="ArgumentException">
        /// Unsupported interface reference in the object reference.
        /// </exception>
        internal static RemoteProxyBase CreateRemoteProxy(ObjectReference objectReference, IManagedObjectTable managedObjectTable, IGenericInvocation remoteInvocation)
        {
            // The whole dispatch hangs on this one resolved Type; the string in
            // ImplementedInterface must name one of the types tested below, or one of the two
            // generic shapes, for a proxy to be built.
            Type objectInterfaceType = TypeParser.GetType(objectReference.ImplementedInterface);

            // Stays null until a branch matches; the final null check turns "no branch matched"
            // into the single error path instead of an error in every branch.
            RemoteProxyBase rmo = null;

            // 1. non-generic types

            if (objectInterfaceType == typeof(global::Fdt.Frame.IAuditTrail))
            {
                // Matching uses ==, which is exact Type identity, so a reference naming an
                // interface derived from or related to IAuditTrail does not land here; each
                // interface in the chain needs its own branch. Because no two branches test the
                // same type, the order of the else-if chain does not change the result.
                rmo = new AuditTrailRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.Channels.IChannels))
            {
                rmo = new ChannelsRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.IChildDtmEvents))
            {
                rmo = new ChildDtmEventsRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.Functions.ICommandFunction))
            {
                rmo = new CommandFunctionRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Frame.ICommunicationChannelProxy))
            {
                // Frame.ICommunicationChannelProxy, Communication.ICommunicationChannel and
                // Communication.ICommunication are three distinct types with three distinct
                // proxies; a reference to one never selects the proxy of another.
                rmo = new CommunicationChannelProxyRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Communication.ICommunicationChannel))
            {
                rmo = new CommunicationChannelRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Communication.ICommunication))
            {
                rmo = new CommunicationRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.IComparison))
            {
                rmo = new ComparisonRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Frame.Storage.IDataset))
            {
                rmo = new DatasetRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Frame.Storage.IDataSubsetDictionary))
            {
                rmo = new DataSubsetDictionaryRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Frame.Storage.IDataSubset))
            {
                // IDataSubsetDictionary and IDataSubset are separate entries, so a dictionary
                // reference yields the dictionary proxy, and its elements need references of their
                // own to be proxied as IDataSubset.
                rmo = new DataSubsetRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.AccessControl.IDeviceCustomConfiguration))
            {
                rmo = new DeviceCustomConfigurationRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.DataAccess.IDeviceData))
            {
                rmo = new DeviceDataRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.IDtmInfoBuilder2))
            {
                // The interface tested carries a version suffix (IDtmInfoBuilder2) that the proxy
                // class name does not; a reference naming a differently versioned interface
                // matches no branch and ends in the ArgumentException.
                rmo = new DtmInfoBuilderRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.IDtmInformation))
            {
                rmo = new DtmInformationRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.IDtmMessaging))
            {
                rmo = new DtmMessagingRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Frame.IDtmProxy))
            {
                rmo = new DtmProxyRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Frame.IDtmProxyRoleAccess))
            {
                rmo = new DtmProxyRoleAccessRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.IDtm3))
            {
                // Likewise IDtm3 maps to DtmRemoteProxy; only this exact interface version is
                // recognised.
                rmo = new DtmRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.IDtmRoleAccess))
            {
                rmo = new DtmRoleAccessRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.IDtmUiManagement))
            {
                rmo = new DtmUiManagementRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::OEMFDTContainer.DtmRuntime.Ui.IDtmUiMessagingJson))
            {
                // The JSON messaging interface is tested as a type of its own, separate from
                // Fdt.Dtm.IDtmUiMessaging in the next branch; which proxy is created depends
                // solely on the interface name the reference carries.
                rmo = new DtmUiMessagingJsonRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.IDtmUiMessaging))
            {
                rmo = new DtmUiMessagingRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Frame.IFrame))
            {
                rmo = new FrameRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Frame.Ui.IFrameUi))
            {
                rmo = new FrameUiRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.Functions.IFunction))
            {
                rmo = new FunctionRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.IHardwareInformation))
            {
                rmo = new HardwareInformationRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.AccessControl.IInstanceCustomConfiguration))
            {
                rmo = new InstanceCustomConfigurationRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.DataAccess.IInstanceData))
            {
                rmo = new InstanceDataRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.Network.INetworkData))
            {
                rmo = new NetworkDataRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.INetworkInfoValidation))
            {
                rmo = new NetworkInfoValidationRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.IOnlineOperation))
            {
                rmo = new OnlineOperationRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.Network.IPorts))
            {
                rmo = new PortsRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Frame.IPhysicalTopology))
            {
                rmo = new PhysicalTopologyRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.IO.IProcessData))
            {
                rmo = new ProcessDataRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.ProcessImage.IProcessImage))
            {
                rmo = new ProcessImageRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Frame.IProcessImageValidation))
            {
                rmo = new ProcessImageValidationRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Frame.Ui.IProgressUi))
            {
                rmo = new ProgressUiRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.IReporting))
            {
                rmo = new ReportingRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Communication.IScanning))
            {
                rmo = new ScanningRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.Functions.IStaticFunction2))
            {
                // IStaticFunction2 maps to StaticFunction2RemoteProxy; StaticFunctionRemoteProxy
                // also implements IStaticFunction2 but is not chosen by this factory.
                rmo = new StaticFunction2RemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Dtm.Functions.IStaticFunctionInformation))
            {
                rmo = new StaticFunctionInformationRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Communication.ISubscription))
            {
                rmo = new SubscriptionRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Communication.ISubTopology))
            {
                rmo = new SubTopologyRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Frame.ITopology))
            {
                rmo = new TopologyRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Frame.ITrace))
            {
                rmo = new TraceRemoteProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Communication.AbortCallback))
            {
                // The last three branches test delegate types, not interfaces. Their proxies are
                // assigned to rmo, so they are RemoteProxyBase subclasses as well;
                // SubscriptionCallbackProxy, for one, turns its reference into a usable local
                // delegate through CreateDelegate.
                rmo = new AbortCallbackProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Communication.SubscriptionCallback))
            {
                rmo = new SubscriptionCallbackProxy(objectReference, managedObjectTable, remoteInvocation);
            }
            else if (objectInterfaceType == typeof(global::Fdt.Frame.Ui.CancelEventHandler))
            {
                rmo = new CancelEventHandlerProxy(objectReference, managedObjectTable, remoteInvocation);
            }

            // 2. generic types
            else if (objectInterfaceType.IsGenericType &&
                objectInterfaceType.GetGenericTypeDefinition() == typeof(IEnumerable<>))
            {
                // check if T in IEnumerable<T> is a key-value pair type
                Type elementType = objectInterfaceType.GetGenericArguments()[0];
                // Only key-value sequences are supported: IEnumerable<int> passes the outer test
                // but fails this one, leaves rmo null and ends in the ArgumentException.
                if (elementType.IsGenericType && elementType.GetGenericTypeDefinition() == typeof(KeyValuePair<,>))
                {
                    // The two KeyValuePair type arguments close the open EnumerableProxy<,>; for
                    // IEnumerable<KeyValuePair<string, int>> this builds EnumerableProxy<string,
                    // int>. Activator picks the constructor matching the three supplied arguments,
                    // so the generic proxy has to offer the same (reference, table, invocation)
                    // constructor as the other proxies.
                    rmo = (RemoteProxyBase)Activator.CreateInstance(
                        typeof(EnumerableProxy<,>).MakeGenericType(elementType.GetGenericArguments()),
                        new object[] { objectReference, managedObjectTable, remoteInvocation });
                }
            }
            else if (objectInterfaceType.IsGenericType &&
                objectInterfaceType.GetGenericTypeDefinition() == typeof(IEnumerator<>))
            {
                // check if T in IEnumerator<T> is a key-value pair type
                Type elementType = objectInterfaceType.GetGenericArguments()[0];
                // Same filter as for IEnumerable<>: an enumerator over anything other than
                // KeyValuePair<K,V> is rejected.
                if (elementType.IsGenericType && elementType.GetGenericTypeDefinition() == typeof(KeyValuePair<,>))
                {
                    // For IEnumerator<KeyValuePair<Guid, string>> this builds
                    // EnumeratorProxy<Guid, string>, created through the same three-argument
                    // constructor.
                    rmo = (RemoteProxyBase)Activator.CreateInstance(
                        typeof(EnumeratorProxy<,>).MakeGenericType(elementType.GetGenericArguments()),
                        new object[] { objectReference, managedObjectTable, remoteInvocation });
                }
            }

            // 3. Error handling

            if (rmo == null)
            {
                // The message carries the resolved type's FullName under the invariant culture,
                // and the second argument sets ParamName to "objectReference", the offending
                // parameter.
                throw new ArgumentException(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "ObjectReference references an interface {0} which is not supported.",
                        objectInterfaceType.FullName),
                    "objectReference");
            }

            // Non-null here, since the null case has already thrown.
            return rmo;
        }

        #endregion
    }
}
