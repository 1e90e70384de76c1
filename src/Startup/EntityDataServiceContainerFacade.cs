/*
 * Gives entity context startup code only type registration, forwarding each call unchanged to the
 * wrapped ITypeRegistrar; the bootstrapper passes its service pool in here.
 */
using CYLATRO.Data.EntityContext;
using CYLATRO.Infrastructure.Ioc;

namespace CYLATRO.Wawi.Startup
{
    internal sealed class EntityDataServiceContainerFacade : IServiceContainerFacade
    {
        private readonly ITypeRegistrar typeRegistrar;

        public EntityDataServiceContainerFacade(ITypeRegistrar typeRegistrar)
        {
            this.typeRegistrar = typeRegistrar;
        }

        public void RegisterType<TRegister, TImplementation>() where TImplementation : TRegister
        {
            typeRegistrar.RegisterType<TRegister, TImplementation>();
        }
    }
}
