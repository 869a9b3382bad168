/*
 * Loads a website classification table from an SQLite file in the configuration directory and
 * keeps it in memory. Rows are grouped by the hash of their primary domain, and URL lookups are
 * answered from that in-memory table. GetInstance creates one shared instance lazily under a lock,
 * and the constructor runs Init, so all database reading finishes before the first lookup.
 * GetWebsiteInfo extracts the domain that follows the first label of the URL's host and finds the
 * group for its hash. When a group holds several rows, it narrows them by the secondary domain.
 * Read failures are swallowed, which leaves the table empty or partial instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text.RegularExpressions;

using Mono.Data.Sqlite;
using SQLiteConnection = Mono.Data.Sqlite.SqliteConnection;
using SQLiteCommand = Mono.Data.Sqlite.SqliteCommand;
using SQLiteDataReader = Mono.Data.Sqlite.SqliteDataReader;
using Common;


namespace HyperServer.Service.Others
{
    class WebsiteInfo
    {
        public string summary;
        public string type;
        /// <summary>
        /// Read from the _url column; its hash code is the table key that GetWebsiteInfo compares
        /// with the domain extracted from a URL.
        /// </summary>
        public string domain1;
        /// <summary>
        /// Read from the _2url column; it is used only to choose among several rows that share one
        /// domain1, through a case-insensitive substring test on the full URL.
        /// </summary>
        public string domain2;
    }



    class WebsiteAnalyze
    {

        private static WebsiteAnalyze instance = null;
        private static readonly object lockObj = new object();
        public static WebsiteAnalyze GetInstance()
        {
            lock (lockObj)
            {
                if (instance == null)
                {
                    instance = new WebsiteAnalyze();
                }
            }
            return instance;
        }

       
        /// <summary>
        /// Maps the int hash code of domain1 to a List&lt;WebsiteInfo&gt; holding every row with
        /// that hash; Init fills it once and later code only reads it.
        /// </summary>
        private readonly Hashtable htInfo=new Hashtable();

        public WebsiteAnalyze()
        {
            Init();
        }


        private void Init()
        {
            List<WebsiteInfo> lstWebsyteInfos = new List<WebsiteInfo>();
            string connectionString = string.Format("Data Source={0}\\website_class.db;",ServerProfile.ConfigDir);
            try
            {
                SQLiteConnection conn = new SQLiteConnection(connectionString);
                conn.Open();
                try
                {
                    // A row whose columns cannot be read is skipped by the inner catch, so one bad
                    // row does not stop the remaining rows from loading.
                    SQLiteDataReader reader = new SQLiteCommand("SELECT * FROM websites", conn).ExecuteReader();
                    while (reader.Read())
                    {
                        try
                        {
                            WebsiteInfo item = new WebsiteInfo
                            {
                                domain1 = reader["_url"].ToString(),
                                domain2 = reader["_2url"].ToString(),
                                summary = reader["summary"].ToString(),
                                type = reader["type"].ToString()
                            };
                            lstWebsyteInfos.Add(item);
                        }
                        catch { }
                    }// EOF while

                }
                catch { }
                conn.Close();
            }
            catch  { }

            foreach (WebsiteInfo item in lstWebsyteInfos)
            {
                // Rows with the same domain1 end up in one list, e.g. two rows whose _url is
                // example.com give one key holding both rows.
                int domainhascode = item.domain1.GetHashCode();
                if (htInfo.Contains(domainhascode))
                {
                    ((List<WebsiteInfo>)htInfo[domainhascode]).Add(item);
                }
                else
                {
                    List<WebsiteInfo> lst = new List<WebsiteInfo>() { item };
                    htInfo.Add(domainhascode, lst);
                }
            }


        }


        //根据url获取网站分类信息 支持多个返回
        public List<WebsiteInfo> GetWebsiteInfo(string url)
        {
            List<WebsiteInfo> list = null;
            try
            {
                string domian = Regex.Match(url, @"//.*?\.(.*?)/").Groups[1].ToString();
                int domainhashcode = domian.GetHashCode();
                List<WebsiteInfo> lstinfos = htInfo[domainhashcode] as List<WebsiteInfo>;
                if (lstinfos != null)
                {
                    // A single row is returned as the stored list itself, and its domain2 is not
                    // checked.
                    if (lstinfos.Count==1)
                    {
                        list = lstinfos;
                    }
                    else
                    {
                        // With several rows, the result holds only those whose domain2 occurs in
                        // the URL, so it may be empty; null is returned when no group exists or an
                        // exception occurs.
                        list = new List<WebsiteInfo>();
                        foreach (WebsiteInfo item in lstinfos)
                        {
                            if (url.IndexOf(item.domain2, StringComparison.CurrentCultureIgnoreCase)>=0)
                            {
                                list.Add(item);
                            }
                        }// EOF foreach

                    }
                }// END IF
            }
            catch
            {
            }
            return list;
        }

    } // EOF class
}
