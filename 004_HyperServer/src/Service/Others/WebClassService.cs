using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Common;
using NSEC.Common;
using NSEC.Util;

namespace HyperServer.Service.Others
{
    /// <summary>
    /// How one web domain is classed (cmd 48/49).
    /// </summary>
    public class WebInfo
    {
        public string domain;
        public WebType type;
        public int related;
    }

    /// <summary>
    /// The web classes set from the console, kept in TSData\static\data\webclass.db (XML, as
    /// IMTaskService keeps its tasks).
    /// </summary>
    public class WebClassService
    {
        private static WebClassService instance;
        private static readonly object locker = new object();

        private readonly string file = string.Format("{0}\\static\\data\\webclass.db", ServerProfile.TSData);
        private readonly List<WebInfo> webs = new List<WebInfo>();

        public static WebClassService GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new WebClassService();
                }
            }
            return instance;
        }

        private WebClassService()
        {
            try
            {
                if (System.IO.File.Exists(file))
                {
                    using (Stream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
                    {
                        webs = (List<WebInfo>)new XmlSerializer(typeof(List<WebInfo>)).Deserialize(stream);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "WebClassService!Load");
            }
        }

        public List<WebInfo> GetAllWebs()
        {
            lock (webs)
            {
                return new List<WebInfo>(webs);
            }
        }

        public void Set(string domain, WebInfo info)
        {
            lock (webs)
            {
                webs.RemoveAll(w => string.Equals(w.domain, domain, StringComparison.OrdinalIgnoreCase));
                webs.Add(info);
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(file.Replace('\\', Path.DirectorySeparatorChar)));
                    using (Stream stream = new FileStream(file, FileMode.Create, FileAccess.Write))
                    {
                        new XmlSerializer(typeof(List<WebInfo>)).Serialize(stream, webs);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, ex, "WebClassService!Set");
                }
            }
        }
    }
}
