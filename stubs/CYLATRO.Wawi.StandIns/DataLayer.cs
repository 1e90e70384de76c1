// Stand-in for the data layer of the larger Wawi: its startups take the service pool in which the
// real data layer registers its gateways and entity contexts; here they register nothing.
namespace CYLATRO.Data.DataGateway
{
    public interface IServiceContainerFacade
    {
        void RegisterType<TRegister, TImplementation>() where TImplementation : TRegister;

        void RegisterType<TRegister, TImplementation>(string registrationName) where TImplementation : TRegister;

        void RegisterTypeInstance<TRegister>(TRegister instance);

        TInstance CreateInstance<TInstance>() where TInstance : class;
    }

    public sealed class WawiDataStartup
    {
        public void Bootup(IServiceContainerFacade serviceContainerFacade)
        {
        }
    }
}

namespace CYLATRO.Data.EntityContext
{
    public interface IServiceContainerFacade
    {
        void RegisterType<TRegister, TImplementation>() where TImplementation : TRegister;
    }

    public sealed class EntityDataStartup
    {
        public void Bootup(IServiceContainerFacade serviceContainerFacade)
        {
        }
    }
}
