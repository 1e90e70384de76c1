/*
 * Starts an application in a fixed order. Run installs the platform provider behind ExecuteAction,
 * creates the pool and the module service, lets ConfigureServiceContainer register services,
 * raises BeforeModuleInitialization with the pool and only then loads the modules. ShutDown
 * disposes the pool.
 */
using System;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Shared.Threading;

namespace CYLATRO.Infrastructure.Startup
{
    /// <summary>
    /// Starts an application: its UI thread, its service pool and its modules.
    /// </summary>
    public class Bootstrapper
    {
        private ServicePool servicePool;
        private ModuleService moduleService;

        public event EventHandler<ServicePoolEventArgs> BeforeModuleInitialization;

        public void Run(IModuleSource moduleSource, IPlatformProvider platformProvider)
        {
            ExecuteAction.PlatformProvider = platformProvider;
            servicePool = new ServicePool();
            // Must precede ConfigureServiceContainer, whose base registers this field; if they
            // were swapped, it would register null.
            moduleService = new ModuleService(moduleSource);

            ConfigureServiceContainer(servicePool);
            BeforeModuleInitialization?.Invoke(this, new ServicePoolEventArgs(servicePool));
            moduleService.LoadModules();
        }

        public void ShutDown()
        {
            // Does nothing when Run has not been called.
            servicePool?.Dispose();
        }

        protected virtual void ConfigureServiceContainer(IServicePool serviceContainer)
        {
            serviceContainer.RegisterTypeInstance<IModuleService>(moduleService);
        }
    }
}
