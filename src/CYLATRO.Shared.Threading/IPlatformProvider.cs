using System;

namespace CYLATRO.Shared.Threading
{
    /// <summary>
    /// Runs actions on the UI thread.
    /// </summary>
    public interface IPlatformProvider
    {
        void OnUIThread(Action action);
    }
}
