/*
 * Fetches decryption applications and their approval chains from the server, submits one
 * approver's decision back, and reads or updates application rows in the database. The public
 * DlpApprovalResult starts a background load of the admin name table into the static _htAdmin,
 * sends the list request, and hands the reply to its private overload. That overload waits briefly
 * for the table and then builds the DeAppDatas objects. _htAdmin is static and reset on every
 * call, so concurrent calls share one table. Deapp_Update and GetDeappFile use pooled connections
 * and release them in their finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading;
using System.IO;
using System.Text;
using System.Xml;
using System.Data;
using MySql.Data.MySqlClient;
using NSEC.Util;
using Common.DB;
using NSEC.Core.Models.Setting;
using NSEC.Core.Services;
using NSEC.Core.PO;

namespace NSEC.Core.Models.DLP
{
    public class DlpApproval
    {
        #region 获取审批策略
        /// <summary>
        /// Maps an approver account to a display name; UploadAdmin fills it on a worker thread, and
        /// it is read when naming ProcessResult entries.
        /// </summary>
        private static Hashtable _htAdmin;

        private static void UploadAdmin()
        {
            _htAdmin = AccountSetting.GetAdminData();
        }

        /// <summary>
        /// 获取审批策略列表
        /// </summary>
        /// <returns></returns>
        public static List<DeAppDatas> DlpApprovalResult(int state)
        {
            // Clearing the field first lets the private overload see when this call's load has
            // finished, because it polls until the field is non-null.
            _htAdmin = null;
            // The admin lookup runs in parallel with the network round trip, and IsBackground
            // keeps the thread from holding the process open.
            var threadUpload = new Thread(UploadAdmin) { IsBackground = true };
            threadUpload.Start();

            var apps = new List<DeAppDatas>();
            var xml = string.Empty;

            var xmlDocument = new XmlDocument();
            try
            {
                //构建审批列表请求内容
                var root = xmlDocument.CreateElement("DeApp");
                root.SetAttribute("state", state.ToString());
                xmlDocument.AppendChild(root);

                // Command 64 asks the server for the application list filtered by the state
                // attribute, for example <DeApp state="1" />, sent as a UTF-8 stream with encode
                // set.
                var request = new NSTPRequest
                {
                    cmd = 64,
                    para = { encode = true },
                    stream = new MemoryStream(Encoding.UTF8.GetBytes(xmlDocument.InnerXml))
                };

                //向服务端发送获取审批列表请求
                var response = NSTP.TSSendRequest(request);

                //请求结果转换为字符串
                if (response.error == NSTPError.TS_ERROR_SUCCESS && response.buffer != null)
                {
                    xml = Encoding.UTF8.GetString(response.buffer);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.Error, "DEAPP_GET_ERROR!!", ex.Message);
            }
            // When the request failed or returned no buffer, the method returns an empty list at
            // once and does not wait for the admin thread.
            if (!string.IsNullOrEmpty(xml))
            {
                apps = DlpApprovalResult(xml);
            }
            return apps;
        }

        /// <summary>
        /// Parses a DeApps reply into DeAppDatas, keeping only applications whose uid maps to a
        /// known terminal.
        /// </summary>
        private static List<DeAppDatas> DlpApprovalResult(string xml)
        {
            var apps = new List<DeAppDatas>();
            // Waits up to ten 300 ms steps (3000 / 300), about three seconds, for _htAdmin. If it
            // is still null afterwards, approver names are left blank and parsing goes on.
            var timeout = 3000;
            while (_htAdmin == null && timeout > 0)
            {
                timeout -= 300;
                Thread.Sleep(300);
            }
            var xmlDocument = new XmlDocument();
            // A missing attribute, or an unparsable time, count or state, throws out of the loop,
            // so the list holds only the applications parsed before the faulty one.
            try
            {
                xmlDocument.LoadXml(xml);
                var xnlDeApps = xmlDocument.SelectSingleNode("DeApps");
                if (xnlDeApps != null && xnlDeApps.HasChildNodes)
                {
                    foreach (XmlNode xnl in xnlDeApps.ChildNodes)
                    {
                        if (xnl.Attributes != null)
                        {
                            var deAppData = new DeAppDatas
                            {
                                guid = xnl.Attributes["guid"].Value,
                                uid = xnl.Attributes["uid"].Value,
                                reason = xnl.Attributes["reason"].Value,
                                date = Convert.ToDateTime(xnl.Attributes["time"].Value),
                                fileCount = Convert.ToInt32(xnl.Attributes["count"].Value),
                                state = Convert.ToInt32(xnl.Attributes["state"].Value),
                            };
                            //获取终端信息
                            var computerInfo = TerminalPool.GetInstance().GetComputer(deAppData.uid);
                            // Applications whose uid has no entry in the terminal pool are dropped
                            // entirely, together with their approval process.
                            if (computerInfo != null)
                            {
                                deAppData.uname = computerInfo.userName;
                                deAppData.deptName = computerInfo.deptName;
                                //获取用户审批过程
                                var xnlProcess = xnl.SelectSingleNode("approval_process");
                                if (xnlProcess != null && xnlProcess.HasChildNodes)
                                {
                                    // After a stage whose own result is 2 has been processed,
                                    // later stages no longer change the current user's status. For
                                    // example, with stage results 1, 2, 2, the user's entries in
                                    // the first two stages set isApprval and adminState, while any
                                    // entry in the third is ignored.
                                    var end = false;//审批流已终结标识
                                    foreach (XmlNode node in xnlProcess.ChildNodes)
                                    {
                                        if (node.Attributes != null)
                                        {
                                            var result = Convert.ToInt32(node.Attributes["result"].Value);
                                            // The stage rank is read from the attribute named
                                            // rand, and the stage result read above drives the end
                                            // flag.
                                            var approvalProcess = new ApprovalProcess
                                            {
                                                rank = Convert.ToInt32(node.Attributes["rand"].Value),
                                                name = node.Attributes["name"].Value,
                                                result = result,
                                                personType = node.Attributes["type"].Value,
                                                person = Convert.ToInt32(node.Attributes["person"].Value),
                                                processor = node.Attributes["processor"].Value
                                            };
                                            foreach (XmlNode process in node.ChildNodes)
                                            {
                                                if (process.Attributes != null)
                                                {
                                                    // The processor account is compared with the
                                                    // signed-in token ID. A later matching entry before
                                                    // the end overwrites the adminState set by an
                                                    // earlier one.
                                                    var processor = process.Attributes["processor"].Value;
                                                    var deAppResult = Convert.ToInt32(process.Attributes["result"].Value);

                                                    //获取本人审批状态
                                                    if (!end && processor.Equals(AppProfile.Token.ID))
                                                    {
                                                        // Result 2 marks the user's entry as pending (未处理)
                                                        // and sets isApprval. Result 0 maps to rejected
                                                        // (已驳回), and any other value maps to passed (已通过).
                                                        if (deAppResult == 2)
                                                        {
                                                            deAppData.isApprval = true;
                                                            deAppData.adminState = "未处理";
                                                        }
                                                        else
                                                        {
                                                            deAppData.adminState = deAppResult == 0 ? "已驳回" : "已通过";
                                                        }
                                                    }

                                                    approvalProcess.ProcessResults.Add(new ProcessResult
                                                    {
                                                        name = _htAdmin != null && _htAdmin.Contains(processor)
                                                                ? _htAdmin[processor].ToString()
                                                                : "",
                                                        processor = processor,
                                                        result = deAppResult,
                                                        reason = process.Attributes["reason"].Value
                                                    });
                                                }
                                            }
                                            // The flag is set only after this stage's entries are
                                            // read, so the user's entry inside the first pending
                                            // stage still counts.
                                            if (result == 2 && !end)
                                            {
                                                end = true;
                                            }
                                            deAppData.ApprovalProcesses.Add(approvalProcess);
                                        }
                                    }
                                }
                                apps.Add(deAppData);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.Error, "DEAPP_GET_ERROR!!", ex.Message);
            }
            return apps;
        }

        /// <summary>
        /// 修改申请审批信息
        /// </summary>
        /// <returns></returns>
        public static int Deapp_Update(DeappData data)
        {
            // Stays -1 when the command throws, because the exception is swallowed. Otherwise it
            // holds the affected row count, which is 0 when no row has the id.
            var result = -1;
            using (var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                const string sql = "UPDATE tbl_des_deapp SET state=@state,replication_reason=@reason,replication_time=NOW()," +
                                   "processor=@processor WHERE id=@id";
                using (var cmd = new MySqlCommand(sql, conn))
                {
                    try
                    {
                        cmd.Parameters.AddWithValue("@state", data.state);
                        cmd.Parameters.AddWithValue("reason", data.reason);
                        cmd.Parameters.AddWithValue("@processor", data.processor);
                        cmd.Parameters.AddWithValue("@id", data.id);
                        result = cmd.ExecuteNonQuery();

                        cmd.Dispose();
                    }
                    catch
                    {

                    }
                    finally
                    {
                        cmd.Dispose();
                        // The pooled connection is returned here whether or not the update
                        // succeeded.
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 获取文件明细信息
        /// </summary>
        public static DataTable GetDeappFile(string deapp)
        {
            var dt = new DataTable();
            using (var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                // The two empty-string literals aliased file_name and file_size add placeholder
                // columns, so the returned table has them alongside file_id, raw_path and size.
                using (var cmd = new MySqlCommand("SELECT file_id,raw_path,size,''file_name,''file_size FROM tbl_des_deapp_file WHERE deapp_id=@deapp", conn))
                {
                    cmd.Parameters.AddWithValue("@deapp", deapp);
                    try
                    {
                        using (var da = new MySqlDataAdapter(cmd))
                        {
                            var ds = new DataSet();
                            da.Fill(ds);
                            // On a query error, the empty DataTable created above is returned and
                            // only a log line records the failure.
                            if (ds.Tables.Count > 0)
                            {
                                dt = ds.Tables[0];
                            }
                        }
                    }
                    catch
                    {
                        Logger.Log(LOG_LEVEL.Error, "DES_DEAPP_FILE_ERROR!!");
                    }
                    finally
                    {
                        cmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }
            return dt;
        }
        #endregion

        #region 设置用户审批结果
        /// <summary>
        /// 提交审批结果
        /// </summary>
        /// <returns></returns>
        public static bool DlpApprovalReq(ProcessReq process)
        {
            var result = false;

            var xmlDocument = new XmlDocument();
            try
            {
                //构建审批结果请求内容
                var root = xmlDocument.CreateElement("process");
                root.SetAttribute("guid", process.guid);
                root.SetAttribute("rank", process.rank.ToString());
                root.SetAttribute("processor", process.processor);
                // The enum is written as its integer value, matching the numeric result codes the
                // list parser reads.
                root.SetAttribute("result", Convert.ToInt32(process.result).ToString());
                root.SetAttribute("reason", process.reason);
                xmlDocument.AppendChild(root);

                // Command 67 carries one approver's decision for the application named by guid at
                // the given stage rank.
                var request = new NSTPRequest
                {
                    cmd = 67,
                    para = { encode = true },
                    stream = new MemoryStream(Encoding.UTF8.GetBytes(xmlDocument.InnerXml))
                };

                //向服务端发送审批结果请求
                var response = NSTP.TSSendRequest(request);

                // Success here means only that the transport reported TS_ERROR_SUCCESS; the
                // response body is not inspected.
                if (response.error == NSTPError.TS_ERROR_SUCCESS)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.Error, "DEAPP_REQ_ERROR!!", ex.Message);
            }
            return result;
        }
        #endregion
    }

    /// <summary>
    /// Input for Deapp_Update: id selects the tbl_des_deapp row, and state, reason and processor
    /// are written to the state, replication_reason and processor columns.
    /// </summary>
    public class DeappData
    {
        public string id;
        public int state;
        public string reason;
        public string processor;//消息释放处理人
    }
}
