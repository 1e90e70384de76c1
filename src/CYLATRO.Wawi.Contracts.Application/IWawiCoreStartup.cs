using System;
using CYLATRO.Infrastructure.Modularity;

namespace CYLATRO.Wawi.Contracts.Application
{
    /// <summary>
    /// Starts and shuts down the Wawi core for its host program.
    /// </summary>
    public interface IWawiCoreStartup
    {
        void ApplicationStart(IntPtr mainWindowHandle, WawiKernApplicationDomain wawiApplicationDomain, IModuleSource moduleSource);

        void ApplicationStart(IModuleSource moduleSource);

        void ApplicationStart();

        void ApplicationStartFinished();

        void ApplicationShutdown();

        IModuleSource GetWawiModuleSource();
    }
}
