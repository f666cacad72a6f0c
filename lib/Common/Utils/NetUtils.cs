using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Utils
{
    public static class NetUtils
    {
        /// <summary>
        /// The IPv4 address of a host name or address text; throws when it has none.
        /// </summary>
        public static IPAddress GetIpv4Address(string host)
        {
            IPAddress address;
            if (IPAddress.TryParse(host, out address) && address.AddressFamily == AddressFamily.InterNetwork)
                return address;
            return Dns.GetHostAddresses(host).First(a => a.AddressFamily == AddressFamily.InterNetwork);
        }
    }
}
