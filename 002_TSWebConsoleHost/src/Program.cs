/*
 * Starts the HyperWebServer on each IPv4 address this host resolves to, plus loopback, then waits
 * for console input before exiting.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace TSWebConsoleHost
{
    class Program
    {
        static void Main(string[] args)
        {
            var myserver = new HyperWebServer.HyperWebServer();
            System.Collections.Generic.List<string> myip = new List<string>();

            var hostInfo = Dns.GetHostEntry(Dns.GetHostName());

            for (int i = 0; i < hostInfo.AddressList.Length; i++)
            {
                // Only IPv4 addresses are kept, so IPv6 entries from the host lookup are skipped.
                if (hostInfo.AddressList[i].AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    string add = hostInfo.AddressList[i].ToString();
                    myip.Add(add);
                }
            }
            // Loopback is added after the scan.
            myip.Add("127.0.0.1");
            myserver.Start(myip);
            // Main waits here for a line of input before returning.
            Console.ReadLine();

        }
    }
}
