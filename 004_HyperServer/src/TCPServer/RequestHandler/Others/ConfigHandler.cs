/*
 * Answers a terminal's private-configuration request with a small XML document built from its
 * tbl_des_users row. GetPrivateConfig turns the presence of a row into the Auth flag and that
 * row's key column into Key. PrivateConfigHandler then writes these as a Config element holding
 * one DES element, encoded in UTF-8, into the response stream.
 */
using System.IO;
using System.Text;

using MySql.Data.MySqlClient;
using Newtonsoft.Json;

using ServerCore;
using ServerCore.PO;
using NSEC.Util;
using HyperServer.PO.Record;



using Common.DB;
using System.Xml;
using System.Data;

namespace HyperServer.TCPServer.RequestHandler.Others
{
    class PrivateConfig
    {
        public bool bDESAuth;
        public string DESKey;

    }

    static class ConfigHandler
    {
        /// <summary>
        /// Returns Auth false with an empty key when uid has no row, and Auth true with the first
        /// row's key otherwise. It returns null if the query throws.
        /// </summary>
        private static PrivateConfig GetPrivateConfig(string uid) {
            PrivateConfig pc = new PrivateConfig();
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DBTYPE_MYSQL_SERVER);

            DataSet ds = new DataSet();
            try
            {
                int count = 0;
                string sql = "SELECT * FROM tbl_des_users WHERE uid=@uid;";
                using (MySqlCommand command = new MySqlCommand(sql, conn))
                {
                    command.Parameters.AddWithValue("@uid", uid);
                    using (MySqlDataAdapter da = new MySqlDataAdapter(command))
                    {
                        // Fill returns the number of rows added, which is what decides between the
                        // two branches below.
                        count = da.Fill(ds);
                    }
                }

                if (count == 0)
                {
                    pc.bDESAuth = false;
                    pc.DESKey = "";
                }
                else
                {
                    // Only the first row is used when uid has several.
                    DataRow row2 = ds.Tables[0].Rows[0];
                    pc.bDESAuth = true;
                    pc.DESKey = DBHelper.GetString(row2["key"]);
                }

            }
            catch {
                pc = null;
            }

            DBCPool.GetInstance().ReleaseConnection(conn);
            return pc;
        }


        public static ResponseInfo PrivateConfigHandler(RequestInfo req) {
            ResponseInfo resp = new ResponseInfo();


            try
            {
                PrivateConfig config = GetPrivateConfig(req.uid);

                XmlDocument xmlDoc = new XmlDocument();

                XmlElement e = xmlDoc.CreateElement("Config");
                xmlDoc.AppendChild(e);

                XmlElement desNode = xmlDoc.CreateElement("DES");
                e.AppendChild(desNode);

                // If GetPrivateConfig returned null, this line throws. The catch below swallows
                // the exception, and resp goes back without this method setting stream or error.
                desNode.SetAttribute("Auth", config.bDESAuth ? "1" : "0");
                desNode.SetAttribute("Key", config.DESKey);


                // InnerXml of the document gives just the Config element, with no XML declaration,
                // which is what goes into the stream.
                resp.stream = new MemoryStream(Encoding.UTF8.GetBytes(xmlDoc.InnerXml));
                resp.error = TSError.TS_ERROR_SUCCESS;
            }
            catch {

            }
            return resp;
        }
    }
}
