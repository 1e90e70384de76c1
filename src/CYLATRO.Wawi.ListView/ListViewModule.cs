namespace CYLATRO.Wawi.ListView
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class ListViewModule
    {
        public const string Name = "CYLATRO.Wawi.ListView";
        public const string FileName = Name + ".dll";
    }
}
