namespace CYLATRO.Wawi.Contracts
{
    /// <summary>
    /// The program that hosts the Wawi core.
    /// </summary>
    public enum WawiApplicationHost
    {
        Wawi
    }
}
