/*
 * Exercises the process-wide service registry through the TestBase helpers. A registration hands
 * out one shared instance, and registering again under the same key swaps in the new
 * implementation. Resetting empties the registry, and disabling it makes Resolve throw until it is
 * enabled again. Each test resets before it starts and again before it finishes.
 */
using SYNEMEX.Library.Domain;
using SYNEMEX.Library.IoC;
using SYNEMEX.Library.Tests;
using Xunit;

namespace Backend.Net48.Tests.Library
{
    /// <summary>
    /// IoC is one registry for the process, so every test class that registers services in it
    /// belongs to this collection and runs alone.
    /// </summary>
    [CollectionDefinition("IoC")]
    public class IoCCollection
    {
    }

    [Collection("IoC")]
    public class IoCTests : TestBase
    {
        public interface IGreeter
        {
            string Greet();
        }

        public class English : IGreeter
        {
            public string Greet() { return "hello"; }
        }

        public class French : IGreeter
        {
            public string Greet() { return "bonjour"; }
        }

        [Fact]
        public void Resolve_HandsOutTheServiceRegistered_TheSwappedOne_AndNoneAfterReset()
        {
            ResetIoc();
            SetServiceImplementation<IGreeter, English>("greeter");
            Assert.Equal("hello", IoC.Resolve<IGreeter>().Greet());
            // Two resolves must return the very same object, so the registration is expected to
            // serve one instance rather than build one per call.
            Assert.Same(IoC.Resolve<IGreeter>(), IoC.Resolve<IGreeter>());

            // SetServiceImplementation may reuse the taken key "greeter" and replace English with
            // French, where a second AddService on that key throws, as the next test shows.
            SetServiceImplementation<IGreeter, French>("greeter");
            Assert.Equal("bonjour", IoC.Resolve<IGreeter>().Greet());

            // Resetting here also leaves no greeter behind for whichever IoC test runs next.
            ResetIoc();
            Assert.Throws<IoCException>(() => IoC.Resolve<IGreeter>());
        }

        [Fact]
        public void Resolve_Refuses_WhileDisabled_AndAKeyCantBeTakenTwice()
        {
            ResetIoc();
            IoC.AddService<IGreeter, English>("greeter");
            Assert.Throws<IoCException>(() => IoC.AddService<IGreeter, French>("greeter"));

            // Disabling keeps the registrations, since the English greeter resolves again as soon
            // as the registry is enabled.
            DisableIoc();
            Assert.Throws<IoCException>(() => IoC.Resolve<IGreeter>());
            EnableIoc();
            Assert.Equal("hello", IoC.Resolve<IGreeter>().Greet());
            ResetIoc();
        }
    }
}
