/*
 * Loads the whole tbl_des_softs table into DesSoftsModel objects and writes part of each entry
 * into an XML document. GetDesSoftsData borrows a pooled local MySQL connection, swallows errors
 * and releases the connection afterwards. BuildDesSoftsWithXml takes such a list and keeps only
 * guid, sub_apps and crypt_suffix for each entry.
 */
using HyperWebServer.Model.Des;
using Common.DB;
using System.Collections.Generic;
using NSEC.Util;
using MySql.Data.MySqlClient;
using System;
using System.Xml;

namespace HyperWebServer.Dal.Des
{
    internal class DesSoftsDal
    {
        /// <summary>
        /// An error during the read is swallowed, so the list may be empty or partial. A row whose
        /// official column is not an integer stops the read at that row.
        /// </summary>
        public static List<DesSoftsModel> GetDesSoftsData()
        {
            string sql = "select * from tbl_des_softs;";

            List<DesSoftsModel> lstData = new List<DesSoftsModel>();
            var conn = DBCPool.GetInstance().GetConnection(DB_Type.LOCAL_MYSQL);
            try
            {
                using (MySqlCommand command = new MySqlCommand(sql, conn))
                {
                    using (MySqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            lstData.Add(new DesSoftsModel()
                            {
                                Guid = reader["guid"].ToString(),
                                SubApps = DBHelper.GetString(reader["sub_apps"]),
                                Name = reader["name"].ToString(),
                                Des = DBHelper.GetString(reader["des"]),
                                Type = reader["type"].ToString(),
                                Icon16 = DBHelper.GetString(reader["icon16"]),
                                Icon32 = DBHelper.GetString(reader["icon32"]),
                                Official = int.Parse(reader["official"].ToString()),
                                CryptSuffix = DBHelper.GetString(reader["crypt_suffix"]),
                            });
                        }
                        reader.Close();
                    }
                }
            }
            catch { }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return lstData;
        }

        /// <summary>
        /// Builds a document whose root element is named by xmlelemString and holds one item
        /// element per entry, carrying guid, sub_apps and crypt_suffix attributes, with a UTF-8
        /// declaration in front. The ref argument is replaced only on success. When data is null or
        /// an exception occurs, such as an element name that is not valid XML, the argument is left
        /// untouched and false is returned. An empty list still succeeds, giving a root with no
        /// items.
        /// </summary>
        public static bool BuildDesSoftsWithXml(List<DesSoftsModel> data, string xmlelemString, ref XmlDocument xmlDocument)
        {
            bool flag = false;
            XmlDocument xmldoc = new XmlDocument();
            try
            {
                XmlNode xmlnode = xmldoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                XmlElement xmlelem = xmldoc.CreateElement(xmlelemString);
                if (data != null)
                {
                    for (int i = 0; i < data.Count; i++)
                    {
                        XmlNode container = xmldoc.CreateElement("item");
                        XmlAttribute xmlatt = xmldoc.CreateAttribute("guid");
                        xmlatt.Value = data[i].Guid;
                        XmlAttribute xmlatt1 = xmldoc.CreateAttribute("sub_apps");
                        xmlatt1.Value = data[i].SubApps;
                        XmlAttribute xmlatt3 = xmldoc.CreateAttribute("crypt_suffix");
                        xmlatt3.Value = data[i].CryptSuffix;
                        container.Attributes.Append(xmlatt);
                        container.Attributes.Append(xmlatt1);
                        container.Attributes.Append(xmlatt3);
                        xmlelem.AppendChild(container);
                    }
                    xmldoc.AppendChild(xmlelem);
                    // The declaration is added after the root already exists, so it has to be
                    // inserted before DocumentElement to stay the first node.
                    xmldoc.InsertBefore(xmlnode, xmldoc.DocumentElement);
                    flag = true;
                }
            }
            catch { }

            if (flag)
            {
                xmlDocument = xmldoc;
            }
            return flag;
        }

    }
}
