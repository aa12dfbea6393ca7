/*
 * Checks that InteractorFactory wraps an FDT interface object in an interactor that implements the
 * same interface and forwards each member to it. Each test wraps a RecordingFake, sets what the
 * fake returns by member name, calls through the interactor and then reads the fake's recorded
 * calls and handlers. Results of interface type are checked to come back as interactors, and an
 * IAsyncResult to belong to the interactor that made it. Events are checked to stop once the root
 * interactor is disposed. Roots can share one InvokeJobHandler, and the last test follows its
 * lifetime across repeated Dispose calls.
 */
using System;
using System.Linq;
using Fdt.Dtm;
using Fdt.Dtm.Functions;
using Fdt.Dtm.Network;
using Fdt.Dtm.Reporting;
using Fdt.Frame;
using Fdt.InteractionManagement;
using Fdt.InteractionManagement.Interactors;
using Xunit;

namespace Fdt.Tests
{
    public class InteractionManagementTests
    {
        /// <summary>
        /// Gives back both the interactor and the fake behind it, so a test can set the fake's
        /// answers and read the calls that reached it; without a handler from the caller each root
        /// gets its own.
        /// </summary>
        private static T Wrap<T>(out RecordingFake fake, InvokeJobHandler invokeJobHandler = null)
        {
            T wrapped = RecordingFake.For<T>(out fake);
            return (T)(object)InteractorFactory.CreateInteractor(wrapped, typeof(T), new InfrastructureService(invokeJobHandler ?? new InvokeJobHandler()), null);
        }

        [Fact]
        public void FactoryGivesEveryFdtInterfaceAnInteractorThatImplementsIt()
        {
            // Every interface in the assembly of IDtm3 is tried, so a new interface without an
            // interactor fails here.
            foreach (Type fdtInterface in typeof(IDtm3).Assembly.GetTypes().Where(type => type.IsInterface))
            {
                var interactor = InteractorFactory.CreateInteractor(RecordingFake.For(fdtInterface), fdtInterface, new InfrastructureService(new InvokeJobHandler()), null);
                Assert.IsAssignableFrom(fdtInterface, interactor);
            }

            // A type with no interactor and a null type both fail the same way, naming the
            // fdtInterface parameter.
            foreach (Type unknown in new[] { typeof(IDisposable), null })
            {
                var exception = Assert.Throws<ArgumentException>(() => InteractorFactory.CreateInteractor(new object(), unknown, null, null));
                Assert.Equal("fdtInterface", exception.ParamName);
            }
        }

        [Fact]
        public void SynchronousCallsReachTheWrappedObjectWithTheirArgumentsAndResult()
        {
            RecordingFake fake;
            var information = Wrap<IStaticFunctionInformation>(out fake);
            var expected = new StaticFunctionInfo();
            var type = new TypeInfo();
            // The fake sees accessor and method names as DispatchProxy reports them, so answers
            // are keyed by the plain method name here and by get_ and set_ names for properties.
            fake.Returns["GetStaticFunctions"] = expected;
            Assert.Same(expected, information.GetStaticFunctions(type));
            Assert.Same(type, fake.Args("GetStaticFunctions")[0]);

            var staticFunction = Wrap<IStaticFunction2>(out fake);
            object[] args = { Guid.NewGuid(), "root", RecordingFake.For(typeof(ITrace)), default(TraceEventType), RecordingFake.For(typeof(ICommunicationChannelProxy)), new AddressInfo(), new FdtList<NetworkDataItem>() };
            staticFunction.Init((Guid)args[0], (string)args[1], (ITrace)args[2], (TraceEventType)args[3], (ICommunicationChannelProxy)args[4], (AddressInfo)args[5], (FdtList<NetworkDataItem>)args[6]);
            // Assert.Equal compares the two arrays element by element, so all seven arguments must
            // arrive in the same order.
            Assert.Equal(args, fake.Args("Init"));
        }

        [Fact]
        public void PropertiesGoThroughAndInterfaceResultsComeBackAsTheirInteractor()
        {
            RecordingFake fake;
            var dtm = Wrap<IDtm3>(out fake);
            var information = RecordingFake.For(typeof(IDtmInformation));
            fake.Returns["get_DtmInformation"] = information;
            fake.Returns["get_DtmSystemGuiLabel"] = "label";
            fake.Returns["GetDtmRoleAccess"] = RecordingFake.For(typeof(IDtmRoleAccess));

            // An interface-typed property result comes back wrapped in its own interactor, whose
            // WrappedObject is the very object the fake returned.
            var interactor = Assert.IsType<DtmInformationInteractor>(dtm.DtmInformation);
            Assert.Same(information, interactor.WrappedObject);
            Assert.Equal("label", dtm.DtmSystemGuiLabel);
            dtm.DtmSystemGuiLabel = "new label";
            Assert.Equal("new label", fake.Args("set_DtmSystemGuiLabel")[0]);
            Assert.IsType<DtmRoleAccessInteractor>(dtm.GetDtmRoleAccess(Guid.NewGuid()));
        }

