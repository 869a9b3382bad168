/*
 * Stores and reads file-transfer approval requests in tbl_om_approval. JsonConvertModel turns a
 * client JSON request into an OmApprovalModel whose Additional field holds an XML list of the
 * files. InsertOmApprovalData writes that model on its own pooled connection, and
 * GetOmApprovalDataByUid reads a user's requests back. Each database method takes a local MySQL
 * connection from DBCPool and releases it before leaving.
 */
using Common.DB;
using System;
using System.Collections.Generic;
using System.Xml;
using HyperWebServer.Model.Dlp.OutFile;
using MySql.Data.MySqlClient;
using NSEC.Util;
using System.Data.Common;
using Newtonsoft.Json;
using HyperWebServer.Dal.Memcache;

namespace HyperWebServer.Dal.Dlp.OutFile
{
    internal class OmApprovalDal
    {
        /// <summary>
        /// Returns every request of a user with only reason, file count, time, state, result and
        /// additional filled; id, uid and tel are not read back. Errors are swallowed, so a failure
        /// yields an empty or partial list, and the connection is released either way.
        /// </summary>
        public static List<OmApprovalModel> GetOmApprovalDataByUid(string uid)
        {
            string sql = "select * from tbl_om_approval where uid = @uid;";

            List<OmApprovalModel> lstData = new List<OmApprovalModel>();

            var conn = DBCPool.GetInstance().GetConnection(DB_Type.LOCAL_MYSQL);
            try
            {
                using (MySqlCommand command = new MySqlCommand(sql, conn))
                {
                    command.Parameters.AddWithValue("@uid", uid);

                    using (MySqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            lstData.Add(new OmApprovalModel()
                            {
                                ApplicationReason = DBHelper.GetString(reader["application_reason"]),
                                FileCount = DBHelper.GetInt(reader["file_count"]),
                                ApplicationTime = DBHelper.GetString(reader["application_time"]),
                                State = DBHelper.GetInt(reader["state"]),
                                Result = DBHelper.GetString(reader["result"]),
                                Additional = DBHelper.GetString(reader["additional"])
                            });
                        }
                    }
                }
            }
            catch { }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return lstData;
        }

        /// <summary>
        /// Inserts one approval request. Any database error is rethrown as a bare Exception without
        /// the original detail; the connection is returned to the pool either way.
        /// </summary>
        public static bool InsertOmApprovalData(OmApprovalModel model)
        {
            bool isSuccess = false;
            var conn = DBCPool.GetInstance().GetConnection(DB_Type.LOCAL_MYSQL);
            // No transaction is attached, so this insert is not part of any caller's unit of work.
            MySqlCommand command = new MySqlCommand();
            command.Connection = conn;
            string sql = "INSERT INTO tbl_om_approval (id, uid, application_reason, file_count, tel, application_time, state, result, additional) VALUE (@id, @uid, @application_reason, @file_count, @tel, @application_time, @state, @result, @additional)";

            command.Parameters.AddWithValue("@id", model.Id);
	        command.Parameters.AddWithValue("@uid", model.Uid);
	        command.Parameters.AddWithValue("@application_reason", model.ApplicationReason);
	        command.Parameters.AddWithValue("@file_count", model.FileCount);
	        command.Parameters.AddWithValue("@tel", model.Tel);
	        command.Parameters.AddWithValue("@application_time", model.ApplicationTime);
	        command.Parameters.AddWithValue("@state", model.State);
	        command.Parameters.AddWithValue("@result", model.Result);
	        command.Parameters.AddWithValue("@additional", model.Additional);
            try
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
                isSuccess = true;
            }
            catch (Exception ex)
            {
                // Debugger.Log reaches only an attached debugger; nothing else here records the
                // failure.
                System.Diagnostics.Debugger.Log(0, null, "transfile--Exception:" + ex.ToString());
                throw new Exception();
            }
            finally
            {
                command.Parameters.Clear();
                command.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            return isSuccess;
        }

        /// <summary>
        /// Maps an approval JSON request onto a model for the given user: TransGUID becomes the id
        /// and FileCount is the number of TransFileCtrl entries. Each entry becomes an item element
        /// with name, size, id and a type looked up from the suffix cache by file name. So two
        /// entries give FileCount 2 and an Additional string of a file element holding two items,
        /// with no XML declaration. Malformed JSON, or JSON without TransFileCtrl, makes the method
        /// return null.
        /// </summary>
        public static OmApprovalModel JsonConvertModel(string strJson, string uid)
        {
            OmApprovalModel model = new OmApprovalModel();
            try
            {
                ApprovalFileJsonModel jsonModel = JsonConvert.DeserializeObject<ApprovalFileJsonModel>(strJson);
                model.Id = jsonModel.TransGUID;
                model.ApplicationReason = jsonModel.Reason;
                model.ApplicationTime = jsonModel.Time;
                model.Tel = jsonModel.Tel;
                model.FileCount = jsonModel.TransFileCtrl.Length;
                model.Uid = uid;

                XmlDocument xmldoc = new XmlDocument();
                XmlElement xmlelem = xmldoc.CreateElement("file");
                xmldoc.AppendChild(xmlelem);
                foreach (var tranModel in jsonModel.TransFileCtrl)
                {
                    XmlElement itemElement = xmldoc.CreateElement("item");
                    itemElement.SetAttribute("name", tranModel.file);

                    itemElement.SetAttribute("size", tranModel.size.ToString());
                    itemElement.SetAttribute("id", tranModel.id);
                    int type = SuffixDatabaseCache.GetInstance().GetSuffixFile(tranModel.file).filetype;
                    itemElement.SetAttribute("type", type.ToString());
                    xmlelem.AppendChild(itemElement);
                }
                model.Additional = xmldoc.InnerXml;
            }
            catch
            {
                model = null;
            }
            return model;
        }
    }
}
