/*
 * Parses a string into a PhysicalAddress, passing an empty string in place of null.
 */
using System.Net.NetworkInformation;

namespace FENLEVIA.Common.Utils;

public static class PhysicalAddressUtils
{
    public static PhysicalAddress ToPhysicalAddress (this string value)
    {
        // Parse the address
        var result = PhysicalAddress.Parse (value ?? string.Empty);
        return result;
    }
}
