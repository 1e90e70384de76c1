namespace CYLATRO.Wawi.Amazon.Repricer.Verwaltung
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class RepricerVerwaltungModule
    {
        public const string Name = "CYLATRO.Wawi.Amazon.Repricer.Verwaltung";
        public const string FileName = Name + ".dll";
    }
}
