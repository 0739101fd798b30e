using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Privenex.JaldeMex.GeneralLIb.Util
{
    public class NetUtil
    {
        public static string GetLocalIp()
        {
            using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, 0))
            {
                // Connecting a UDP socket sends no packet. It only makes the OS pick the local
                // IPv4 address of the outbound route.
                // The address is the appSetting IpDestinoIpLocal, else 8.8.8.8.
                socket.Connect(ConfigurationManager.AppSettings["IpDestinoIpLocal"] ?? "8.8.8.8", 65530);
                return (socket.LocalEndPoint as IPEndPoint)?.Address?.ToString();
            }
        }

        public static String GetMacAddress()
        {
            // Returns the first interface that is up and not loopback, in OS order, as hex digits
            // without separators. Returns null when none match.
            return NetworkInterface
                .GetAllNetworkInterfaces()
                .Where(nic => nic.OperationalStatus == OperationalStatus.Up 
                                    && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(nic => nic.GetPhysicalAddress().ToString())
                .FirstOrDefault();
        }
    }
}
