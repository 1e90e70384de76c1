/*
 * Hands the service pool to BeforeModuleInitialization handlers before the modules load.
 */
using System;
using CYLATRO.Infrastructure.Ioc;

namespace CYLATRO.Infrastructure.Startup
{
    public sealed class ServicePoolEventArgs : EventArgs
    {
        public ServicePoolEventArgs(IServicePool servicePool)
        {
            ServicePool = servicePool;
        }

        public IServicePool ServicePool { get; }
    }
}
