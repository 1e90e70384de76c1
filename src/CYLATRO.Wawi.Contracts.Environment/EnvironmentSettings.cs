/*
 * Holds setting names as constants whose values equal their identifiers through nameof, so
 * renaming a constant also changes the setting name it stands for.
 */
namespace CYLATRO.Wawi.Contracts.Environment
{
    /// <summary>
    /// The names of the global settings the environment reads.
    /// </summary>
    public static class EnvironmentSettings
    {
        /// <summary>
        /// For example, this value is the text "ArtikellisteHover".
        /// </summary>
        public const string ArtikellisteHover = nameof(ArtikellisteHover);
        public const string ScrollAnimationDuration = nameof(ScrollAnimationDuration);
        public const string ShowArtikellisteHoverImage = nameof(ShowArtikellisteHoverImage);
        public const string ActivateLowAnimations = nameof(ActivateLowAnimations);
        public const string DeviceId = nameof(DeviceId);
        public const string TrackingServiceUrl = nameof(TrackingServiceUrl);
        public const string ShowTrackingOperationsInSeparateTab = nameof(ShowTrackingOperationsInSeparateTab);
        public const string VRankLicense = nameof(VRankLicense);
        public const string VRankUsername = nameof(VRankUsername);
    }
}
