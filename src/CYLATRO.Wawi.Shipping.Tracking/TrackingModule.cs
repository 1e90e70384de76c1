namespace CYLATRO.Wawi.Shipping.Tracking
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class TrackingModule
    {
        public const string Name = "CYLATRO.Wawi.Shipping.Tracking";
        public const string FileName = Name + ".dll";
    }
}
