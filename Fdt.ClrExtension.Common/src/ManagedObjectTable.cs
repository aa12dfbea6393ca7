/*
 * Keeps both directions of a cross-boundary object link in one table. Local objects passed out as
 * interface or delegate arguments get a GUID reference, plus forwarders that relay their events
 * through RemoteInvocation, and calls and releases arriving by reference are resolved against that
 * table and run by reflection. References arriving from the other side become proxies, or
 * delegates for callbacks, held only weakly unless KeepAlive pins them. CreateParameterCarrier and
 * ResolveParameterCarrier are the inverse steps that decide what crosses as a reference and what
 * as a value. RemoteInvocation must be set before any proxy is built or event forwarded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Fdt.ClrExtension.Common.Interactions;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;
using Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies;
using OEMFDTContainer.Runtime.Utilities.Fdt3;

namespace Fdt.ClrExtension.Common.ObjectManagement
{
    /// <summary>
    /// One side's table: the local objects it has handed out to the other side, whose calls it
    /// answers, and the proxies it holds for the other side's objects.
    /// </summary>
    internal class ManagedObjectTable : IManagedObjectTable, IGenericInvocation
    {
        #region members

        /// <summary>
        /// Guards all three dictionaries; C# locks are reentrant, so methods already holding it can
        /// call GetLocalObject and GetHeldRemoteObject, which take it again.
        /// </summary>
        private readonly object _lock = new object();
        /// <summary>
        /// Keyed by the GUID string of each reference; the forwarders are kept so Release can
        /// unsubscribe exactly the delegates that were added.
        /// </summary>
        private readonly Dictionary<string, (object Instance, ObjectReference Reference, List<KeyValuePair<EventInfo, Delegate>> EventForwarders)> _localObjects = new Dictionary<string, (object, ObjectReference, List<KeyValuePair<EventInfo, Delegate>>)>();
        /// <summary>
        /// Weak entries let a proxy or callback delegate the program no longer uses be collected; a
        /// collected entry then reads as absent.
        /// </summary>
        private readonly Dictionary<string, WeakReference> _remoteObjects = new Dictionary<string, WeakReference>();
        /// <summary>
        /// Strong references that pin proxies against collection until AllowCollection or
        /// ForceRemoveRemoteObject drops them.
        /// </summary>
        private readonly Dictionary<string, RemoteProxyBase> _keptAlive = new Dictionary<string, RemoteProxyBase>();

        #endregion

        #region properties

        /// <summary>
        /// The other side.
        /// </summary>
        public IGenericInvocation RemoteInvocation { get; set; }

        #endregion

        #region local objects

        /// <summary>
        /// Hands an object out under an interface or delegate type, and forwards its events to the
        /// other side. The same object under the same type keeps its reference.
        /// </summary>
        public ObjectReference AddLocalObject(object localObject, Type interfaceType)
        {
            lock (_lock)
            {
                // Linear scan with ReferenceEquals, so an equal but distinct object, or the same
                // object under another type, gets a new reference.
                foreach (var local in _localObjects.Values)
                {
                    if (ReferenceEquals(local.Instance, localObject) && local.Reference.ImplementedInterface == interfaceType.AssemblyQualifiedName)
                    {
                        return local.Reference;
                    }
                }

                // A fresh GUID string becomes the id; the type's assembly-qualified name is what
                // the scan above compares.
                var reference = new ObjectReference(Guid.NewGuid().ToString(), interfaceType.AssemblyQualifiedName);
                var eventForwarders = new List<KeyValuePair<EventInfo, Delegate>>();
                // Covers the events of the type and of every interface it inherits, each
                // subscribed with its own forwarder.
                foreach (EventInfo eventInfo in new[] { interfaceType }.Concat(interfaceType.GetInterfaces()).SelectMany(type => type.GetEvents()))
                {
                    Delegate forwarder = CreateEventForwarder(reference, eventInfo);
                    eventInfo.AddEventHandler(localObject, forwarder);
                    eventForwarders.Add(new KeyValuePair<EventInfo, Delegate>(eventInfo, forwarder));
                }

                _localObjects.Add(reference.ObjectId, (localObject, reference, eventForwarders));
                return reference;
            }
        }

        private Delegate CreateEventForwarder(ObjectReference source, EventInfo eventInfo)
        {
            ParameterInfo[] parameters = eventInfo.EventHandlerType.GetMethod("Invoke").GetParameters();
            // Wraps each argument by the handler's declared parameter type, so an interface-typed
            // argument crosses as a reference, then raises the event by name on the other side;
            // RaiseEvent's result is dropped.
            Action<object[]> forward = arguments =>
            {
                var carriers = new ParameterCarrier[arguments.Length];
                for (int i = 0; i < arguments.Length; i++)
                {
                    carriers[i] = CreateParameterCarrier(arguments[i], parameters[i].ParameterType);
                }

                RemoteInvocation.RaiseEvent(source, eventInfo.Name, carriers);
            };

            // AddEventHandler needs a delegate of the exact handler type, so one with that
            // signature is compiled; for EventHandler it is (sender, e) => forward(new object[] {
            // sender, e }), boxing value-type arguments.
            ParameterExpression[] handlerParameters = parameters.Select(parameter => Expression.Parameter(parameter.ParameterType)).ToArray();
            Expression body = Expression.Invoke(
                Expression.Constant(forward),
                Expression.NewArrayInit(typeof(object), handlerParameters.Select(parameter => Expression.Convert(parameter, typeof(object)))));
            return Expression.Lambda(eventInfo.EventHandlerType, body, handlerParameters).Compile();
        }

        #endregion

        #region implementation of IGenericInvocation

        /// <summary>
        /// Runs a call from the other side on a local object; every failure, including the target's
        /// own exception, comes back inside the InvokeResult instead of being thrown.
        /// </summary>
        public InvokeResult Invoke(ObjectReference target, string interfaceName, string memberName, string[] parameterTypes, ParameterCarrier[] parameters)
        {
            try
            {
                object localObject = GetLocalObject(target.ObjectId);
                if (localObject == null)
                {
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "No local object has the id {0}.", target.ObjectId), "target");
                }

                Type type = TypeParser.GetType(interfaceName);
                // Picks the first method of the type or its inherited interfaces whose name
                // matches and whose parameter types' assembly-qualified names match in order;
                // "Open" with one System.String name picks Open(string), not Open(int).
                MethodInfo method = new[] { type }.Concat(type.GetInterfaces()).SelectMany(candidate => candidate.GetMethods()).FirstOrDefault(
                    candidate => candidate.Name == memberName && candidate.GetParameters().Select(parameter => parameter.ParameterType.AssemblyQualifiedName).SequenceEqual(parameterTypes));
                if (method == null)
                {
                    throw new MissingMethodException(type.FullName, memberName);
                }

                // DoNotWrapExceptions lets the target's exception reach the catch as itself, not
                // as a TargetInvocationException. A void method yields null, which travels as a
                // null value carrier.
                object result = method.Invoke(localObject, BindingFlags.DoNotWrapExceptions, null, parameters.Select(ResolveParameterCarrier).ToArray(), null);
                return new InvokeResult(CreateParameterCarrier(result, method.ReturnType));
            }
            catch (Exception exception)
            {
                return new InvokeResult(exception);
            }
        }

        public InvokeResult RaiseEvent(ObjectReference source, string eventName, ParameterCarrier[] parameters)
        {
            // The cast gives null for an id never seen, one whose proxy was collected, or one
            // mapped to a callback delegate; then nothing here listens and null is returned.
            var remoteProxy = GetHeldRemoteObject(source.ObjectId) as RemoteProxyBase;
            if (remoteProxy == null)
            {
                return null;
            }

            return remoteProxy.RaiseEvent(eventName, parameters.Select(ResolveParameterCarrier).ToArray());
        }

        /// <summary>
        /// Drops a local object and the forwarding of its events.
        /// </summary>
        public void Release(ObjectReference target)
        {
            lock (_lock)
            {
                // An unknown or already released id is ignored; removing each forwarder stops the
                // object pushing its events across.
                if (_localObjects.Remove(target.ObjectId, out var local))
                {
                    foreach (var eventForwarder in local.EventForwarders)
                    {
                        eventForwarder.Key.RemoveEventHandler(local.Instance, eventForwarder.Value);
                    }
                }
            }
        }

        #endregion

        #region implementation of IManagedObjectTable

        /// <summary>
        /// The proxy held for the reference, else a new one; for a callback, its delegate.
        /// </summary>
        public object GetOrAddRemoteObject(ObjectReference objectReference)
        {
            // Lookup and creation share one lock, so concurrent calls for the same live id get the
            // same object.
            lock (_lock)
            {
                object remoteObject = GetHeldRemoteObject(objectReference.ObjectId);
                if (remoteObject == null)
                {
                    // RemoteInvocation is read here, so it must be set before the first reference
                    // is resolved.
                    RemoteProxyBase remoteProxy = RemoteProxyFactory.CreateRemoteProxy(objectReference, this, RemoteInvocation);
                    var callbackProxy = remoteProxy as CallbackProxyBase;
                    // For a callback the delegate is stored and returned; the proxy survives as
                    // its Target, which is how CreateParameterCarrier later recovers the
                    // reference.
                    remoteObject = callbackProxy != null ? callbackProxy.CreateDelegate() : remoteProxy;
                    // The indexer replaces an entry whose target was collected.
                    _remoteObjects[objectReference.ObjectId] = new WeakReference(remoteObject);
                }

                return remoteObject;
            }
        }

        /// <summary>
        /// Drops both the weak and the pinned entry, so the next GetOrAddRemoteObject builds a
        /// fresh proxy.
        /// </summary>
        public void ForceRemoveRemoteObject(ObjectReference objectReference)
        {
            lock (_lock)
            {
                _remoteObjects.Remove(objectReference.ObjectId);
                _keptAlive.Remove(objectReference.ObjectId);
            }
        }

        public void KeepAlive(RemoteProxyBase remoteProxy)
        {
            lock (_lock)
            {
                // One entry per id, so repeated KeepAlive calls do not stack: a single
                // AllowCollection unpins the proxy.
                _keptAlive[remoteProxy.ObjectReference.ObjectId] = remoteProxy;
            }
        }

        public void AllowCollection(RemoteProxyBase remoteProxy)
        {
            lock (_lock)
            {
                _keptAlive.Remove(remoteProxy.ObjectReference.ObjectId);
            }
        }

        /// <summary>
        /// A proxy goes home as its own reference, a key/value pair as a pair of carriers, and an
        /// interface or delegate as a reference to a local object, except the types that belong to
        /// the call itself; everything else travels as a value.
        /// </summary>
        public ParameterCarrier CreateParameterCarrier(object value, Type type)
        {
            // Null crosses as a null value whatever the declared type.
            if (value == null)
            {
                return ParameterCarrier.FromValue(null);
            }

            // A proxy, or a delegate made by a callback proxy, goes back as the reference the
            // other side issued, so that side resolves it to its own object.
            var remoteProxy = value as RemoteProxyBase ?? (value as Delegate)?.Target as CallbackProxyBase;
            if (remoteProxy != null)
            {
                return ParameterCarrier.FromObjectReference(remoteProxy.ObjectReference);
            }

            Type valueType = value.GetType();
            if (valueType.IsGenericType && valueType.GetGenericTypeDefinition() == typeof(KeyValuePair<,>))
            {
                // Key and value are wrapped recursively by the pair's type arguments; for
                // KeyValuePair<string, T> with T an interface, the key crosses as a value and the
                // value as a reference.
                Type[] pairTypes = valueType.GetGenericArguments();
                return ParameterCarrier.FromValue(new KeyValuePairCarrier(
                    CreateParameterCarrier(valueType.GetProperty("Key").GetValue(value), pairTypes[0]),
                    CreateParameterCarrier(valueType.GetProperty("Value").GetValue(value), pairTypes[1])));
            }

            // Uses the declared type, not the runtime type, and reuses any earlier reference for
            // the same object and type; IAsyncResult and the callback types listed in
            // BelongsToTheCall cross as values.
            if ((type.IsInterface || typeof(Delegate).IsAssignableFrom(type)) && BelongsToTheCall(type) == false)
            {
                return ParameterCarrier.FromObjectReference(AddLocalObject(value, type));
            }

            // Everything else, including an object typed only as a class, crosses by value.
            return ParameterCarrier.FromValue(value);
        }

        public object ResolveParameterCarrier(ParameterCarrier carrier)
        {
            // Null and value carriers are left to ParameterCarrier.Resolve.
            if (carrier == null || carrier.IsObjectReference == false)
            {
                return ParameterCarrier.Resolve(carrier);
            }

            ObjectReference objectReference = carrier.ResolveObjectReference();
            // A reference this table issued resolves back to the original local object; any other
            // becomes the proxy, or callback delegate, for the other side's object.
            return GetLocalObject(objectReference.ObjectId) ?? GetOrAddRemoteObject(objectReference);
        }

        #endregion

        #region private methods

        private static bool BelongsToTheCall(Type type)
        {
            // IAsyncResult, AsyncCallback and ProgressCallback, generic or not, are the only
            // interface and delegate types exempt from being handed out as local objects.
            return type == typeof(IAsyncResult) || type == typeof(AsyncCallback) || type == typeof(ProgressCallback)
                || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ProgressCallback<>));
        }

        /// <summary>
        /// The local object handed out under the id; null for an id this table did not hand out.
        /// </summary>
        private object GetLocalObject(string objectId)
        {
            lock (_lock)
            {
                return _localObjects.TryGetValue(objectId, out var local) ? local.Instance : null;
            }
        }

        private object GetHeldRemoteObject(string objectId)
        {
            lock (_lock)
            {
                WeakReference remoteObject = _remoteObjects.GetValueOrDefault(objectId);
                // Null both for an unknown id and for one whose target has been collected.
                return remoteObject == null ? null : remoteObject.Target;
            }
        }

        #endregion
    }
}
