namespace CYLATRO.Wawi.Editors
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class EditorsModule
    {
        public const string Name = "CYLATRO.Wawi.Editors";
        public const string FileName = Name + ".dll";
    }
}
