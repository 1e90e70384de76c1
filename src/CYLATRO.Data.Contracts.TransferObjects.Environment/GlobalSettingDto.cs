namespace CYLATRO.Data.Contracts.TransferObjects.Environment
{
    /// <summary>
    /// One global setting: its key and its stored value.
    /// </summary>
    public sealed class GlobalSettingDto
    {
        public GlobalSettingKeyDto GlobalSettingKey { get; set; }

        public string SettingValue { get; set; }
    }
}
