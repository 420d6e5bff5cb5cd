/*
 * Extension helpers for System.Net.IPAddress. They parse strings, compute a broadcast address from
 * an address and a mask, and convert between a dotted subnet mask and its prefix length.
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace FENLEVIA.Common.Utils
{
    /// <summary>
    /// Provides functions for System.Net.IPAddress manipulation.
    /// </summary>
    public static class IPAddressUtils
    {
        /// <summary>
        /// The pattern accepts only a run of ones followed by zeros, which is a contiguous mask.
        /// </summary>
        private static readonly Regex SubnetMask = new("^[1]*[0]*$", RegexOptions.Compiled);

        /// <summary>
        /// A null string is turned into an empty one, so Parse fails with a FormatException instead
        /// of a null-argument error.
        /// </summary>
        public static IPAddress ToIPAddress(this string value) => IPAddress.Parse(value ?? string.Empty);

        public static bool TryParse(this string value, out IPAddress address) => IPAddress.TryParse(value ?? string.Empty, out address);

        public static IPAddress BroadcastAddress(this IPAddress address, IPAddress mask)
        {
            var netMask = address.GetAddressBytes().Select((value, index) => (byte)(address.GetAddressBytes().ElementAt(index) | ~(mask.GetAddressBytes().ElementAt(index)))).ToArray();

            return new IPAddress(netMask);
        }

        public static int SubnetMaskBits(this IPAddress address)
        {
            // convert mask into bits
            var addressParts = address.GetAddressBytes().Select(value => Convert.ToString(value, 2).PadLeft(8, '0')).Join();

            if (!SubnetMask.IsMatch(addressParts))
                throw new System.ArgumentException("Address is not a valid subnet mask", nameof(address));

            int result = addressParts.Count(val => val == '1');

            return result;
        }

        public static IPAddress SubnetMaskAddress(this int bits)
        {
            // Only 0 to 31 are accepted, so a 32-bit mask is rejected.
            if (bits < 0 || bits > 31)
                throw new System.ArgumentOutOfRangeException("subnetBits", "Subnet bits count out of range");
            // For example, 20 bits gives twenty ones padded to 32 characters. Cut into 8-character
            // pieces and read as binary, that is 255.255.240.0.
            string mask = new string('1', bits).PadRight(32, '0');
            // octets
            byte[] mets = mask.Split(8).Select(value => Convert.ToByte(value, 2)).ToArray();

            return new IPAddress(mets);
        }
    }
}
