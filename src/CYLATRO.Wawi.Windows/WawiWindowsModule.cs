namespace CYLATRO.Wawi.Windows
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class WawiWindowsModule
    {
        public const string Name = "CYLATRO.Wawi.Windows";
        public const string FileName = Name + ".dll";
    }
}
