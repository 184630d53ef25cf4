// Stand-in for the network state of the maker's shared platform library (Platform.Networking). It
// is not that library: it reads the machine's network interfaces through
// System.Net.NetworkInformation.
namespace Platform.Networking
{
    using System.Linq;
    using System.Net.NetworkInformation;
    using Windows.Networking.Connectivity;

    /// <summary>
    /// The machine's current network state; every property is read afresh.
    /// </summary>
    public class NetworkManager
    {
        private static readonly NetworkManager instance = new NetworkManager();

        private NetworkManager()
        {
        }

        public static NetworkManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// True when a network interface other than loopback or tunnel is up.
        /// </summary>
        public bool IsNetworkAvailable
        {
            get { return NetworkInterface.GetIsNetworkAvailable(); }
        }

        /// <summary>
        /// The IANA interface type of the connection in use (6 Ethernet, 71 wireless), 0 when
        /// there is none.
        /// </summary>
        public uint IanaInterfaceType
        {
            get
            {
                NetworkInterface connection = GetConnection();
                return connection != null ? (uint)connection.NetworkInterfaceType : 0u;
            }
        }

        /// <summary>
        /// InternetAccess when an interface has a gateway, LocalAccess when one is only up, and
        /// None otherwise.
        /// </summary>
        public NetworkConnectivityLevel NetworkConnectivityLevel
        {
            get
            {
                NetworkInterface connection = GetConnection();
                if (connection == null)
                {
                    return NetworkConnectivityLevel.None;
                }

                return HasGateway(connection) ? NetworkConnectivityLevel.InternetAccess : NetworkConnectivityLevel.LocalAccess;
            }
        }

        /// <summary>
        /// The interfaces tell nothing of cost, so a connection counts as Unrestricted; without
        /// one the cost is Unknown.
        /// </summary>
        public NetworkCostType NetworkCostType
        {
            get { return GetConnection() != null ? NetworkCostType.Unrestricted : NetworkCostType.Unknown; }
        }

        /// <summary>
        /// The interface in use: the first one up, neither loopback nor tunnel, preferring one
        /// with a gateway.
        /// </summary>
        private static NetworkInterface GetConnection()
        {
            var up = NetworkInterface.GetAllNetworkInterfaces()
                .Where(nic => nic.OperationalStatus == OperationalStatus.Up
                    && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback
                    && nic.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                .ToList();
            return up.FirstOrDefault(HasGateway) ?? up.FirstOrDefault();
        }

        private static bool HasGateway(NetworkInterface connection)
        {
            return connection.GetIPProperties().GatewayAddresses.Any();
        }
    }
}
