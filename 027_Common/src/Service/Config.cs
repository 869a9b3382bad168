using System;
using System.Collections.Generic;
using System.Xml;
using MySql.Data.MySqlClient;
using Common.DB;
using NSEC.Util;

namespace Common.Service
{
    /// <summary>
    /// The product's settings, one value per section and key (table tbl_config), shared by the server,
    /// the web server, TSMgr and the console. Values are read from a cache under the name
    /// "section-key"; Refresh reloads it.
    /// </summary>
    public class Config
    {
        private static Config instance = null;
        private static readonly object locker = new object();

        private Dictionary<string, string> data = new Dictionary<string, string>();

        public static Config GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new Config();
                    instance.Refresh();
                }
            }
            return instance;
        }

        /// <summary>Reloads every setting from the database; false (cache kept) when that fails.</summary>
        public bool Refresh()
        {
            Dictionary<string, string> newData = new Dictionary<string, string>();
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB);
            try
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT `section`, `key`, `value` FROM tbl_config", conn))
                using (MySqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        newData[DBHelper.GetString(dr["section"]) + "-" + DBHelper.GetString(dr["key"])] = DBHelper.GetString(dr["value"]);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "Config!Refresh");
                return false;
            }
            finally
            {
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            lock (locker)
            {
                this.data = newData;
            }
            return true;
        }

        /// <summary>The value of "section-key"; false when it is not set.</summary>
        public bool GetConfigData(string name, ref string value)
        {
            lock (locker)
            {
                string s;
                if (this.data.TryGetValue(name, out s))
                {
                    value = s;
                    return true;
                }
            }
            return false;
        }

        /// <summary>The value of "section-key" as a number; false when it is not set or not a number.</summary>
        public bool GetConfigData(string name, ref int value)
        {
            string s = null;
            int i;
            if (GetConfigData(name, ref s) && int.TryParse(s, out i))
            {
                value = i;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The whole configuration, freshly read, as &lt;config&gt;&lt;section key="value" .../&gt;&lt;/config&gt;;
        /// null when the database cannot be read.
        /// </summary>
        public XmlDocument GetConfigXmlData()
        {
            if (!Refresh())
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("config");
            doc.AppendChild(root);
            lock (locker)
            {
                foreach (KeyValuePair<string, string> item in this.data)
                {
                    int dash = item.Key.IndexOf('-');
                    string name = item.Key.Substring(0, dash);
                    XmlElement section = root[name];
                    if (section == null)
                    {
                        section = doc.CreateElement(name);
                        root.AppendChild(section);
                    }
                    section.SetAttribute(item.Key.Substring(dash + 1), item.Value);
                }
            }
            return doc;
        }

        /// <summary>Stores one value (insert or replace) and updates the cache.</summary>
        public static bool UpdateConfigData(string section, string key, string value)
        {
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB);
            try
            {
                string sql = "INSERT INTO tbl_config (`section`, `key`, `value`) VALUES (@section, @key, @value) " +
                    "ON DUPLICATE KEY UPDATE `value` = @value";
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@section", section);
                    cmd.Parameters.AddWithValue("@key", key);
                    cmd.Parameters.AddWithValue("@value", value);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "Config!UpdateConfigData");
                return false;
            }
            finally
            {
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            lock (locker)
            {
                if (instance != null)
                {
                    instance.data[section + "-" + key] = value;
                }
            }
            return true;
        }
    }
}
