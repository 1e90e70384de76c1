/*
 * Declares a single parameterless Initialize method.
 */
namespace CYLATRO.Infrastructure.Shared
{
    public interface IInitializationRoot
    {
        void Initialize();
    }
}
