namespace CYLATRO.Wawi.Kundenverwaltung
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class KundenverwaltungModul
    {
        public const string Name = "CYLATRO.Wawi.Kundenverwaltung";
        public const string FileName = Name + ".dll";
    }
}
