/*
 * Extends the shared Bootstrapper to fill the service pool for this application. After the base
 * registrations, it adds the resource service and environment passed in by the caller, a clipboard
 * service, three file dialog services and an initialized view locator. It then lets the data
 * gateway and entity context startups register their own types through facades over the same pool.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI;
using CYLATRO.Data.DataGateway;
using CYLATRO.Data.EntityContext;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Startup;
using CYLATRO.Shared.Threading;
using CYLATRO.Wawi.Contracts.Environment;
using CYLATRO.Wawi.Contracts.FileSystem;
using CYLATRO.Wawi.Contracts.Services;
using CYLATRO.Wawi.FileSystem;
using CYLATRO.Wawi.Startup.Environment;
using CYLATRO.Wawi.ViewAggregation;
using CYLATRO.WPF.Clipboard;

namespace CYLATRO.Wawi.Startup
{
    internal sealed class WawiBootstrapper : Bootstrapper
    {
        private readonly IResourceService resourceService;
        private readonly WawiEnvironment wawiEnvironment;

        internal WawiBootstrapper(IResourceService resourceService, WawiEnvironment wawiEnvironment)
        {
            this.resourceService = resourceService;
            this.wawiEnvironment = wawiEnvironment;
        }
        
        protected override void ConfigureServiceContainer(IServicePool serviceContainer)
        {
            // The base registrations go in first, so everything added below can build on them.
            base.ConfigureServiceContainer(serviceContainer);

            serviceContainer.RegisterTypeInstance(resourceService);
            serviceContainer.RegisterTypeInstance<IWawiEnvironment>(wawiEnvironment);

            var clipboardService = new ClipboardService();
            serviceContainer.RegisterTypeInstance<IClipboardService>(clipboardService);

            serviceContainer.RegisterType<IFileOpenDialogService, FileOpenDialogService>();
            serviceContainer.RegisterType<IFileSaveDialogService, FileSaveDialogService>();
            serviceContainer.RegisterType<ISaveFileDialogService, SaveFileDialogService>();
            
            // The view locator is built through the pool, so its IModuleService and
            // IResourceService arguments are resolved from registrations, including the resource
            // service registered above. Initialize analyzes modules that are already loaded before
            // the instance is made available to others.
            var viewLocatorService = serviceContainer.CreateInstance<ViewLocatorService>();
            viewLocatorService.Initialize();
            serviceContainer.RegisterTypeInstance(viewLocatorService);
            
            InitializeDataContainers(serviceContainer);
        }
        
        private void InitializeDataContainers(IServicePool servicePool)
        {
            // The gateway startup gets a facade that can also register instances and create
            // objects. The entity startup gets one limited to type registration, and both share
            // one pool.
            new WawiDataStartup().Bootup(new DataGatewayServiceContainerFacade(servicePool));
            new EntityDataStartup().Bootup(new EntityDataServiceContainerFacade(servicePool));
        }
    }
}
