/*
 * Drives application start and shutdown. With a main window handle and an application domain, it
 * enables WinForms interop, hooks remote desktop messages, shows a splash screen and runs a
 * WawiBootstrapper on the domain's dispatcher with UI resources. Without them, it runs with a
 * default platform provider and non-UI resources. Both paths set the theme first. Just before
 * modules initialize, the bootstrapper's event is used to create, configure and register the shell
 * controller. The host calls ApplicationStartFinished to close the splash and ApplicationShutdown
 * to undo the start steps.
 */
using System;
using System.IO;
using System.Reflection;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Infrastructure.Startup;
using CYLATRO.Shared.Threading;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Application;
using CYLATRO.Wawi.Contracts.Services;
using CYLATRO.Wawi.Contracts.Shell;
using CYLATRO.Wawi.Startup.Environment;
using CYLATRO.Wawi.SplashScreen;
using CYLATRO.WPF;
using CYLATRO.WPF.Remoting;
using cylatroDatabase;

namespace CYLATRO.Wawi.Startup
{
    public sealed class WawiCoreStartup : IWawiCoreStartup
    {
        private WawiShellController wawiShellController;
        private SplashScreenWindow splashScreenWindow;
        /// <summary>
        /// Stays IntPtr.Zero on the non-UI start paths, and is still passed to the shell controller
        /// and splash in that case.
        /// </summary>
        private IntPtr mainWindowHandle;
        private WawiKernApplicationDomain wawiApplicationDomain;
        /// <summary>
        /// Set by StartupApplication; ApplicationShutdown uses it without a null check, so an
        /// ApplicationStart overload must have run first.
        /// </summary>
        private WawiBootstrapper Bootstrapper { get; set; }

        internal WawiEnvironment WawiEnvironment { get; }

        /// <summary>
        /// Defaults to the Wawi host when no host is given.
        /// </summary>
        public WawiCoreStartup(WawiApplicationHost applicationHost = WawiApplicationHost.Wawi)
        {
            WawiEnvironment = new WawiEnvironment(applicationHost);
        }

        private void SplashShutDown()
        {
            splashScreenWindow?.Close();
        }

        private void StartupApplication(IModuleSource wawiModuleSource, IPlatformProvider platformProvider,
            IResourceService resourceService)
        {
            Bootstrapper = new WawiBootstrapper(resourceService, WawiEnvironment);
            // The handler is attached only while Run executes, so the shell controller is created
            // during this run, before modules initialize.
            Bootstrapper.BeforeModuleInitialization += OnBeforeModuleInitialization;
            Bootstrapper.Run(wawiModuleSource, platformProvider);
            Bootstrapper.BeforeModuleInitialization -= OnBeforeModuleInitialization;
        }
        
        private void OnBeforeModuleInitialization(object sender, ServicePoolEventArgs e)
        {
            RegisterShellController(e.ServicePool);
        }

        private void RegisterShellController(IServicePool serviceContainer)
        {
            // Creating the controller through the pool resolves its dependencies; it is registered
            // only after being configured for the main window, so modules initialized next get a
            // ready controller.
            wawiShellController = serviceContainer.CreateInstance<WawiShellController>();
            wawiShellController.ConfigureApplicationShellOnUIThread(mainWindowHandle);
            serviceContainer.RegisterTypeInstance<IWawiShellController>(wawiShellController);
        }

        private void ShowSplashScreen()
        {
            splashScreenWindow = new SplashScreenWindow
            {
                OwnerWindowHandle = mainWindowHandle
            };
            splashScreenWindow.Show();
        }
        
        private void ShutdownShellControllerDialog()
        {
            // Null if Run never raised the event.
            wawiShellController?.Close();
        }

        public void ApplicationShutdown()
        {
            RemoteDesktopMessagesHookService.Instance.Unregister();
            WinformsInteropSwitch.Disable();
            SharedResourceDictionary.ClearCache();
            Bootstrapper.ShutDown();
            ShutdownShellControllerDialog();
            
            // Only the UI start path sets the domain, so it is null after a non-UI start.
            wawiApplicationDomain?.ShutDown();
        }
        
        public void ApplicationStart(IntPtr mainWindowHandle, WawiKernApplicationDomain wawiApplicationDomain, IModuleSource moduleSource)
        {
            this.mainWindowHandle = mainWindowHandle;
            this.wawiApplicationDomain = wawiApplicationDomain;

            WawiUiResourceService.SetDevExpressTheme();
            WinformsInteropSwitch.Enable();
            RemoteDesktopMessagesHookService.Instance.Register();
            ShowSplashScreen();

            // Ties UI-thread work done by the bootstrapper to the dispatcher of the given
            // application domain.
            var platformProvider = new DispatcherPlatformProvider(wawiApplicationDomain.Dispatcher);
            
            StartupApplication(moduleSource, platformProvider, new WawiUiResourceService());
        }

        public void ApplicationStart(IModuleSource moduleSource)
        {
            WawiUiResourceService.SetDevExpressTheme();

            var platformProvider = new DefaultPlatformProvider();

            StartupApplication(moduleSource, platformProvider, new NonUiResourceService());
        }

        private static IModuleSource GetModuleSource(string moduleBasePath)
        {
            return new WawiModuleSource(moduleBasePath, WawiVersion.Version);
        }

        public IModuleSource GetWawiModuleSource()
        {
            // Modules are looked up in the folder that holds this assembly.
            var moduleBasePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            return GetModuleSource(moduleBasePath);
        }

        public void ApplicationStart()
        {
            // Uses the non-UI module source, not the one returned by GetWawiModuleSource.
            var jobModuleSource = CreateNonUiWawiModuleSource();
            ApplicationStart(jobModuleSource);
        }

        private IModuleSource CreateNonUiWawiModuleSource()
        {
            var moduleBasePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            return new NonUiWawiModuleSource(moduleBasePath, WawiVersion.Version);
        }

        public void ApplicationStartFinished()
        {
            SplashShutDown();
        }
    }

    
}
