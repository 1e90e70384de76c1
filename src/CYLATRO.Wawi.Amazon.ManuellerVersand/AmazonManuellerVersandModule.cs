namespace CYLATRO.Wawi.Amazon.ManuellerVersand
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class AmazonManuellerVersandModule
    {
        public const string Name = "CYLATRO.Wawi.Amazon.ManuellerVersand";
        public const string FileName = Name + ".dll";
    }
}
