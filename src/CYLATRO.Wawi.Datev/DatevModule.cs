namespace CYLATRO.Wawi.Datev
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class DatevModule
    {
        public const string Name = "CYLATRO.Wawi.Datev";
        public const string FileName = Name + ".dll";
    }
}
