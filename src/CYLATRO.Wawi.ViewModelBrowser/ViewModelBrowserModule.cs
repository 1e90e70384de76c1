namespace CYLATRO.Wawi.ViewModelBrowser
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class ViewModelBrowserModule
    {
        public const string Name = "CYLATRO.Wawi.ViewModelBrowser";
        public const string FileName = Name + ".dll";
    }
}
