namespace CYLATRO.Wawi.Abrechnung
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class AbrechnungModul
    {
        public const string Name = "CYLATRO.Wawi.Abrechnung";
        public const string FileName = Name + ".dll";
    }
}
