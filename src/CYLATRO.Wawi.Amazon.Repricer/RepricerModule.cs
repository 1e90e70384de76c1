namespace CYLATRO.Wawi.Amazon.Repricer
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class RepricerModule
    {
        public const string Name = "CYLATRO.Wawi.Amazon.Repricer";
        public const string FileName = Name + ".dll";
    }
}
