using System;

namespace CYLATRO.Shared.Threading
{
    /// <summary>
    /// Runs actions through the platform provider the application was started with.
    /// </summary>
    public static class ExecuteAction
    {
        internal static IPlatformProvider PlatformProvider { get; set; }

        public static void OnUIThread(Action action)
        {
            PlatformProvider.OnUIThread(action);
        }
    }
}
