namespace CYLATRO.Wawi.Amazon.Client
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class AmazonClientModule
    {
        public const string Name = "CYLATRO.Wawi.Amazon.Client";
        public const string FileName = Name + ".dll";
    }
}
