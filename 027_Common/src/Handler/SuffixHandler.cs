using System;
using System.Collections.Generic;
using System.Xml;
using NSEC.Util;

namespace Common.Handler
{
    /// <summary>
    /// File type of a suffix, from TSData\static\config\suffix.db
    /// (&lt;SuffixDatabase&gt;&lt;item Fuzzy="文档"&gt;&lt;Text&gt;*.doc;*.docx&lt;/Text&gt;&lt;/item&gt;...):
    /// 1 document, 2 picture, 3 drawing, 4 audio/video, 5 code, 0 other.
    /// </summary>
    public class SuffixHandler
    {
        private static SuffixHandler instance = null;
        private static readonly object locker = new object();

        private readonly Dictionary<string, int> suffixes = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        public static SuffixHandler GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new SuffixHandler();
                }
            }
            return instance;
        }

        private SuffixHandler()
        {
            try
            {
                XmlDocument xd = new XmlDocument();
                xd.Load(string.Format("{0}\\static\\config\\suffix.db", ServerProfile.TSData));
                XmlNode node = xd.SelectSingleNode("SuffixDatabase");
                if (node != null)
                {
                    foreach (XmlElement item in node)
                    {
                        XmlNode text = item.SelectSingleNode("Text");
                        if (text == null)
                        {
                            continue;
                        }
                        int type = GetTypeByFuzzy(item.GetAttribute("Fuzzy"));
                        foreach (string s in text.InnerText.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            this.suffixes[s] = type;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "SuffixHandler!Load");
            }
        }

        private static int GetTypeByFuzzy(string fuzzy)
        {
            switch (fuzzy)
            {
                case "文档": return 1;
                case "图片": return 2;
                case "图纸": return 3;
                case "音频视频": return 4;
                case "代码": return 5;
                default: return 0;
            }
        }

        /// <summary>Type of "*.ext"; 0 when the suffix is not listed.</summary>
        public int GetSuffixType(string suffix)
        {
            int type;
            return suffix != null && this.suffixes.TryGetValue(suffix, out type) ? type : 0;
        }
    }
}
