/*
 * Stores client-reported application details as rows of tbl_app_db. The request handler turns each
 * child of <root> into an APPInfo, skipping any child that fails to convert. It then passes the
 * list to the bool overload, which runs one parameterised INSERT per entry on a pooled HYPERSEC_DB
 * connection. Success is reported once that loop finishes, even if some rows were not inserted.
 */
using MySql.Data.MySqlClient;
using NSEC.Common.RequestHandler;
using NSEC.Util;
using ServerCore.PO;
using System;
using System.Collections.Generic;
using System.Xml;
using Common.DB;
using System.Data.SqlClient;
using System.Data.Sql;


namespace HyperServer.TCPServer.RequestHandler.Others
{
    /// <summary>
    /// One application's row in tbl_app_db. Each field maps to the column of the same name, and
    /// file_name and file_path come from the XML attributes name and path.
    /// </summary>
    class APPInfo
    {
        public string sha256;
        public string file_name;
        public string file_path;
        public string company;
        public string description;
        public string file_version;
        public string product_version;
        public int signed;
    }
    class APPSetHandler
    {
        /// <summary>
        /// doc.Load and the &lt;root&gt; lookup are outside any try, so malformed XML or a missing
        /// root throws to the caller. A child is skipped only when the per-node block throws; a
        /// missing attribute just yields an empty string, and signed comes from StringToInt with 0
        /// as its second argument.
        /// </summary>
        public static ResponseInfo InsertAPPsInfoToDB(RequestInfo req)
        {
            ResponseInfo objResponse = new ResponseInfo();
            List<APPInfo> lstAPPsInfo = new List<APPInfo>();

            XmlDocument doc = new XmlDocument();
            doc.Load(req.body);
            foreach (XmlNode node in doc.SelectSingleNode("root").ChildNodes)
            {
                try
                {
                    APPInfo objAppInfo = new APPInfo()
                    {
                        sha256 = ((XmlElement)node).GetAttribute("sha256"),
                        file_name = ((XmlElement)node).GetAttribute("name"),
                        file_path = ((XmlElement)node).GetAttribute("path"),
                        company = ((XmlElement)node).GetAttribute("company"),
                        description = ((XmlElement)node).GetAttribute("description"),
                        file_version = ((XmlElement)node).GetAttribute("file_version"),
                        product_version = ((XmlElement)node).GetAttribute("product_version"),
                        signed = StringHelper.StringToInt(((XmlElement)node).GetAttribute("signed"), 0)
                    };
                    lstAPPsInfo.Add(objAppInfo);
                }
                catch (Exception)
                {

                }
            }

            // An empty list still reports success, because the insert loop runs zero times and
            // bRes becomes true.
            if (InsertAPPsInfoToDB(lstAPPsInfo))
                objResponse.error = TSError.TS_ERROR_SUCCESS;

            return objResponse;
        }
        /// <summary>
        /// A single command is reused for every row. Its parameters are cleared before each one, so
        /// values from the previous row do not pile up. Each row's failure, such as a constraint
        /// violation, is caught on its own and the remaining rows are still tried. The result is
        /// therefore true whenever the loop completes.
        /// </summary>
        public static bool InsertAPPsInfoToDB(List<APPInfo> lstAPPs)
        {
            bool bRes = false;
            MySqlConnection conn = global::Common.DB.DBCPool.GetInstance().GetConnection(DB_Type.HYPERSEC_DB);
            using (MySqlCommand cmd = new MySqlCommand("INSERT INTO tbl_app_db (sha256, file_name, file_path, company, description, file_version, product_version, signed) VALUES (@sha256, @file_name, @file_path, @company, @description, @file_version, @product_version, @signed)", conn))
            {
                try
                {
                    foreach (APPInfo objFileInfo in lstAPPs)
                    {
                        try
                        {
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@sha256", objFileInfo.sha256);
                            cmd.Parameters.AddWithValue("@file_name", objFileInfo.file_name);
                            cmd.Parameters.AddWithValue("@file_path", objFileInfo.file_path);
                            cmd.Parameters.AddWithValue("@company", objFileInfo.company);
                            cmd.Parameters.AddWithValue("@description", objFileInfo.description);
                            cmd.Parameters.AddWithValue("@file_version", objFileInfo.file_version);
                            cmd.Parameters.AddWithValue("@product_version", objFileInfo.product_version);
                            cmd.Parameters.AddWithValue("@signed", objFileInfo.signed);
                            cmd.ExecuteNonQuery();
                        }
                        catch { }
                    }
                    bRes = true;
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, string.Format("APPSetHandler!InsertAPPsInfoToDB {0}", ex.Message));
                }
            }
            // The pooled connection is handed back after the using block has disposed the command.
            DBCPool.GetInstance().ReleaseConnection(conn);

            return bRes;
        }
    }
}
