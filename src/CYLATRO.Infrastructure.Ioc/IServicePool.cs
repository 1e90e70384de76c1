namespace CYLATRO.Infrastructure.Ioc
{
    /// <summary>
    /// The pool of the application's services.
    /// </summary>
    public interface IServicePool : ITypeRegistrar
    {
        void RegisterType<TRegister, TImplementation>(string registrationName) where TImplementation : TRegister;

        void RegisterTypeInstance<T>(T instance);

        T CreateInstance<T>() where T : class;
    }
}
