/*
 * Declares a single Close method.
 */
namespace CYLATRO.Infrastructure.Shared
{
    public interface ICloseAware
    {
        void Close();
    }
}
