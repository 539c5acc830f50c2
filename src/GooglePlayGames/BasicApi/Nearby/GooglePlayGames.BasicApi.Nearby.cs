/*
 * Listener interfaces and a status enum for Nearby Connections. A discovery listener is told of
 * found endpoints with their details, and of lost ones by id only. A message listener receives
 * bytes from an endpoint with a reliability flag, and is told when that endpoint disconnects.
 * InitializationStatus gives the outcome of setup.
 */
namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Nearby discovery listener.
    /// </summary>
    public interface IDiscoveryListener
    {
        void OnEndpointFound(EndpointDetails discoveredEndpoint);
        void OnEndpointLost(string lostEndpointId);
    }

    /// <summary>
    /// Nearby message listener.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// Reliable and unreliable messages both arrive here, and isReliableMessage tells them
        /// apart.
        /// </summary>
        void OnMessageReceived(string remoteEndpointId, byte[] data,
            bool isReliableMessage);
        /// <summary>
        /// Only the endpoint id is passed, so a listener has to map it to any details it received
        /// earlier.
        /// </summary>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }

    /// <summary>
    /// Nearby connection initialization status.
    /// </summary>
    public enum InitializationStatus
    {
        /// <summary>
        /// The connection was successfully established.
        /// </summary>
        Success,

        /// <summary>
        /// The device does not have the necessary version of Google Play Services to support
        /// Nearby Connections.  Ask the user to update their copy of Google Play Services.
        /// </summary>
        VersionUpdateRequired,

        /// <summary>
        /// An unexpected internal error occurred.
        /// </summary>
        InternalError
    };
}
