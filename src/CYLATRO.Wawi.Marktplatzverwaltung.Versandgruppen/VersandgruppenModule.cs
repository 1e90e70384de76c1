namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class VersandgruppenModule
    {
        public const string Name = "CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen";
        public const string FileName = Name + ".dll";
    }
}
