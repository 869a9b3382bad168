/*
 * Parses an uploaded XML software report and stores each listed program in the asset database.
 * InsertSoftwareToDB reads the request body, builds one SoftwareReport per child element under
 * SoftStat/Soft, and passes the list to UpdateSoftware. UpdateSoftware borrows a pooled
 * connection, runs one upsert per record and hands the connection back. The request counts as
 * successful only when the database reports at least one affected row.
 */
using Common.DB;
using MySql.Data.MySqlClient;
using ServerCore.PO;
using System;
using System.Collections.Generic;
using System.Xml;
using static ServerCore.PO.TSError;

namespace HyperServer.TCPServer.RequestHandler.Reportform.PO
{
    class SoftwareHandler
    {

        public static ResponseInfo InsertSoftwareToDB(RequestInfo req)
        {
            ResponseInfo res = new ResponseInfo();
            List<SoftwareReport> datas = new List<SoftwareReport>();

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(req.body);
            XmlNode rootNode = xmlDoc.SelectSingleNode("SoftStat");
            if (rootNode != null)
            {
                XmlNode NodeUpload = rootNode.SelectSingleNode("Soft");
                if (NodeUpload != null)
                {
                    XmlNodeList SoftWareList = NodeUpload.ChildNodes;
                    // A node that is not an element, or whose run attribute is not a valid
                    // integer, throws inside the try and is dropped, so the remaining entries
                    // still get stored.
                    foreach (XmlNode SoftWareNode in SoftWareList)
                    {
                        try
                        {
                            XmlElement SoftWareSubNode = (XmlElement)SoftWareNode;
                            SoftwareReport SoftWareRecordNodeValue
                                               = new SoftwareReport()
                                               {
                                                   uid = req.uid,
                                                   image = SoftWareSubNode.GetAttribute("image"),
                                                   des = SoftWareSubNode.GetAttribute("des"),
                                                   run = SoftWareSubNode.Attributes["run"] == null ? 0 : Convert.ToInt32(SoftWareSubNode.GetAttribute("run"))
                                               };
                            datas.Add(SoftWareRecordNodeValue);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
            // res.error is set to success only here; an empty or missing Soft list, or zero
            // affected rows, leaves it at whatever ResponseInfo starts with.
            if (datas.Count > 0 && UpdateSoftware(datas) > 0)
            {
                res.error = TSError.TS_ERROR_SUCCESS;
            }
            return res;

        }

        private static int UpdateSoftware(List<SoftwareReport> datas)
        {
            // The upsert changes only run on a key clash. MySQL reports 1 affected row for an
            // insert and 2 for an update, so iRows can exceed the record count, e.g. one new and
            // one updated record give 3.
            string INSERT_SOFTWARE = "INSERT INTO tbl_stat_software(uid, date, image, des, run, major_type, minor_type, manufacturer) VALUES "
                             + " (@uid, NOW(), @image, @des, @run, @majortype, @minortype, @manufacturer) ON DUPLICATE KEY UPDATE run = @run;";

            MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection(DB_Type.ASSET);
            int iRows = 0;
            using (MySqlCommand insertDataCMD = new MySqlCommand(INSERT_SOFTWARE, dbConnection))
            {
                foreach (var SoftWareRecordNodeValue in datas)
                {
                    try
                    {
                        insertDataCMD.Parameters.AddWithValue("@uid", SoftWareRecordNodeValue.uid);
                        insertDataCMD.Parameters.AddWithValue("@image", SoftWareRecordNodeValue.image);
                        insertDataCMD.Parameters.AddWithValue("@des", SoftWareRecordNodeValue.des);
                        insertDataCMD.Parameters.AddWithValue("@run", SoftWareRecordNodeValue.run);
                        // These three values are never assigned by InsertSoftwareToDB, so they
                        // carry SoftwareReport's initial values.
                        insertDataCMD.Parameters.AddWithValue("@majortype", SoftWareRecordNodeValue.major_type);
                        insertDataCMD.Parameters.AddWithValue("@minortype", SoftWareRecordNodeValue.minor_type);
                        insertDataCMD.Parameters.AddWithValue("@manufacturer", SoftWareRecordNodeValue.manufacturer);
                        iRows += insertDataCMD.ExecuteNonQuery();
                    }
                    catch
                    {

                    }
                    finally
                    {
                        // Clearing is required because the same parameter names are added again on
                        // the next pass.
                        insertDataCMD.Parameters.Clear();
                    }
                }
                insertDataCMD.Dispose();
            }
            // The connection goes back to the pool after every record has been tried, including
            // ones that failed.
            DBCPool.GetInstance().ReleaseConnection(dbConnection);
            return iRows;
        }

    }

    class TimeStat
    {
        public string uid;
        public int run;
        public int idle;
        public int im;
        public int web;
    }
}
