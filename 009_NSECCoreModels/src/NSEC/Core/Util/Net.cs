/*
 * Probes the local network by running system commands and parsing their text, or by making
 * outbound connections and HTTP requests. RunApp launches a program without a window, gives it
 * about a tenth of a second, kills it if it is still running and returns whatever it printed. The
 * address lookups then pick fields out of that text with regular expressions.
 */
using System;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Text;
using NSEC.Util;
using System.Net.Sockets;
using System.Net;

namespace NSEC.Core.Util
{
    public static class Net
    {
        public static string GetLocalActivateIP()
        {
            // Matches the default-route row of route print, whose columns are destination, mask,
            // gateway and interface; group 2 is the interface address that outbound traffic uses.
            Match res = Regex.Match(RunApp("route", "print", true), @"0.0.0.0\s+0.0.0.0\s+(\d+.\d+.\d+.\d+)\s+(\d+.\d+.\d+.\d+)");
            if (res.Success)
            {
                return res.Groups[2].Value;
            }

            // Used when no default route is parsed: connecting outward makes the OS choose the
            // local interface, which is then read back from the socket's local endpoint.
            try
            {
                TcpClient tcpClient = new TcpClient();
                tcpClient.Connect("www.baidu.com", 80);
                string localAddress = ((IPEndPoint)(tcpClient.Client.LocalEndPoint)).Address.ToString();

                tcpClient.Close();

                return localAddress;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        public static bool IsInternetAvailable()
        {
            // Tries a second public site only when the first fails, so one unreachable host is not
            // taken as no connection.
            bool bRes = TestNetDomain("https://www.baidu.com");
            if (!bRes)
            {
                bRes = TestNetDomain("https://www.qq.com");
            }

            return bRes;
        }

        static private bool TestNetDomain(string domain)
        {
            bool bRes = false;
            string testUrl = string.Format(domain);
            RequestItem item = new RequestItem()
            {
                URL = testUrl,
            };

            HttpHelper helper = new HttpHelper();
            ResponseItem resp;
            resp = helper.Request(item);
            if (resp.StatusCode == HttpStatusCode.OK)
            {
                bRes = true;
            }

            return bRes;
        }

        public static string GetPrimaryDNS()
        {
            // Takes the first dotted quad anywhere in the captured output, or an empty string if
            // there is none.
            Match res = Regex.Match(RunApp("nslookup", "", true), @"\d+\.\d+\.\d+\.\d+");
            if (res.Success)
            {
                return res.Value;
            }

            return string.Empty;
        }

        static string RunApp(string filename, string arguments, bool recordLog)
        {
            try
            {
                Process p = new Process();
                p.StartInfo.FileName = filename;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.Arguments = arguments;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.UseShellExecute = false;
                p.Start();

                using (StreamReader reader = new StreamReader(p.StandardOutput.BaseStream, Encoding.Default))
                {
                    // The fixed 100 ms wait means only output produced in that window is read, so
                    // a slower program yields partial or empty text.
                    Thread.Sleep(100);
                    if (!p.HasExited)
                    {
                        p.Kill();
                    }
                    string strRet = reader.ReadToEnd();

                    reader.Close();
                    return strRet;
                }
            }
            catch (Exception ex)
            {
                // Callers run their regular expressions over this message as if it were program
                // output.
                return ex.Message;
            }
        }
    }
}
