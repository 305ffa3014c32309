/*
 * Sends one ICMP echo and returns true only for IPStatus.Success. A timeout, an unreachable host
 * or any exception, such as an unresolvable name, yields false.
 */
using System.Net.NetworkInformation;

namespace AlsaTra.Utils
{
    public static class PingUtils
    {
        public static bool Send(string nameOrAddress)
        {
            bool result = false;

            Ping ping = new Ping();

            try
            {
                result = ping.Send(nameOrAddress).Status == IPStatus.Success;
            }
            catch
            {
                ;
            }

            return result;
        }

        public static bool Send(string nameOrAddress, int timeout)
        {
            bool result = false;

            Ping ping = new Ping();

            try
            {
                // The timeout is in milliseconds.
                result = ping.Send(nameOrAddress, timeout).Status == IPStatus.Success;
            }
            catch
            {
                ;
            }

            return result;
        }
    }
}
