namespace CYLATRO.Wawi.Amazon.Abgleich
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class AmazonAbgleichModule
    {
        public const string Name = "CYLATRO.Wawi.Amazon.Abgleich";
        public const string FileName = Name + ".dll";
    }
}
