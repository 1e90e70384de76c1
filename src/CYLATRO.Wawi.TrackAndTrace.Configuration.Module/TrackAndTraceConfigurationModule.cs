namespace CYLATRO.Wawi.TrackAndTrace.Configuration.Module
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class TrackAndTraceConfigurationModule
    {
        public const string Name = "CYLATRO.Wawi.TrackAndTrace.Configuration.Module";
        public const string FileName = Name + ".dll";
    }
}
