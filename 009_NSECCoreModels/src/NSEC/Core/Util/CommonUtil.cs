using System;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using NSEC.Common;
using NSEC.Core.PO;
using NSEC.Core.Services;

namespace NSEC.Core.Util
{
    /// <summary>
    /// Conversions shared by the DAOs: database nulls, XML attributes, sizes and times.
    /// </summary>
    public static class CommonUtil
    {
        private static readonly Random random = new Random();

        public static string GetNullDbValue(object value)
        {
            return GetNullDbValue(value, "");
        }

        public static string GetNullDbValue(object value, string def)
        {
            return value == null || value == DBNull.Value ? def : value.ToString();
        }

        public static long GetNullDbValue(object value, long def)
        {
            long result;
            return value == null || value == DBNull.Value || !long.TryParse(value.ToString(), out result) ? def : result;
        }

        /// <summary>
        /// Null, DBNull or a non-number gives 0.
        /// </summary>
        public static int GetDbZero(object value)
        {
            int result;
            return value == null || value == DBNull.Value || !int.TryParse(value.ToString(), out result) ? 0 : result;
        }

        public static string IsNullAttributes(XmlAttribute attribute)
        {
            return IsNullAttributes(attribute, "");
        }

        public static string IsNullAttributes(XmlAttribute attribute, string def)
        {
            return attribute == null ? def : attribute.Value;
        }

        public static int AttributesZero(XmlAttribute attribute)
        {
            return AtrributeToInt(attribute, 0);
        }

        public static int AtrributeToInt(XmlAttribute attribute, int def)
        {
            return attribute == null ? def : StringToInt(attribute.Value, def);
        }

        public static int StringToInt(string value, int def)
        {
            int result;
            return int.TryParse(value, out result) ? result : def;
        }

        /// <summary>
        /// Seconds as hh:mm:ss; hours go past 24.
        /// </summary>
        public static string ConvertTime(int seconds)
        {
            return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds % 3600 / 60, seconds % 60);
        }

        /// <summary>
        /// A byte count in the largest unit that keeps it at 1 or more, two decimals: 1536 gives "1.50 KB".
        /// </summary>
        public static string GetFlowData(double bytes)
        {
            string[] units = { "B", "KB", "MB", "GB", "TB" };
            int i = 0;
            while (bytes >= 1024 && i < units.Length - 1)
            {
                bytes /= 1024;
                i++;
            }
            return string.Format("{0:0.00} {1}", bytes, units[i]);
        }

        /// <summary>
        /// The quarter (1-4) of a month (1-12).
        /// </summary>
        public static int GetQuarterByDate(this int month)
        {
            return (month - 1) / 3 + 1;
        }

        public static int GetRadValue(int max)
        {
            lock (random)
            {
                return random.Next(max);
            }
        }
    }

    public static class CommonEventHandler
    {
        public delegate void ThreadTranEventHander(object data, bool flag);
        public delegate void AdditionalEventHandler(string additional);
    }

    /// <summary>
    /// Opens the SUP socket to a terminal: its system service (ServerPort) or the agent in the
    /// user's session (AgentPort), at the address and ports the server last reported, or with
    /// forward through the server's relay.
    /// </summary>
    public static class ConnectEx
    {
        public static TcpClient Connect(string uid, PortType type)
        {
            return Connect(uid, type, -1, false);
        }

        /// <summary>
        /// With forward the socket goes to the server's relay (AppProfile.ServIP, TransitPort) and
        /// asks for the terminal's side named by uid and session (CMD_FORWARD_SCONSOLEUID or
        /// ACONSOLEUID, then uid_session); it is handed back once the relay answers
        /// CMD_FORWARD_SUCCESS (after CMD_FORWARD_INITWAIT while the terminal is not there yet).
        /// </summary>
        public static TcpClient Connect(string uid, PortType type, int session, bool forward)
        {
            if (forward)
            {
                return Forward(uid + "_" + session, type == PortType.ServerPort ? Command.CMD_FORWARD_SCONSOLEUID : Command.CMD_FORWARD_ACONSOLEUID);
            }
            Terminal t = TerminalPool.GetInstance().GetComputer(uid);
            if (t == null)
            {
                throw new ArgumentException("unknown terminal " + uid);
            }
            int port = type == PortType.ServerPort ? t.system_port : t.user_port;
            TcpClient client = new TcpClient();
            try
            {
                client.Connect(t.ip, port);
            }
            catch
            {
                client.Close();
                throw;
            }
            return client;
        }

        private static TcpClient Forward(string uid_session, short cmd)
        {
            TcpClient client = new TcpClient();
            try
            {
                client.Connect(AppProfile.ServIP, AppProfile.TransitPort);
                byte[] name = Encoding.UTF8.GetBytes(uid_session);
                NetworkStream ns = client.GetStream();
                ns.Write(BitConverter.GetBytes(cmd), 0, 2);
                ns.Write(BitConverter.GetBytes((ushort)name.Length), 0, 2);
                ns.Write(name, 0, name.Length);
                byte[] reply = new byte[2];
                do
                {
                    if (!SocketHelper.StreamRead(ns, ref reply, 2))
                    {
                        throw new IOException("relay closed " + uid_session);
                    }
                } while (BitConverter.ToInt16(reply, 0) != Command.CMD_FORWARD_SUCCESS);
            }
            catch
            {
                client.Close();
                throw;
            }
            return client;
        }

        public static void Connect(ref TcpClient client, string uid, PortType type)
        {
            if (client != null)
            {
                client.Close();
            }
            client = Connect(uid, type);
        }
    }

    /// <summary>
    /// SUP message types the console sends to a terminal.
    /// </summary>
    public enum SUPMSGKTYPE
    {
        NSFTP = Command.CMD_NSFTP
    }

    /// <summary>
    /// DES (CBC, PKCS7) of UTF-8 text, as Base64; used for Config\config.cfg and the exported
    /// DLP-rule and disk-key files.
    /// </summary>
    public static class DesMethod
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("NSEC.Cfg");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("NSEC.Cfg");

        public static string Encrypt(string text)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform enc = des.CreateEncryptor(Key, IV))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(enc.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string Decrypt(string cipher)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform dec = des.CreateDecryptor(Key, IV))
            {
                byte[] data = Convert.FromBase64String(cipher.Trim());
                return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// The cipher text stored in a file, empty when the file is absent.
        /// </summary>
        public static string GetDesAppsByFile(string path)
        {
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }
    }
}

namespace NSEC.Core.Util
{
    public static class HashHelper
    {
        /// <summary>
        /// MD5 of the UTF-8 text as 32 lower-case hex digits (how tbl_admin.password is stored).
        /// </summary>
        public static string GetMD5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")))
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }

    /// <summary>
    /// Options of the identity-verification policy; the defaults are the zero values.
    /// </summary>
    public static class AuditIdentityVerify
    {
        public const int TS_AUDIT_OFFLINE_SKIP = 0;
        public const int TS_AUDIT_ALL_ACCOUNTS = 0;
        public const int TS_AUDIT_MODE_NONE = 0;
    }
}
