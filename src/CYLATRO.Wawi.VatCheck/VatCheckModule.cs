namespace CYLATRO.Wawi.VatCheck
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class VatCheckModule
    {
        public const string Name = "CYLATRO.Wawi.VatCheck";
        public const string FileName = Name + ".dll";
    }
}
