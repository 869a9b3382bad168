using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Text;
using NSEC.Util;

namespace NSEC.Core.Services
{
    /// <summary>
    /// Tells the terminals on the local network where the server is: one UDP broadcast of the
    /// server address (AppProfile.ServIP) to the heartbeat port, so that terminals that lost the
    /// server reconnect before the terminal tree is refreshed. The broadcast address is the
    /// appSetting BroadcastAddress (255.255.255.255 on a terminal network); unset, it stays on this
    /// machine (127.255.255.255).
    /// </summary>
    public static class Broadcast
    {
        public static void PushServerIP()
        {
            try
            {
                using (var udp = new UdpClient())
                {
                    udp.EnableBroadcast = true;
                    var data = Encoding.UTF8.GetBytes(AppProfile.ServIP);
                    var address = IPAddress.Parse(ConfigurationManager.AppSettings["BroadcastAddress"] ?? "127.255.255.255");
                    udp.Send(data, data.Length, new IPEndPoint(address, AppProfile.HBPort));
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, "PUSH_SERVER_IP_ERROR!!" + ex.Message);
            }
        }
    }
}
