namespace CYLATRO.Wawi.Steuer.Lieferschwellen
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class DeliveryLimitModule
    {
        public const string Name = "CYLATRO.Wawi.Steuer.Lieferschwellen";
        public const string FileName = Name + ".dll";
    }
}
