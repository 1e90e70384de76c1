using System;
using CYLATRO.Wawi.Contracts.Application;
using CYLATRO.Wawi.Startup;

namespace WawiHost
{
    /// <summary>
    /// Starts and shuts down the core inside the core's application domain.
    /// </summary>
    public sealed class CoreHost : MarshalByRefObject
    {
        private readonly WawiCoreStartup startup = new WawiCoreStartup();

        public void ApplicationStart(IntPtr mainWindowHandle)
        {
            startup.ApplicationStart(mainWindowHandle, new WawiKernApplicationDomain(), startup.GetWawiModuleSource());
        }

        public void ApplicationStartFinished()
        {
            startup.ApplicationStartFinished();
        }

        public void ApplicationShutdown()
        {
            startup.ApplicationShutdown();
        }

        /// <summary>
        /// Keeps the object for the life of the host instead of a remoting lease.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
