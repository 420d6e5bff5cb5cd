/*
 * Reads the machine's network interfaces on every property access, with nothing cached. IPv4
 * unicast addresses come only from interfaces that are not down and not tunnels. The address and
 * broadcast lists are both derived from that filtered set, with duplicates removed.
 */
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Collections.Generic;

namespace FENLEVIA.Common.Utils
{
    public static class NetworkInterfaceUtils
    {
        public static IPAddress[] Addresses => AddressesInformation.Select(address => address.Address).Distinct().ToArray();
        /// <summary>
        /// Each broadcast address comes from the BroadcastAddress extension, applied to the address
        /// and its IPv4 mask.
        /// </summary>
        public static IPAddress[] BroadcastAddresses => AddressesInformation.Select(address => address.Address.BroadcastAddress(address.IPv4Mask)).Distinct().ToArray();
        /// <summary>
        /// Unlike the other properties, this one includes every interface, whatever its status or
        /// type.
        /// </summary>
        public static PhysicalAddress[] PhysicalAddresses => NetworkInterface.GetAllNetworkInterfaces().Select(address => address.GetPhysicalAddress()).Distinct().ToArray();

        private static IEnumerable<UnicastIPAddressInformation> AddressesInformation =>
            from adapter in NetworkInterface.GetAllNetworkInterfaces() // Gets all interfaces
            where adapter.OperationalStatus != OperationalStatus.Down // Gets only those that are up
            where adapter.NetworkInterfaceType != NetworkInterfaceType.Tunnel // Skips tunnel interfaces
            from address in adapter.GetIPProperties().UnicastAddresses
            where address.Address.AddressFamily == AddressFamily.InterNetwork // Gets only IPv4
            select address;
    }
}
