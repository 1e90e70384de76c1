namespace CYLATRO.Infrastructure.Ioc
{
    /// <summary>
    /// Registers types with a container.
    /// </summary>
    public interface ITypeRegistrar
    {
        void RegisterType<TRegister, TImplementation>() where TImplementation : TRegister;
    }
}
