/*
 * Runs both ends of the remoting layer in one process: two ManagedObjectTable instances act as
 * each other's RemoteInvocation, so a call on a proxy from the near table reaches the object
 * registered in the far table. Proxy registers a far object under an interface type and turns the
 * returned ObjectReference into a near proxy. GoneHome carries a proxy back across and resolves it
 * on the far side, where it must yield the original object. The tests cover which proxy class each
 * type gets, calls, properties, async calls with progress and cancel, events, callbacks, key-value
 * enumeration, release on Dispose, and exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement;
using Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies;
using Fdt.Communication;
using Fdt.Communication.ChannelTransportObjects;
using Fdt.Dtm;
using Fdt.Dtm.Functions;
using Fdt.Fits;
using Fdt.Frame;
using Fdt.Frame.Storage;
using Fdt.Frame.Ui;
using OEMFDTContainer.DtmRuntime.Ui;
using Xunit;

namespace Fdt.Tests
{
    public class ObjectManagementTests
    {
        // The frame's side holds the proxies; the device's side holds the far objects.
        private readonly ManagedObjectTable _near = new ManagedObjectTable();
        /// <summary>
        /// Each table sends its outgoing calls to the other, wired in the constructor, so the two
        /// form a loop with no transport in between.
        /// </summary>
        private readonly ManagedObjectTable _far = new ManagedObjectTable();

        public ObjectManagementTests()
        {
            _near.RemoteInvocation = _far;
            _far.RemoteInvocation = _near;
        }

        private T Proxy<T>(object farObject)
        {
            // The far table registers the object under type T, and the ObjectReference it returns
            // is what the near table turns into a proxy.
            return (T)_near.GetOrAddRemoteObject(_far.AddLocalObject(farObject, typeof(T)));
        }

        private T ProxyOfFake<T>(out RecordingFake fake)
        {
            return Proxy<T>(RecordingFake.For<T>(out fake));
        }

        private object GoneHome(object proxy, Type type)
        {
            // The near table packs the proxy into a ParameterCarrier and the far table unpacks it,
            // as if the proxy had been sent back as an argument.
            return _far.ResolveParameterCarrier(_near.CreateParameterCarrier(proxy, type));
        }

        [Fact]
        public void FactoryGivesEveryNamedTypeItsProxy()
        {
            // The ObjectReference carries only an id and the type's assembly-qualified name, which
            // is enough for the factory to pick a proxy class.
            Func<Type, RemoteProxyBase> create = type => RemoteProxyFactory.CreateRemoteProxy(new ObjectReference("id", type.AssemblyQualifiedName), _near, _far);
            foreach (Type fdtInterface in typeof(IDtm3).Assembly.GetTypes().Where(type => type.IsInterface).Append(typeof(IDtmUiMessagingJson)))
            {
                Assert.IsAssignableFrom(fdtInterface, create(fdtInterface));
            }

            foreach (Type callback in new[] { typeof(AbortCallback), typeof(SubscriptionCallback), typeof(CancelEventHandler) })
            {
                // For callback delegate types, CreateDelegate must give a delegate of exactly that
                // type.
                Assert.IsType(callback, ((CallbackProxyBase)create(callback)).CreateDelegate());
            }

            Assert.IsType<DtmUiMessagingRemoteProxy>(create(typeof(IDtmUiMessaging)));
            Assert.IsType<EnumerableProxy<string, IReporting>>(create(typeof(IEnumerable<KeyValuePair<string, IReporting>>)));
            Assert.IsType<EnumeratorProxy<string, IReporting>>(create(typeof(IEnumerator<KeyValuePair<string, IReporting>>)));
            // Neither a type with no proxy nor an IEnumerable of something other than key-value
            // pairs is accepted, and the message names the type.
            foreach (Type unsupported in new[] { typeof(IDisposable), typeof(IEnumerable<string>) })
            {
                Assert.Contains(unsupported.FullName, Assert.Throws<ArgumentException>(() => create(unsupported)).Message);
            }

            // A type name that cannot be loaded fails with TypeLoadException rather than
            // ArgumentException.
            Assert.Throws<TypeLoadException>(() => RemoteProxyFactory.CreateRemoteProxy(new ObjectReference("id", "No.Such.Type, Fdt.Stubs"), _near, _far));
        }

        [Fact]
        public void SynchronousCallsAndPropertiesReachTheFarObjectByName()
        {
            RecordingFake fake;
            var dtm = ProxyOfFake<IDtm3>(out fake);
            var frame = RecordingFake.For(typeof(IFrame));
            var userInfo = new UserInfo();
            var tag = Guid.NewGuid();

            dtm.Init("root", "data", tag, userInfo, (IFrame)frame);
            object[] init = fake.Args("Init");
            Assert.Equal(new object[] { "root", "data", tag, userInfo }, init.Take(4));
            // The IFrame argument arrives on the far side as a FrameRemoteProxy, because interface
            // objects cross by reference in both directions.
            Assert.IsType<FrameRemoteProxy>(init[4]);
            // Sending that proxy back the other way resolves to the caller's original frame.
            Assert.Same(frame, _near.ResolveParameterCarrier(_far.CreateParameterCarrier(init[4], typeof(IFrame))));

            var dataset = (IDataset)RecordingFake.For(typeof(IDataset));
            dtm.LoadData(tag, dataset);
            dtm.LoadData(dataset, true, null);
            // Both LoadData overloads are recorded under the same name, so their order in Calls
            // tells them apart.
            var loads = fake.Calls.Where(call => call.Key == "LoadData").Select(call => call.Value).ToList();
            Assert.Equal(new object[] { tag }, loads[0].Take(1));
            // The second overload keeps its bool and its null argument.
            Assert.Equal(new object[] { true, null }, loads[1].Skip(1));

            dtm.DtmSystemGuiLabel = "label";
            Assert.Equal("label", fake.Args("set_DtmSystemGuiLabel")[0]);
            fake.Returns["get_DtmSystemGuiLabel"] = "far label";
            Assert.Equal("far label", dtm.DtmSystemGuiLabel);
        }

        [Fact]
        public void InterfaceResultsComeBackAsOneProxyThatGoesHomeAsTheOriginal()
        {
            RecordingFake fake;
            var dtm = ProxyOfFake<IDtm3>(out fake);
            var information = RecordingFake.For(typeof(IDtmInformation));
            fake.Returns["get_DtmInformation"] = information;

            var proxy = Assert.IsType<DtmInformationRemoteProxy>(dtm.DtmInformation);
            // A second read of the property returns the same proxy object, so the near table
            // reuses one proxy for each far object.
            Assert.Same(proxy, dtm.DtmInformation);
            Assert.Same(information, GoneHome(proxy, typeof(IDtmInformation)));
        }

        [Fact]
        public void AsyncCallsCarryProgressResultAndCancel()
        {
            RecordingFake fake;
            var reporting = ProxyOfFake<IReporting>(out fake);
            fake.Returns["BeginGenerateReport"] = (Func<object[], object>)(args =>
            {
                ((ProgressCallback)args[2])(40);
                return RecordingFake.CompleteBegin(args);
            });
            fake.Returns["EndGenerateReport"] = "report.txt";
            int percent = 0;
            IAsyncResult reported = null;

            // Progress, the completion callback and the state all stay with the caller's side,
            // while the fake completes at once.
            IAsyncResult asyncResult = reporting.BeginGenerateReport(3, new Uri("file:///tmp/"), value => percent = value, result => reported = result, "state");
            reporting.CancelGenerateReport(asyncResult);

            Assert.Equal(40, percent);
            Assert.Same(asyncResult, reported);
            Assert.Equal("state", asyncResult.AsyncState);
            // The far Cancel receives the same IAsyncResult object the caller holds.
            Assert.Same(asyncResult, fake.Args("CancelGenerateReport")[0]);
            Assert.Equal("report.txt", reporting.EndGenerateReport(asyncResult));

            var scanning = ProxyOfFake<IScanning>(out fake);
            var found = new FdtList<DeviceScanInfo>();
            fake.Returns["BeginScanRequest"] = (Func<object[], object>)(args =>
            {
                ((ProgressCallback<FdtList<DeviceScanInfo>>)args[1])(50, found);
                return RecordingFake.CompleteBegin(args);
            });
            FdtList<DeviceScanInfo> partial = null;
            scanning.BeginScanRequest(new ScanRequest(), (value, devices) => partial = devices, null, null);
            Assert.Same(found, partial);
        }

        /// <summary>
        /// NoInlining keeps the proxy local inside this method, so once it returns no variable of
        /// the test still holds the proxy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private RecordingFake SubscribeToAProxyNobodyHolds(List<object> received)
        {
            RecordingFake fake;
            var dtm = ProxyOfFake<IDtm3>(out fake);
            dtm.ActiveTypeChanged += received.Add;
            return fake;
        }

        [Fact]
        public void FarEventsReachTheSubscribersOfAProxyThatIsKeptAlive()
        {
            var received = new List<object>();
            RecordingFake fake = SubscribeToAProxyNobodyHolds(received);
            // The proxy is now unreachable from the test; the event below still arrives only if
            // the tables keep a subscribed proxy alive.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            var activeType = new TypeInfo();
            fake.Raise("ActiveTypeChanged", activeType);
            Assert.Equal(new object[] { activeType }, received);

            var json = ProxyOfFake<IDtmUiMessagingJson>(out fake);
            int started = 0;
            DtmWebUiMessage[] messages = null;
            ((IDtmUiMessaging)json).TransactionStarted += () => started++;
            json.DtmSpecificEventOccuredJson += value => messages = value;
            var sent = new DtmWebUiMessage[1];
            fake.Raise("TransactionStarted");
            // The cast makes params wrap the array as one argument; without it the
            // DtmWebUiMessage[] would be passed as the argument array itself, giving one argument
            // per element.
            fake.Raise("DtmSpecificEventOccuredJson", (object)sent);
            Assert.Equal(1, started);
            Assert.Same(sent, messages);
            // An event name the object does not have gives null from RaiseEvent instead of an
            // exception.
            Assert.Null(_near.RaiseEvent(((RemoteProxyBase)json).ObjectReference, "NoSuchEvent", new ParameterCarrier[0]));
        }

        [Fact]
        public void CallbackArrivesAsADelegateThatCallsTheNearCallback()
        {
            RecordingFake fake;
            var subscription = ProxyOfFake<ISubscription>(out fake);
            TransactionResponse received = null;

            subscription.BeginSubscriptionInitialization(new SubscribeRequest(), null, response => received = response, null, null);
            // The far side receives a real SubscriptionCallback, made by a
            // SubscriptionCallbackProxy, in place of the caller's lambda.
            var farCallback = Assert.IsType<SubscriptionCallback>(fake.Args("BeginSubscriptionInitialization")[2]);
            var sent = new TransactionResponse();
            farCallback(sent);

            Assert.IsType<SubscriptionCallbackProxy>(farCallback.Target);
            Assert.Same(sent, received);
        }

        [Fact]
        public void KeyValueEnumerationGivesKeysAndPlainValuesAsTheyAreAndObjectValuesAsProxies()
        {
            var reporting = RecordingFake.For(typeof(IReporting));
            var pairs = Proxy<IEnumerable<KeyValuePair<string, IReporting>>>(new Dictionary<string, IReporting> { { "report", (IReporting)reporting } });

            var pair = Assert.Single(pairs);
            Assert.Equal("report", pair.Key);
            // The key stays a plain string, while the IReporting value arrives as a proxy that
            // resolves back to the original.
            Assert.IsType<ReportingRemoteProxy>(pair.Value);
            Assert.Same(reporting, GoneHome(pair.Value, typeof(IReporting)));

            var counts = Proxy<IEnumerable<KeyValuePair<string, int>>>(new Dictionary<string, int> { { "count", 3 } });
            // A value type such as int arrives as a plain value, so the pair compares equal.
            Assert.Equal(new KeyValuePair<string, int>("count", 3), Assert.Single(counts));
        }

        [Fact]
        public void DisposingARootProxyReleasesTheFarObjectAndDropsTheProxy()
        {
            RecordingFake fake;
            // The reference is kept so that the same far object can be asked for again after
            // Dispose.
            ObjectReference reference = _far.AddLocalObject(RecordingFake.For<IDtm3>(out fake), typeof(IDtm3));
            var dtm = _near.GetOrAddRemoteObject(reference);
            ((IDisposable)dtm).Dispose();
            var fresh = (IDtm3)_near.GetOrAddRemoteObject(reference);
            // Dispose removed the proxy from the near table, so asking again builds a new one.
            Assert.NotSame(dtm, fresh);
            // The far object was released as well, so a call through the new proxy fails with
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => fresh.Run());
            // No event handler remains on the far object.
            Assert.All(fake.Handlers.Values, Assert.Null);

            // A root of another interface is released by Dispose in the same way.
            reference = _far.AddLocalObject(RecordingFake.For(typeof(IStaticFunction2)), typeof(IStaticFunction2));
            ((IDisposable)_near.GetOrAddRemoteObject(reference)).Dispose();
            Assert.Throws<ArgumentException>(() => ((IStaticFunction2)_near.GetOrAddRemoteObject(reference)).EndRelease(null));
        }

        [Fact]
        public void FarExceptionComesBackToTheCallerAsItself()
        {
            RecordingFake fake;
            var dtm = ProxyOfFake<IDtm3>(out fake);
            var thrown = new InvalidOperationException("far");
            fake.Returns["Run"] = (Func<object[], object>)(args => throw thrown);

            // The caller receives the very exception instance the far object threw.
            Assert.Same(thrown, Assert.Throws<InvalidOperationException>(() => dtm.Run()));
        }
    }
}
