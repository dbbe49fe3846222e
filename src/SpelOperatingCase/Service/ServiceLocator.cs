/*
 * Holds the services the operating case window uses, one instance of each: the view registers
 * them at start (RegisterSingleton) and hands them to its view models (Resolve).
 */
namespace SpelOperatingCase.Service
{
    using System;
    using System.Collections.Generic;

    public static class ServiceLocator
    {
        private static readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        /// <summary>
        /// Registers one instance of TImplementation under TInterface; a service already registered
        /// keeps its instance.
        /// </summary>
        public static void RegisterSingleton<TInterface, TImplementation>() where TImplementation : TInterface, new()
        {
            if (!_services.ContainsKey(typeof(TInterface)))
            {
                _services.Add(typeof(TInterface), new TImplementation());
            }
        }

        public static TInterface Resolve<TInterface>()
        {
            object service;
            if (!_services.TryGetValue(typeof(TInterface), out service))
            {
                throw new InvalidOperationException(typeof(TInterface).Name + " is not registered.");
            }
            return (TInterface)service;
        }
    }
}
