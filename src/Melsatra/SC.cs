using System;
using System.Collections.Generic;

namespace Melsatra
{
    /// <summary>
    /// The service container: one service per type, registered at start and resolved anywhere.
    /// </summary>
    public static class SC
    {
        private static readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        public static void Register<T>(T service)
        {
            _services[typeof(T)] = service;
        }

        /// <summary>
        /// Gives null when no service of the type is registered.
        /// </summary>
        public static T Resolve<T>() where T : class
        {
            object service;
            return _services.TryGetValue(typeof(T), out service) ? (T)service : null;
        }

        public static bool TryResolve<T>(out T service) where T : class
        {
            service = Resolve<T>();
            return service != null;
        }
    }
}
