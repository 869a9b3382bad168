using System;
using System.IO;
using System.Xml;
using NSEC.Util;

namespace ServerCore
{
    /// <summary>
    /// Server settings: the data folder (Common.ServerProfile's TSData), the XOR key of encoded bodies, and the
    /// database performance level (myiniType) kept in ServerConfig.xml beside the program.
    /// </summary>
    public class ServerConfig
    {
        public static byte CRYPT_KEY = 135;
        public static string TSData = Common.ServerProfile.TSData;

        private static readonly string configFile = Path.Combine(Path.GetDirectoryName(typeof(ServerConfig).Assembly.Location), "ServerConfig.xml");
        private static ServerConfig instance;
        private static readonly object locker = new object();

        public int myiniType = 0;

        public static ServerConfig GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new ServerConfig();
                }
            }
            return instance;
        }

        private ServerConfig()
        {
            if (!File.Exists(configFile))
            {
                return;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(configFile);
                myiniType = StringHelper.StringToInt(doc.DocumentElement.GetAttribute("myiniType"), 0);
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "ServerConfig!Load");
            }
        }

        public void Flush()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("ServerConfig");
            root.SetAttribute("myiniType", myiniType.ToString());
            doc.AppendChild(root);
            doc.Save(configFile);
        }
    }
}
