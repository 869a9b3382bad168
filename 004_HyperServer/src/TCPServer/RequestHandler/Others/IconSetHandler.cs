/*
 * Stores application icons sent by a client. The request body is an XML IconSet whose child
 * elements each carry a sha256 and base64 16- and 32-pixel icons, and each one becomes a
 * tbl_app_icon row. The request overload parses the body into IconInfo objects and passes the list
 * to the list overload, which inserts them one at a time on a pooled connection.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using MySql.Data.MySqlClient;
using NSEC.Util;
using ServerCore.PO;


using Common.DB;
using ServerCore;

namespace HyperServer.TCPServer.RequestHandler.Others
{
    internal class IconInfo
    {
        public string sha256;
        public string icon32Base64 ;
        public string icon16Base64;

    }

    class IconSetHandler
    {
        public static ResponseInfo InsertIconToDB(RequestInfo req) {
            ResponseInfo resp = new ResponseInfo();


            List<IconInfo> lst = new List<IconInfo>();
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, Load fetches no external resources, such as DTDs or entities
            // referenced by the body.
            xmlDoc.XmlResolver = null;
            // A malformed body, or one with no IconSet element, throws out of this method, because
            // neither the load nor the select below is inside a try.
            xmlDoc.Load(req.body);

            foreach (XmlNode iconNode in xmlDoc.SelectSingleNode("IconSet").ChildNodes)
            {
                try
                {
                    // Children that are not elements, such as comments or whitespace text, fail
                    // the XmlElement cast and are skipped. A missing attribute comes back as an
                    // empty string.
                    IconInfo info = new IconInfo()
                    {
                        sha256 = ((XmlElement)iconNode).GetAttribute("sha256"),
                        icon32Base64 = ((XmlElement)iconNode).GetAttribute("icon32_base64"),
                        icon16Base64 = ((XmlElement)iconNode).GetAttribute("icon16_base64")
                    };

                    lst.Add(info);
                }
                catch (Exception)
                {

                }
            }

            // error is set to success whenever the list overload returns true, which includes
            // cases where individual icons were rejected.
            if (InsertIconToDB(lst))
            {
                resp.error = TSError.TS_ERROR_SUCCESS;

            }

            return resp;
        }


        /// <summary>
        /// Inserts each icon with one reused command, clearing its parameters after every row so
        /// the names can be added again. Returns false only when an exception escapes the per-row
        /// catch.
        /// </summary>
        public static bool InsertIconToDB(List<IconInfo> lstIcons)
        {
            bool ret = true;

            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DBTYPE_MYSQL_SERVER);
            string cmdStr = "INSERT INTO tbl_app_icon (sha256, icon16, icon32) VALUES (@sha256, @icon16, @icon32)";

            using (MySqlCommand cmd = new MySqlCommand(cmdStr, conn))
            {
                try
                {
                    foreach (IconInfo info in lstIcons)
                    {
                        try
                        {
                            cmd.Parameters.AddWithValue("@sha256", info.sha256);
                            cmd.Parameters.AddWithValue("@icon16", info.icon16Base64);
                            cmd.Parameters.AddWithValue("@icon32", info.icon32Base64);

                            // A row that fails, for example a duplicate sha256 if the table
                            // enforces one, is skipped, and the next icon is still tried.
                            cmd.ExecuteNonQuery();

                        }
                        catch { }
                        finally
                        {
                            cmd.Parameters.Clear();
                        }




                    }
                }
                catch (Exception ex)
                {
                    ret = false;
                    Logger.Log(LOG_LEVEL.ERROR, "IconSet!InsertIconToDB " + ex.Message);
                }
            }


            DBCPool.GetInstance().ReleaseConnection(conn);
            return ret;
        }
    }
}
