namespace CYLATRO.Wawi.EazyAuction.Synchronization
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class EazyAuctionSynchronizationModule
    {
        public const string Name = "CYLATRO.Wawi.EazyAuction.Synchronization";
        public const string FileName = Name + ".dll";
    }
}
