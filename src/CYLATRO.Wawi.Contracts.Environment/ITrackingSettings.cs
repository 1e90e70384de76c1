/*
 * Exposes read-only tracking endpoints, an API token, a logging flag and WawiGUID.
 */
namespace CYLATRO.Wawi.Contracts.Environment
{
    public interface ITrackingSettings
    {
        string TrackingEndpoint { get; }

        bool LogTrackingWorker { get; }

        string WawiGUID { get; }

        string SubscriptionEndpointApiToken { get; }

        string SubscriptionEndpoint { get; }
    }
}
