using System;

namespace cylatroDatabase
{
    /// <summary>
    /// The version of the Wawi, read from the core assembly.
    /// </summary>
    public static class WawiVersion
    {
        public static readonly Version Version = typeof(WawiVersion).Assembly.GetName().Version;
    }
}
