namespace CYLATRO.Data.Contracts.TransferObjects.Environment
{
    /// <summary>
    /// The key of a global setting.
    /// </summary>
    public sealed class GlobalSettingKeyDto
    {
        public string SettingName { get; set; }
    }
}
