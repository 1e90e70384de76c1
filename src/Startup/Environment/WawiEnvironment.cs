using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using CYLATRO.Data.Contracts.TransferObjects.Environment;
using CYLATRO.Shared.Obfuscation;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Environment;
using CYLATRO.Wawi.Contracts.Services;

namespace CYLATRO.Wawi.Startup.Environment
{
    /// <summary>
    /// Default implementation of the <see cref="IWawiEnvironment"/> interface.
    /// </summary>
    public sealed class WawiEnvironment : IWawiEnvironment
    {
        /// <summary>
        /// Holds the lock object.
        /// </summary>
        private readonly object _lockObject;

        /// <summary>
        /// Backing field of the property <see cref="TrackingSettings"/>.
        /// </summary>
        private ITrackingSettings _trackingSettings;

        /// <summary>
        /// Holds the data transfer object for the wawi application host.
        /// </summary>
        private readonly WawiApplicationHost _applicationHost;

        /// <summary>
        /// Initializes a new instance of the <see cref="WawiEnvironment"/> type.
        /// </summary>
        /// <param name="applicationHost">
        /// The <see cref="WawiApplicationHost"/>.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WawiEnvironment(WawiApplicationHost applicationHost)
        {
            _lockObject = new object();
            _applicationHost = applicationHost;
        }

        /// <summary>
        /// Gets the tracking settings.
        /// </summary>
        public ITrackingSettings TrackingSettings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _trackingSettings; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { _trackingSettings = value; }
        }

