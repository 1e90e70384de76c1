/*
 * Immutable carrier for the tracking and subscription endpoint settings: the constructor copies
 * its five arguments into readonly fields, and each property returns its field unchanged.
 */
using CYLATRO.Wawi.Contracts.Environment;

namespace CYLATRO.Wawi.Startup.Environment
{
	internal sealed class TrackingSettings : ITrackingSettings
	{
		private readonly string _trackingEndpoint;
		private readonly bool _logTrackingWorker;
		private readonly string _wawiGUID;
		private readonly string _subscriptionEndpointApiToken;
		private readonly string _subscriptionEndpoint;
		
		public string TrackingEndpoint => _trackingEndpoint;
		public bool LogTrackingWorker => _logTrackingWorker;
		public string WawiGUID => _wawiGUID;
		public string SubscriptionEndpointApiToken => _subscriptionEndpointApiToken;
		public string SubscriptionEndpoint => _subscriptionEndpoint;

		/// <summary>
		/// The parameter order differs from the field order, with wawiGUID second and
		/// logTrackingWorker third, so positional callers must follow this signature. No argument
		/// is checked, so null strings reach the properties as they are.
		/// </summary>
		public TrackingSettings(string trackingEndpoint, string wawiGUID, bool logTrackingWorker,
								string subscriptionEndpointApiToken, string subscriptionEndpoint)
		{
			_trackingEndpoint = trackingEndpoint;
			_wawiGUID = wawiGUID;
			_logTrackingWorker = logTrackingWorker;
			_subscriptionEndpointApiToken = subscriptionEndpointApiToken;
			_subscriptionEndpoint = subscriptionEndpoint;
		}
	}
}