        [Fact]
        public void AsyncCallReportsItsOwnResultAndEndsOnlyOnce()
        {
            RecordingFake fake;
            var ports = Wrap<IPorts>(out fake);
            var portInfo = new PortInfo();
            // CompleteBegin calls the AsyncCallback at once, so the caller's callback has already
            // run when the Begin call returns.
            fake.Returns["BeginGetPortInfo"] = (Func<object[], object>)RecordingFake.CompleteBegin;
            fake.Returns["EndGetPortInfo"] = portInfo;
            IAsyncResult reported = null;

            IAsyncResult asyncResult = ports.BeginGetPortInfo(result => reported = result, "state");

            // The callback receives the interactor's own IAsyncResult, the same one Begin returns,
            // and not the one the fake made.
            Assert.Same(asyncResult, reported);
            Assert.Equal("state", asyncResult.AsyncState);
            Assert.True(asyncResult.IsCompleted);
            Assert.Same(portInfo, ports.EndGetPortInfo(asyncResult));
            // A second End with the same IAsyncResult is refused, naming the asyncResult
            // parameter.
            Assert.Equal("asyncResult", Assert.Throws<ArgumentException>(() => ports.EndGetPortInfo(asyncResult)).ParamName);

            var otherPorts = Wrap<IPorts>(out fake);
            fake.Returns["BeginGetPortInfo"] = (Func<object[], object>)RecordingFake.CompleteBegin;
            IAsyncResult other = otherPorts.BeginGetPortInfo(null, null);
            // An IAsyncResult made by a different interactor is refused as well.
            Assert.Throws<ArgumentException>(() => ports.EndGetPortInfo(other));
        }

        [Fact]
        public void AsyncCallForwardsProgressAndCancelsTheWrappedCall()
        {
            RecordingFake fake;
            var reporting = Wrap<IReporting>(out fake);
            IAsyncResult wrapped = null;
            // The fake reports 40 percent through the ProgressCallback it receives as its third
            // argument, before it completes.
            fake.Returns["BeginGenerateReport"] = (Func<object[], object>)(args =>
            {
                ((ProgressCallback)args[2])(40);
                return wrapped = RecordingFake.CompleteBegin(args);
            });
            fake.Returns["EndGenerateReport"] = "report.txt";
            int progress = 0;

            IAsyncResult asyncResult = reporting.BeginGenerateReport(7, new Uri("file:///tmp/"), percent => progress = percent, null, null);
            // Cancel is called before End, and End still returns the fake's result afterwards.
            reporting.CancelGenerateReport(asyncResult);

            Assert.Equal(40, progress);
            Assert.Equal(7, fake.Args("BeginGenerateReport")[0]);
            // Cancel reaches the fake with the IAsyncResult the fake itself returned, so the
            // interactor maps its own result back to the wrapped one.
            Assert.Same(wrapped, fake.Args("CancelGenerateReport")[0]);
            Assert.Equal("report.txt", reporting.EndGenerateReport(asyncResult));
        }

        [Fact]
        public void EventsReachSubscribersUntilTheRootIsDisposed()
        {
            RecordingFake fake, uiFake;
            var dtm = Wrap<IDtm3>(out fake);
            fake.Returns["get_DtmUiMessaging"] = RecordingFake.For<IDtmUiMessaging>(out uiFake);
            var activeTypes = new System.Collections.Generic.List<TypeInfo>();
            int started = 0;
            dtm.ActiveTypeChanged += activeTypes.Add;
            var messaging = dtm.DtmUiMessaging;
            // A second read of the property gives the same child interactor, so handlers added to
            // it stay on one object.
            Assert.Same(messaging, dtm.DtmUiMessaging);
            messaging.TransactionStarted += () => started++;

            var activeType = new TypeInfo();
            fake.Raise("ActiveTypeChanged", activeType);
            uiFake.Raise("TransactionStarted");
            ((IDisposable)dtm).Dispose();
            // These raises come after the root was disposed, so neither subscriber may see them.
            fake.Raise("ActiveTypeChanged", activeType);
            uiFake.Raise("TransactionStarted");

            Assert.Equal(new[] { activeType }, activeTypes);
            Assert.Equal(1, started);
            // After Dispose, every handler left in the fakes is null, including the child's, so
            // each handler the interactors added has been removed again.
            Assert.All(fake.Handlers.Values.Concat(uiFake.Handlers.Values), Assert.Null);
        }

        [Fact]
        public void EachRootReleasesItsReferenceOnTheSharedInvokeJobHandlerOnce()
        {
            var invokeJobHandler = new InvokeJobHandler();
            RecordingFake fake;
            // The out parameter is overwritten here, so fake now refers to the second root's fake.
            var first = Wrap<IDtm3>(out fake, invokeJobHandler);
            var second = Wrap<IDtm3>(out fake, invokeJobHandler);

            ((IDisposable)first).Dispose();
            ((IDisposable)first).Dispose();
            // The first root was disposed twice, yet the second root can still call through the
            // shared handler, so the extra Dispose did not release it again.
            second.Run();
            Assert.Equal("Run", fake.Calls.Last().Key);

            ((IDisposable)second).Dispose();
            // Once the second root is disposed too, a call fails with ObjectDisposedException
            // whose message names the method.
            var exception = Assert.Throws<ObjectDisposedException>(() => second.Run());
            Assert.Contains("Run", exception.Message);
        }
    }
}
