/*
 * Maps file suffixes to numeric file-type codes read from an XML suffix database under the server
 * data directory. A single lazily created instance fills a Hashtable in its constructor through
 * Refresh. Lookups take a path or file name, turn it into a "*.ext" key and read the code from
 * that table. They return 0 when nothing matches or anything throws.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Collections;
using Common;

namespace HyperWebServer.Dal.Memcache
{
    /// <summary>
    /// 文件后缀关联
    /// </summary>
    internal class SuffixDatabaseCache
    {
        /// <summary>
        /// Creates the instance on the first call under the shared lock, so concurrent first
        /// callers receive the same object.
        /// </summary>
        public static SuffixDatabaseCache GetInstance()
        {
            lock (SuffixDatabaseCache.locker)
            {
                if (SuffixDatabaseCache.instance == null)
                {
                    SuffixDatabaseCache.instance = new SuffixDatabaseCache();
                }
            }
            return SuffixDatabaseCache.instance;
        }

        /// <summary>
        /// Keys are suffix patterns exactly as written in the XML, such as "*.pdf", and values are
        /// boxed ints from 0 to 5. Lookups are case-sensitive, so only lower-case keys can match
        /// the lowered suffixes built below.
        /// </summary>
        private readonly Hashtable htConfig = new Hashtable();
        private readonly string suffixXML = string.Format("{0}\\static\\config\\suffix.db", ServerProfile.TSData);

        private SuffixDatabaseCache()
        {
            Refresh();
        }

        /// <summary>
        /// 操作方法(增，删) 重新读取文件
        /// </summary>
        /// <returns>是否成功</returns>
        public bool Refresh()
        {
            var flag = false;
            try
            {
                var xd = new XmlDocument();
                xd.Load(suffixXML);
                // A file without this root element still reports success, with no entries added.
                var node = xd.SelectSingleNode("SuffixDatabase");
                if (node != null)
                {
                    foreach (XmlElement item in node)
                    {
                        var nodeText = item.SelectSingleNode("Text");
                        if (nodeText == null
                            || string.IsNullOrEmpty(nodeText.InnerText))
                            continue;

                        var strText = nodeText.InnerText;
                        // A missing Fuzzy attribute throws here, and the catch then returns false
                        // while keeping the entries already stored.
                        var fuzzy = item.Attributes["Fuzzy"].Value;
                        // "*.doc;*.docx;" yields two keys, and empty pieces from trailing or
                        // doubled separators are dropped.
                        var sLsit = strText.Split(';').Where(s => !string.IsNullOrEmpty(s)).ToArray();
                        foreach (var s in sLsit)
                        {
                            // A suffix listed more than once keeps the code from the last element
                            // read.
                            htConfig[s] = GetSuffixTypeByFuzzy(fuzzy);
                        }
                    }
                }
                flag = true;
            }
            catch
            {
            }
            return flag;
        }
        /// <summary>
        /// The five known labels map to 1 through 5, and any other label gives 0, the same value
        /// lookups return for unknown suffixes.
        /// </summary>
        private int GetSuffixTypeByFuzzy(string fuzzy)
        {
            var SuffixType = 0;
            switch (fuzzy)
            {
                case "文档":
                    SuffixType = 1;
                    break;
                case "图片":
                    SuffixType = 2;
                    break;
                case "图纸":
                    SuffixType = 3;
                    break;
                case "音频视频":
                    SuffixType = 4;
                    break;
                case "代码":
                    SuffixType = 5;
                    break;
                default:
                    break;
            }
            return SuffixType;
        }

        /// <summary>
        /// 获取文件类型,通过后缀名
        /// </summary>
        public int GetFileTypeDataByFilePath(string filePath)
        {
            var iRet = 0;
            try
            {
                var strSuffix = Path.GetExtension(filePath);
                if (!string.IsNullOrEmpty(strSuffix))
                {
                    // For "Report.PDF", GetExtension gives ".PDF", so the key becomes "*.pdf".
                    strSuffix = string.Format("*{0}", strSuffix.ToLower());
                    iRet = GetFileTypeData(strSuffix); 
                }
            }
            catch
            {
            }
            return iRet;
        }
        /// <summary>
        /// 获取文件类型
        /// </summary>
        /// <param name="strSuffix">后缀名</param>
        public int GetFileTypeData(string strSuffix)
        {
            var filetype = 0;
            lock (locker)
            {
                try
                {
                    if (htConfig.ContainsKey(strSuffix))
                    {
                        // Values were stored as ints, so ToString followed by Parse returns the
                        // same number.
                        filetype = int.Parse(htConfig[strSuffix].ToString());
                    }
                }
                catch
                {
                }
            }
            return filetype;
        }
        /// <summary>
        /// 获得文件扩展名
        /// </summary>
        public SuffixExtension GetSuffixFile(string file)
        {
            var ext = new SuffixExtension();
            try
            {
                if (!string.IsNullOrEmpty(file))
                {
                    file = file.ToLower();
                    // A name without an extension yields just "*".
                    ext.extension = "*" + Path.GetExtension(file);
                    // Extensions longer than 30 characters, counting the star, fall back to "*".
                    if (ext.extension.Length > 30)
                    {
                        ext.extension = "*";
                    }
                    ext.filetype = GetFileTypeData(ext.extension);
                }
            }
            catch
            {
                // Any failure, such as Path rejecting the name, resets the result to the bare
                // wildcard and code 0.
                ext.extension = "*";
                ext.filetype = 0;
            }
            return ext;
        }
        private static SuffixDatabaseCache instance = null;
        private static readonly object locker = new object();
    }
}
