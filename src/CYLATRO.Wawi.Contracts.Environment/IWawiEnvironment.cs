using System.Collections.Generic;
using CYLATRO.Data.Contracts.TransferObjects.Environment;
using CYLATRO.Wawi.Contracts.Services;

namespace CYLATRO.Wawi.Contracts.Environment
{
    /// <summary>
    /// The environment the Wawi runs in and its global settings.
    /// </summary>
    public interface IWawiEnvironment
    {
        ITrackingSettings TrackingSettings { get; }

        WawiApplicationHost ApplicationHost { get; }

        void LoadGlobalSettings(IResourceService resourceService, IList<GlobalSettingDto> settings);
    }
}
