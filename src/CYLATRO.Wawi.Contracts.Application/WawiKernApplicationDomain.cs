using System.Windows;
using System.Windows.Threading;

namespace CYLATRO.Wawi.Contracts.Application
{
    /// <summary>
    /// The WPF application of the core inside its host program; created by the host on its UI thread.
    /// </summary>
    public sealed class WawiKernApplicationDomain
    {
        private readonly System.Windows.Application application;

        public WawiKernApplicationDomain()
        {
            System.Windows.Application.ResourceAssembly = typeof(WawiKernApplicationDomain).Assembly;
            application = new System.Windows.Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
        }

        public Dispatcher Dispatcher => application.Dispatcher;

        public void ShutDown()
        {
            application.Shutdown();
        }
    }
}
