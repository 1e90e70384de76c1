namespace CYLATRO.Wawi.WebNavigator
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class WebNavigatorModule
    {
        public const string Name = "CYLATRO.Wawi.WebNavigator";
        public const string FileName = Name + ".dll";
    }
}
