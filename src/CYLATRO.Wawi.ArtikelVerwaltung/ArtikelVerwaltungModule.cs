namespace CYLATRO.Wawi.ArtikelVerwaltung
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class ArtikelVerwaltungModule
    {
        public const string Name = "CYLATRO.Wawi.ArtikelVerwaltung";
        public const string FileName = Name + ".dll";
    }
}
