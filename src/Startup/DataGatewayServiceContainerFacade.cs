/*
 * Adapts an IServicePool to the data gateway's IServiceContainerFacade, so data gateway startup
 * code can register types, named types and ready-made instances in the application's service pool
 * and create objects from it. Each method forwards its call to the wrapped pool without changing
 * it.
 */
using CYLATRO.Data.DataGateway;
using CYLATRO.Infrastructure.Ioc;

namespace CYLATRO.Wawi.Startup
{
    public sealed class DataGatewayServiceContainerFacade : IServiceContainerFacade
    {
        private readonly IServicePool servicePool;

        public DataGatewayServiceContainerFacade(IServicePool servicePool)
        {
            this.servicePool = servicePool;
        }

        public void RegisterType<TRegister, TImplementation>() where TImplementation : TRegister
        {
            servicePool.RegisterType<TRegister, TImplementation>();
        }

        public void RegisterType<TRegister, TImplementation>(string registrationName) where TImplementation : TRegister
        {
            servicePool.RegisterType<TRegister, TImplementation>(registrationName);
        }

        /// <summary>
        /// TRegister can be given explicitly to register the instance under an interface rather
        /// than its concrete type.
        /// </summary>
        public void RegisterTypeInstance<TRegister>(TRegister instance)
        {
            servicePool.RegisterTypeInstance(instance);
        }

        public TInstance CreateInstance<TInstance>() where TInstance : class
        {
            return servicePool.CreateInstance<TInstance>();
        }
    }
}
