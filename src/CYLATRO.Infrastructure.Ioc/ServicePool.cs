/*
 * Wraps one Unity container behind the service pool interface. Each method hands its call straight
 * to the container, so whatever the RegisterType overloads and RegisterTypeInstance register is
 * what CreateInstance later resolves, and Dispose disposes the container.
 */
using System;
using Unity;

namespace CYLATRO.Infrastructure.Ioc
{
    /// <summary>
    /// The service pool over a Unity container: types are registered per call, instances as singletons.
    /// </summary>
    public sealed class ServicePool : IServicePool, IDisposable
    {
        private readonly IUnityContainer container = new UnityContainer();

        public void RegisterType<TRegister, TImplementation>() where TImplementation : TRegister
        {
            container.RegisterType<TRegister, TImplementation>();
        }

        public void RegisterType<TRegister, TImplementation>(string registrationName) where TImplementation : TRegister
        {
            container.RegisterType<TRegister, TImplementation>(registrationName);
        }

        public void RegisterTypeInstance<T>(T instance)
        {
            // Registered without a name, so CreateInstance for the same T gives back this very
            // object.
            container.RegisterInstance(instance);
        }

        public T CreateInstance<T>() where T : class
        {
            return container.Resolve<T>();
        }

        public void Dispose()
        {
            container.Dispose();
        }
    }
}
