namespace CYLATRO.Wawi.Amazon.Angebotsmapping
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class AngebotsmappingModule
    {
        public const string Name = "CYLATRO.Wawi.Amazon.Angebotsmapping";
        public const string FileName = Name + ".dll";
    }
}
