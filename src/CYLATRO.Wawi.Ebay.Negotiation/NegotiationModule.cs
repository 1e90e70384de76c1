namespace CYLATRO.Wawi.Ebay.Negotiation
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class NegotiationModule
    {
        public const string Name = "CYLATRO.Wawi.Ebay.Negotiation";
        public const string FileName = Name + ".dll";
    }
}
