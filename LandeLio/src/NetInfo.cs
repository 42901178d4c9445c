using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace LandeLio
{
    /// <summary>
    /// The addresses of this machine's first network adapter that is up, is not the loopback and
    /// has an IPv4 address, read once when made. Valid is false when there is none; the strings
    /// are then empty. What the platform does not report (DHCP on Mono, leases) reads as off.
    /// </summary>
    public class NetInfo
    {
        public bool Valid { get; private set; }
        public bool DHCPEnabled { get; private set; }
        public string IPAddress { get; private set; } = "";
        public string SubnetMask { get; private set; } = "";
        public string DefaultGateway { get; private set; } = "";
        public string DHCPServer { get; private set; } = "";
        public string MACAddress { get; private set; } = "";
        public bool LeaseInfoValid { get; private set; }
        public DateTime LeaseObtained { get; private set; }
        public DateTime LeaseExpires { get; private set; }
        /// <summary>
        /// The adapter's name, which is also its HKLM\Comm key.
        /// </summary>
        public string NetworkAdapterName { get; private set; } = "";

        public NetInfo()
        {
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.OperationalStatus != OperationalStatus.Up
                    || adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                IPInterfaceProperties properties = adapter.GetIPProperties();
                foreach (UnicastIPAddressInformation address in properties.UnicastAddresses)
                {
                    if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        Read(adapter, properties, address);
                        return;
                    }
                }
            }
        }

        private void Read(NetworkInterface adapter, IPInterfaceProperties properties, UnicastIPAddressInformation address)
        {
            Valid = true;
            NetworkAdapterName = adapter.Name;
            IPAddress = address.Address.ToString();
            SubnetMask = address.IPv4Mask.ToString();
            MACAddress = BitConverter.ToString(adapter.GetPhysicalAddress().GetAddressBytes());
            foreach (GatewayIPAddressInformation gateway in properties.GatewayAddresses)
            {
                if (gateway.Address.AddressFamily == AddressFamily.InterNetwork)
                {
                    DefaultGateway = gateway.Address.ToString();
                    break;
                }
            }
            if (properties.DhcpServerAddresses.Count > 0)
            {
                DHCPServer = properties.DhcpServerAddresses[0].ToString();
            }

            IPv4InterfaceProperties ipv4 = properties.GetIPv4Properties();
            DHCPEnabled = ipv4 != null && ipv4.IsDhcpEnabled;
            if (!DHCPEnabled)
            {
                return;
            }
            try
            {
                // The address stays valid for the rest of the lease, which lasts DhcpLeaseLifetime.
                LeaseExpires = DateTime.Now.AddSeconds(address.AddressValidLifetime);
                LeaseObtained = LeaseExpires.AddSeconds(-address.DhcpLeaseLifetime);
                LeaseInfoValid = true;
            }
            catch (NotImplementedException)
            {
            }
            catch (PlatformNotSupportedException)
            {
            }
        }
    }
}
