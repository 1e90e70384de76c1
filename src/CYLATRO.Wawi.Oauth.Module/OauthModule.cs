namespace CYLATRO.Wawi.Oauth.Module
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class OauthModule
    {
        public const string Name = "CYLATRO.Wawi.Oauth.Module";
        public const string FileName = Name + ".dll";
    }
}
