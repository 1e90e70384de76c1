using System;
using System.Windows.Forms;
using CYLATRO.Wawi.Contracts.Application;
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
            var startup = new WawiCoreStartup();

            if (Array.IndexOf(args, "--headless") >= 0)
            {
                startup.ApplicationStart();
                startup.ApplicationShutdown();
                return;
            }

            using (var mainForm = new Form { Text = "Wawi host" })
            {
                var applicationDomain = new WawiKernApplicationDomain();
                mainForm.Shown += (sender, e) => startup.ApplicationStartFinished();
                mainForm.FormClosed += (sender, e) => startup.ApplicationShutdown();

                startup.ApplicationStart(mainForm.Handle, applicationDomain, startup.GetWawiModuleSource());
                Application.Run(mainForm);
            }
        }
    }
}
