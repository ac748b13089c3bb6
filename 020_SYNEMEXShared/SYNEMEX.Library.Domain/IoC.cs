/*
 * Holds the process-wide service registry behind one lock. AddService records an
 * interface-to-implementation pair under a unique key. Resolve picks the most recently added pair
 * for the requested interface and creates its instance on first use. RemoveService and Reset take
 * pairs away. After Disable, Resolve throws until Enable or Reset is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYNEMEX.Library.IoC;

namespace SYNEMEX.Library.Domain
{
    /// <summary>
    /// The service registry that domain classes resolve their DAOs and services from. Each service is
    /// registered under a key for an interface; Resolve hands out the latest registration for the
    /// interface, one instance per registration.
    /// </summary>
    public static class IoC
    {
        private class Registration
        {
            public Type Interface;
            public Type Implementation;
            public object Instance;
        }

        private static readonly object Sync = new object();
        /// <summary>
        /// A list keeps the order of registration, which decides which implementation wins. After
        /// AddService&lt;I, A&gt;("a") and AddService&lt;I, B&gt;("b"), Resolve&lt;I&gt; returns a
        /// B; after RemoveService("b") it returns an A.
        /// </summary>
        private static readonly List<KeyValuePair<string, Registration>> Services = new List<KeyValuePair<string, Registration>>();
        private static bool _enabled = true;

        public static T Resolve<T>()
        {
            lock (Sync)
            {
                if (!_enabled)
                {
                    throw new IoCException("The service registry is disabled.");
                }
                // When nothing matches, LastOrDefault returns a default pair whose Value is null,
                // and the next check turns that into an exception.
                var registration = Services.LastOrDefault(s => s.Value.Interface == typeof(T)).Value;
                if (registration == null)
                {
                    throw new IoCException("No service is registered for " + typeof(T).FullName + ".");
                }
                if (registration.Instance == null)
                {
                    // The instance is created once inside the lock and kept on the registration,
                    // so later calls return the same object. The implementation needs a public
                    // parameterless constructor.
                    registration.Instance = Activator.CreateInstance(registration.Implementation);
                }
                return (T)registration.Instance;
            }
        }

        public static void AddService<I, T>(string key) where T : class, I
        {
            lock (Sync)
            {
                if (Services.Any(s => s.Key == key))
                {
                    throw new IoCException("A service is already registered under the key " + key + ".");
                }
                Services.Add(new KeyValuePair<string, Registration>(key, new Registration { Interface = typeof(I), Implementation = typeof(T) }));
            }
        }

        public static void RemoveService(string key)
        {
            lock (Sync)
            {
                Services.RemoveAll(s => s.Key == key);
            }
        }

        public static void Reset()
        {
            lock (Sync)
            {
                Services.Clear();
                _enabled = true;
            }
        }

        public static void Enable()
        {
            _enabled = true;
        }

        public static void Disable()
        {
            _enabled = false;
        }
    }
}
