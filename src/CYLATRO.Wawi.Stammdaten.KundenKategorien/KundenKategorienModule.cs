namespace CYLATRO.Wawi.Stammdaten.KundenKategorien
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class KundenKategorienModule
    {
        public const string Name = "CYLATRO.Wawi.Stammdaten.KundenKategorien";
        public const string FileName = Name + ".dll";
    }
}