        /// <summary>
        /// Gets the data transfer object for the wawi application host.
        /// </summary>
        public WawiApplicationHost ApplicationHost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _applicationHost; }
        }

        /// <summary>
        /// Loads the global settings.
        /// </summary>
        /// <param name="resourceService">
        /// The resource service.
        /// </param>
        /// <param name="settings">
        /// The global settings.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadGlobalSettings(
            IResourceService resourceService,
            IList<GlobalSettingDto> settings)
        {
            // The lock keeps concurrent calls from interleaving the resource updates and the
            // TrackingSettings swap.
            lock (_lockObject)
            {
                // Each setting is looked up by name: the first entry wins if a name occurs twice,
                // and a missing one is passed on as null. settings must not be null and every
                // entry needs a non-null GlobalSettingKey.
                this.ActivateOrDeactivate_Artikelliste_Hover(
                   resourceService,
                   settings.FirstOrDefault(setting => setting
                               .GlobalSettingKey.SettingName
                         == EnvironmentSettings.ArtikellisteHover));

                this.SetScrollAnimationDuration(
                    resourceService,
                    settings.FirstOrDefault(setting => setting
                                .GlobalSettingKey.SettingName
                            == EnvironmentSettings.ScrollAnimationDuration));

                this.ShowArtikellisteHoverImage(
                    resourceService,
                    settings.FirstOrDefault(setting => setting
                                .GlobalSettingKey.SettingName
                            == EnvironmentSettings.ShowArtikellisteHoverImage));

                this.ActivateLowAnimations(
                    resourceService,
                    settings.FirstOrDefault(setting => setting
                                .GlobalSettingKey.SettingName
                            == EnvironmentSettings.ActivateLowAnimations));

                this.LoadTrackingSettings(settings);
            }
        }

        /// <summary>
        /// Activates the low animations.
        /// </summary>
        /// <param name="resourceService">
        /// The resource service.
        /// </param>
        /// <param name="globalSetting">
        /// The global setting.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ActivateLowAnimations(
            IResourceService resourceService,
            GlobalSettingDto globalSetting)
        {
            if (globalSetting == null)
            {
                return;
            }

            // Only the exact string "1" switches it on; any other value, or a missing setting,
            // leaves the current animations as they are rather than restoring the default ones.
            if (globalSetting.SettingValue == "1")
            {
                resourceService.ActivateLowAnimations();
            }
        }

        /// <summary>
        /// Sets the scroll animation duration.
        /// </summary>
        /// <param name="resourceService">
        /// The resource service.
        /// </param>
        /// <param name="globalSetting">
        /// The global setting.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetScrollAnimationDuration(
            IResourceService resourceService,
            GlobalSettingDto globalSetting)
        {
            // 100 ms is used when the setting is missing or not an integer; a failed parse leaves
            // tryParsedValue at 0, which is then not used. Parsed values, including zero or
            // negative ones, pass through as they are.
            int scrollAnimationDuration = 100;
            int tryParsedValue = 0;
            if (globalSetting != null
                 && int.TryParse(globalSetting.SettingValue, out tryParsedValue))
            {
                scrollAnimationDuration = tryParsedValue;
            }

            // Always called, so a reload without the setting resets the duration to 100 ms.
            resourceService
                .SetScrollAnimationDuration(scrollAnimationDuration);
        }

        /// <summary>
        /// Loads the tracking settings.
        /// </summary>
        /// <param name="settings">
        /// The settings.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadTrackingSettings(
            IList<GlobalSettingDto> settings)
        {
            // A missing tracking setting yields an empty string or false, so the fields below are
            // never left unset.
            GlobalSettingDto deviceId = settings.FirstOrDefault(
                setting => setting
                     .GlobalSettingKey.SettingName
                   == EnvironmentSettings.DeviceId);

            GlobalSettingDto trackingServiceUrl =
                settings.FirstOrDefault(
                    setting => setting
                         .GlobalSettingKey.SettingName
                       == EnvironmentSettings.TrackingServiceUrl);

            GlobalSettingDto showTrackingOperationsInSeparateTab =
                settings.FirstOrDefault(
                    setting => setting
                         .GlobalSettingKey.SettingName
                       == EnvironmentSettings
                             .ShowTrackingOperationsInSeparateTab);

            GlobalSettingDto trackingLicense =
                settings.FirstOrDefault(
                    setting => setting
                         .GlobalSettingKey.SettingName
                       == EnvironmentSettings.VRankLicense);

            GlobalSettingDto trackingUsername =
                settings.FirstOrDefault(
                    setting => setting
                         .GlobalSettingKey.SettingName
                       == EnvironmentSettings.VRankUsername);

            string deviceIdValue = string.Empty;
            string trackingServiceUrlValue = string.Empty;
            bool showTrackingOperationsInSeparateTabValue = false;
            string trackingLicenseValue = string.Empty;
            string trackingUsernameValue = string.Empty;

            if (deviceId != null)
            {
                deviceIdValue = deviceId.SettingValue;
            }

            if (trackingServiceUrl != null)
            {
                trackingServiceUrlValue =
                    trackingServiceUrl.SettingValue;
            }

            if (showTrackingOperationsInSeparateTab != null)
            {
                // Only the exact string "1" turns the separate tab on.
                showTrackingOperationsInSeparateTabValue =
                    showTrackingOperationsInSeparateTab
                         .SettingValue == "1";
            }

            if (trackingLicense != null)
            {
                trackingLicenseValue = Obfuscator.Deobfuscate(
                    trackingLicense.SettingValue);
            }

            if (trackingUsername != null)
            {
                trackingUsernameValue = trackingUsername.SettingValue;
            }

            // A new TrackingSettings object replaces the previous one on every load; readers
            // holding the old reference keep the old values.
            this.TrackingSettings = new TrackingSettings(
                trackingServiceUrlValue,
                deviceIdValue,
                showTrackingOperationsInSeparateTabValue,
                trackingLicenseValue,
                trackingUsernameValue);
        }

        /// <summary>
        /// Activates or deactivates the highlight property on
        /// the "Artikelliste" items.
        /// </summary>
        /// <param name="resourceService">
        /// The resource service.
        /// </param>
        /// <param name="globalSetting">
        /// The global setting.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ActivateOrDeactivate_Artikelliste_Hover(
           IResourceService resourceService,
           GlobalSettingDto globalSetting)
        {
            // A missing setting or any value other than "1" switches the style off, so every load
            // sets it explicitly.
            bool result = false;
            if (globalSetting != null)
            {
                result = globalSetting.SettingValue == "1";
            }

            // This setting drives the UseAlternatingRowStyle resource.
            resourceService.UseAlternatingRowStyle(result);
        }

        /// <summary>
        /// Shows or hides the hover image for "Artikelliste".
        /// </summary>
        /// <param name="resourceService">
        /// The resource service.
        /// </param>
        /// <param name="globalSetting">
        /// The global setting.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowArtikellisteHoverImage(
            IResourceService resourceService,
            GlobalSettingDto globalSetting)
        {
            // A missing setting hides the image; only "1" shows it.
            bool result = false;
            if (globalSetting != null)
            {
                result = globalSetting.SettingValue == "1";
            }

            resourceService
                .ShowArtikellisteHoverImage(result);
        }
    }
}
