namespace CYLATRO.Wawi.Verkaufskanaele
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class VerkaufskanaeleModule
    {
        public const string Name = "CYLATRO.Wawi.Verkaufskanaele";
        public const string FileName = Name + ".dll";
    }
}
