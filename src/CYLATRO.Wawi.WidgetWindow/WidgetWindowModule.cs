namespace CYLATRO.Wawi.WidgetWindow
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class WidgetWindowModule
    {
        public const string Name = "CYLATRO.Wawi.WidgetWindow";
        public const string FileName = Name + ".dll";
    }
}
