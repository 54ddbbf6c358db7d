/*
 * Derives a 16-character machine code by hashing the processor count followed by the joined MAC
 * addresses of every non-loopback adapter.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;

namespace GeneralCertify.Helpers
{
    public static class HardwareSerial
    {
        /// <summary>
        /// A short code for this machine, from its processor count and
        /// the addresses of its network adapters
        /// </summary>
        public static string GenerateHardwareSerial()
        {
            // Sorting makes the code independent of the order the adapters are listed in, but
            // adding or removing an adapter changes it.
            var addresses = NetworkInterface.GetAllNetworkInterfaces()
                .Where(adapter => adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(adapter => adapter.GetPhysicalAddress().ToString())
                .OrderBy(address => address);
            // The count is prefixed as decimal digits; with 8 processors the hashed text starts
            // with "8".
            return EncryptDecrypt.Calculate16Hash(Environment.ProcessorCount + string.Join("", addresses));
        }
    }
}
