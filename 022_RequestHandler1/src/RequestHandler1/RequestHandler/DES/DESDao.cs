/*
 * Loads DES zone parameters, approval processes and decryption applications from MySQL, and writes
 * an application's state and links back. The process and additional columns of tbl_des_process
 * hold base64-encoded UTF-8 XML. The approval_process column of tbl_des_deapp holds plain XML
 * text, written through ProcessApprovalModel.ConvertObjToXml and read back through
 * ConvertXmlToObj. Each method takes a pooled connection and releases it before returning. An
 * exception becomes null or false for the caller.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;
using Common;
using Common.DB;
using Common.Service;
using HyperServer.TCPServer.RequestHandler.DLP.PO;
using MySql.Data.MySqlClient;
using NSEC.Util;
using RequestHandler1.RequestHandler.DES.Model;
using RequestHandler1.RequestHandler.DES.PO;

namespace RequestHandler1.RequestHandler.DES
{
    internal class DESDao
    {
        /// <summary>
        /// Return values differ by case. An empty DESBasicPara with null fields means no row had
        /// the id, while null means the query or a column read threw.
        /// </summary>
        public static DESBasicPara GetDESBasicPara(string guid)
        {
            DESBasicPara para = new DESBasicPara();
            MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection();

            DataSet temp = new DataSet();
            try
            {
                int res;
                using (MySqlCommand dbCommand = new MySqlCommand("SELECT * FROM tbl_des_zone WHERE id=@id;",
                    dbConnection))
                {
                    dbCommand.Parameters.AddWithValue("@id", guid);
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(dbCommand))
                    {
                        res = adapter.Fill(temp);
                    }
                }
                // Any non-zero row count is accepted, and only the first row is read.
                if (res != 0)
                {
                    DataRow row = temp.Tables[0].Rows[0];
                    para.guid = DBHelper.GetString(row["id"]);
                    para.time = DBHelper.GetString(row["init_time"]);
                    para.para = DBHelper.GetString(row["parameter"]);
                    para.valid = DBHelper.GetInt(row["valid"]) == 1;
                }
            }
            catch
            {
                para = null;
            }
            DBCPool.GetInstance().ReleaseConnection(dbConnection);

            return para;
        }

        /// <summary>
        /// Returns null when no row has the guid or the main row cannot be decoded. Otherwise it
        /// returns a process whose links come from the process column.
        /// </summary>
        public static ApprovalProcess GetApprovalProcess(string guid)
        {
            ApprovalProcess process = null;

            MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection();

            DataSet temp = new DataSet();
            try
            {
                int res;
                using (MySqlCommand dbCommand = new MySqlCommand("SELECT * FROM tbl_des_process WHERE guid=@guid;",
                    dbConnection))
                {
                    dbCommand.Parameters.AddWithValue("@guid", guid);
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(dbCommand))
                    {
                        res = adapter.Fill(temp);
                    }
                }
                if (res != 0)
                {
                    DataRow row = temp.Tables[0].Rows[0];

                    process = new ApprovalProcess();
                    process.guid = DBHelper.GetString(row["guid"]);
                    process.name = DBHelper.GetString(row["name"]);
                    // The process column is base64 of UTF-8 XML. A bad base64 string throws here
                    // and the outer catch turns the result into null.
                    string xml = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(DBHelper.GetString(row["process"])));
                    // ConvertXmlToObj catches its own errors, so malformed link XML gives a short
                    // or empty list instead of a null process.
                    process.lstLinks=ProcessApprovalModel.ConvertXmlToObj(xml);

                    string add = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(DBHelper.GetString(row["additional"])));
                    // A missing or malformed additional column leaves the file limits at their
                    // defaults (false, 0, empty path list) without failing the process. Fields
                    // already set before a failure keep their values. For example, if count_end is
                    // not an integer, count_on and count_start are already filled.
                    try
                    {
                        XmlDocument addDoc = new XmlDocument();
                        addDoc.LoadXml(add);
                        XmlElement fileElement = (XmlElement)((XmlElement)addDoc.SelectSingleNode("approval")).SelectSingleNode("file");

                        process.count_on = fileElement.GetAttribute("count_on").Equals("1");
                        process.count_start = int.Parse(fileElement.GetAttribute("count_start"));
                        process.count_end = int.Parse(fileElement.GetAttribute("count_end"));
                        process.size_on = fileElement.GetAttribute("size_on").Equals("1");
                        process.size_start = int.Parse(fileElement.GetAttribute("size_start"));
                        process.size_end = int.Parse(fileElement.GetAttribute("size_end"));
                        // Empty entries are kept. A dir of "a;b;" gives three paths, the last one
                        // empty, and a missing dir attribute gives a single empty path.
                        process.lstPath = fileElement.GetAttribute("dir").Split(';').ToList();
                    }
                    catch
                    {

                    }

                }
            }
            catch
            {
                process = null;
            }

            DBCPool.GetInstance().ReleaseConnection(dbConnection);

            return process;
        }

        /// <summary>
        /// Writes the application's state and links to the row whose id is app.guid. It returns
        /// false if serialising the links or the update throws.
        /// </summary>
        public static bool UpdateDeAppInfo(DeApp app)
        {
            var res = false;

            MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection();

            try
            {
                using (MySqlCommand dbCommand = new MySqlCommand("UPDATE tbl_des_deapp SET state=@state,approval_process=@approval_process WHERE id=@id",
                    dbConnection))
                {
                    dbCommand.Parameters.AddWithValue("@id", app.guid);
                    dbCommand.Parameters.AddWithValue("@state", app.state);
                    // InnerXml is stored as plain text, not base64, which is the form
                    // GetDecryptionApplication reads back.
                    dbCommand.Parameters.AddWithValue("@approval_process", ProcessApprovalModel.ConvertObjToXml(app.lstLinks).InnerXml);
                    dbCommand.ExecuteNonQuery();
                    dbCommand.Parameters.Clear();
                    res = true;
                }
            }
            catch
            {
            }

            DBCPool.GetInstance().ReleaseConnection(dbConnection);

            return res;
        }

        /// <summary>
        /// Loads one application without its files, so lstFiles stays an empty list. It returns
        /// null unless exactly one row has the id.
        /// </summary>
        public static DeApp GetDecryptionApplication(string id)
        {
            DeApp app = null;

            MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection();

            DataSet temp = new DataSet();
            try
            {
                int res;
                using (MySqlCommand dbCommand = new MySqlCommand("SELECT * FROM tbl_des_deapp WHERE id=@id;",
                    dbConnection))
                {
                    dbCommand.Parameters.AddWithValue("@id", id);
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(dbCommand))
                    {
                        res = adapter.Fill(temp);
                    }
                }
                if (res == 1)
                {
                    DataRow row = temp.Tables[0].Rows[0];
                    app = new DeApp()
                    {
                        guid = DBHelper.GetString(row["id"]),
                        uid = DBHelper.GetString(row["uid"]),
                        reason = DBHelper.GetString(row["application_reason"]),
                        time = DBHelper.GetString(row["application_time"]),
                        count = DBHelper.GetInt(row["file_count"]),
                        state = DBHelper.GetInt(row["state"]),
                        lstLinks = ProcessApprovalModel.ConvertXmlToObj(DBHelper.GetString(row["approval_process"])),

                    };
                    
                }
            }
            catch
            {
                app = null;
            }

            DBCPool.GetInstance().ReleaseConnection(dbConnection);

            return app;
        }
    }
}
