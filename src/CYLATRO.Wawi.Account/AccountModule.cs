namespace CYLATRO.Wawi.Account
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class AccountModule
    {
        public const string Name = "CYLATRO.Wawi.Account";
        public const string FileName = Name + ".dll";
    }
}
