namespace CYLATRO.Wawi.FulfillmentNetwork.Module
{
    /// <summary>
    /// Names the module's assembly and its file.
    /// </summary>
    public static class FulfillmentNetwork2Module
    {
        public const string Name = "CYLATRO.Wawi.FulfillmentNetwork.Module";
        public const string FileName = Name + ".dll";
    }
}
