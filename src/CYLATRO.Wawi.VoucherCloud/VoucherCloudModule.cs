namespace CYLATRO.Wawi.VoucherCloud
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class VoucherCloudModule
    {
        public const string Name = "CYLATRO.Wawi.VoucherCloud";
        public const string FileName = Name + ".dll";
    }
}
