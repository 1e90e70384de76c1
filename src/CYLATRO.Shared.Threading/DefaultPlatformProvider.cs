using System;

namespace CYLATRO.Shared.Threading
{
    /// <summary>
    /// The platform provider of a start without UI: runs an action at once.
    /// </summary>
    public sealed class DefaultPlatformProvider : IPlatformProvider
    {
        public void OnUIThread(Action action)
        {
            action();
        }
    }
}
