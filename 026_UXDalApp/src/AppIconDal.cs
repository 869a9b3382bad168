/*
 * Reads icon rows whose upload flag is 0 from tbl_app_icon, turns a list of icon models into an
 * XML string, and sets the upload flag to 1 for rows matched by sha256. Each database method takes
 * a connection from the DBCPool and returns it in its finally block. All exceptions are swallowed,
 * so callers only see false, a shorter list or partial XML.
 */
using System.Data;
using Common.DB;
using NSEC.Util;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Xml;
using UX.Model.App;

namespace UX.Dal.App
{
    internal class AppIconDal
    {

        /// <summary>
        /// Returns true only when the update statement ran; an empty list leaves "in (" unclosed,
        /// so execution throws and false is returned.
        /// </summary>
        public static bool UpdateAppIconDatas(List<AppIconModel> data)
        {

            bool ret = false;
            string UpdateSql = "update tbl_app_icon set upload = 1 where sha256 in (";

            MySqlConnection con = DBCPool.GetInstance().GetConnection(DB_Type.UX);

            try
            {
                MySqlCommand myCmd = new MySqlCommand();
                myCmd.Connection = con;
                // With two items the loop builds "in (@sha2560,@sha2561)", closing the parenthesis
                // only on the last index.
                for (int i = 0; i < data.Count; i++)
                {
                    if (i == data.Count - 1)
                    {
                        UpdateSql += string.Format("@sha256{0})", i);
                    }
                    else
                    {
                        UpdateSql += string.Format("@sha256{0},", i);
                    }
                    // Each parameter name must match the placeholder appended for the same index.
                    myCmd.Parameters.AddWithValue("@sha256" + i.ToString(), data[i].Sha256);
                }
                try
                {
                    myCmd.CommandText = UpdateSql;
                    myCmd.ExecuteNonQuery();
                    ret = true;
                }
                catch
                {

                }
                finally
                {
                    myCmd.Parameters.Clear();
                    myCmd.Dispose();
                }
            }
            catch
            {

            }
            finally
            {
                // Runs even after a failure, so the pooled connection always goes back.
                DBCPool.GetInstance().ReleaseConnection(con);
            }

            return ret;
        }

        public static List<AppIconModel> GetAppIconData()
        {
            string sql = "select * from tbl_app_icon where upload = 0;";
            List<AppIconModel> retval = new List<AppIconModel>();
            MySqlConnection con = DBCPool.GetInstance().GetConnection(DB_Type.UX);

            try
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, con))
                {
                    using (MySqlDataReader index = cmd.ExecuteReader())
                    {
                        while (index.Read())
                        {
                            // A row that fails to convert is skipped and reading continues with
                            // the next row.
                            try
                            {
                                retval.Add(new AppIconModel()
                                {
                                    Sha256 = index["sha256"].ToString(),
                                    Icon16 = DBHelper.GetString(index["icon16"]),
                                    Icon32 = DBHelper.GetString(index["icon32"]),
                                    Upload = DBHelper.GetInt(index["upload"])
                                });
                            }
                            catch
                            {
                            }
                        }
                        index.Close();
                    }
                }
            }
            catch
            {

            }
            finally
            {
                DBCPool.GetInstance().ReleaseConnection(con);
            }
            return retval;
        }

        public static string BuildAppIconWithXml(List<AppIconModel> data)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                XmlNode xmldecl;
                xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                // The document is still empty here, so the declaration becomes its first node.
                xmlDoc.InsertBefore(xmldecl, xmlDoc.DocumentElement);

                XmlNode RootNode;
                RootNode = xmlDoc.CreateElement("appicon");
                // A null list throws here; the catch leaves only the declaration in the result.
                for (int i = 0; i < data.Count; i++)
                {
                    XmlElement Node = xmlDoc.CreateElement("item");
                    Node.SetAttribute("sha256", data[i].Sha256);
                    Node.SetAttribute("icon16", data[i].Icon16);
                    Node.SetAttribute("icon32", data[i].Icon32);

                    RootNode.AppendChild(Node);
                }
                // The root is attached after all items, placing it after the declaration.
                xmlDoc.AppendChild(RootNode);
            }
            catch
            {

            }

            // Includes the XML declaration; if building failed partway, the nodes attached so far
            // are returned.
            return xmlDoc.InnerXml;
        }
    }
}
