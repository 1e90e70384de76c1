using System;
using System.Windows.Forms;
using CYLATRO.Wawi.Startup;

namespace WawiHost
{
    /// <summary>
    /// The shortest host of the Wawi core: its main form plays the host's main window.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            if (Array.IndexOf(args, "--headless") >= 0)
            {
                var startup = new WawiCoreStartup();
                startup.ApplicationStart();
                startup.ApplicationShutdown();
                return;
            }

            // WPF makes the core's assembly its resource assembly only where no entry assembly is set,
            // as in a native host; here the core gets an application domain of its own for that.
            var coreDomain = AppDomain.CreateDomain("Wawi");
            var core = (CoreHost)coreDomain.CreateInstanceAndUnwrap(typeof(CoreHost).Assembly.FullName, typeof(CoreHost).FullName);

            using (var mainForm = new Form { Text = "Wawi host" })
            {
                mainForm.Shown += (sender, e) => core.ApplicationStartFinished();
                mainForm.FormClosed += (sender, e) => core.ApplicationShutdown();

                core.ApplicationStart(mainForm.Handle);
                Application.Run(mainForm);
            }
        }
    }
}
