namespace CYLATRO.Wawi.Sync
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class SyncModule
    {
        public const string Name = "CYLATRO.Wawi.Sync";
        public const string FileName = Name + ".dll";
    }
}
