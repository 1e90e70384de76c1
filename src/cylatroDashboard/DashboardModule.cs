namespace cylatroDashboard
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class DashboardModule
    {
        public const string Name = "cylatroDashboard";
        public const string FileName = Name + ".dll";
    }
}
