namespace CYLATRO.Wawi.EazyAuction.Synchronization.Ebay
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class EazyAuctionSynchronizationEbayModule
    {
        public const string Name = "CYLATRO.Wawi.EazyAuction.Synchronization.Ebay";
        public const string FileName = Name + ".dll";
    }
}
