using MySql.Data.MySqlClient;
using NSEC.Core;
using NSEC.Core.Models.DLP.Dao;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.Core2.Views.DocSecurity;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;

namespace NSEC.Core2.Views.DLPSetting
{
    /// <summary>
    /// 统计数据
    /// </summary>
    public class DLPTypeData
    {
        /// <summary>
        /// Cached task list, replaced whole by the refresh thread and handed out as-is by GetDatas;
        /// callers get the same list object until the next swap.
        /// </summary>
        private List<DLPTypeInfo> Datas = new List<DLPTypeInfo>();
        private object _lock = new object();
        private Thread _thread = null;
        private bool isDownload { get; set; }

        /// <summary>
        /// 将当前缓存的统计数据返回
        /// </summary>
        /// <returns></returns>
        public List<DLPTypeInfo> GetDatas()
        {
            // The lock only guards the swap of the reference; the returned list is not copied, so
            // callers must not modify it.
            lock (_lock)
            {
                return Datas;
            }
        }

        /// <summary>
        /// 开始统计数据
        /// </summary>
        public void Start()
        {
            // Only one refresh thread at a time; a second Start while one is running does nothing.
            if (_thread == null)
            {
                isDownload = true;
                // Background thread, so an unfinished refresh loop does not keep the process alive
                // on exit.
                _thread = new Thread(RefreshData) { IsBackground = true };
                _thread.Start();
            }
        }

        /// <summary>
        /// 结束统计
        /// </summary>
        public void End()
        {
            // Only clears the flag; the loop exits after its current query and sleep, and _thread
            // is reset to null at that point.
            isDownload = false;
        }

        /// <summary>
        /// 循环刷新统计数据
        /// </summary>
        private void RefreshData()
        {
            // Polls the database about every half second, plus the query time, while isDownload
            // stays true.
            while (isDownload)
            {
                // The query runs outside the lock so readers are not blocked while it waits on the
                // database.
                List<DLPTypeInfo> datas = GetReportData();
                lock (_lock)
                {
                    Datas = datas;
                }
                Thread.Sleep(500);
            }

            // Clearing the thread here lets Start launch a new loop after End; a Start call
            // between End and this line does nothing.
            _thread = null;
        }

        /// <summary>
        /// 将配置转换成xml格式
        /// </summary>
        /// <param name="TypeInfo"></param>
        /// <returns></returns>
        public static string CreateXml(DLPTypeInfo TypeInfo)
        {
            // A null TypeInfo yields an empty string, not encoded XML.
            string result = string.Empty;
            if (TypeInfo != null)
            {
                XmlDocument doc = new XmlDocument();
                //添加根节点
                XmlElement tasksEle = doc.CreateElement("tasks");
                doc.AppendChild(tasksEle);
                //创建power节点
                XmlElement powerEle = doc.CreateElement("power");
                // The root <tasks> holds power, usb, time, include_file and exclusion_path in that
                // order; GetAllSetting reads them back by name.
                powerEle.SetAttribute("shutdown", CommonUtil.GetNullDbValue(TypeInfo.shutdown));
                tasksEle.AppendChild(powerEle);
                //创建USB节点
                XmlElement uasEle = doc.CreateElement("usb");
                uasEle.SetAttribute("desusb", CommonUtil.GetNullDbValue(TypeInfo.usb));
                tasksEle.AppendChild(uasEle);
                //创建TIEM节点
                System.Xml.XmlElement timeEle = doc.CreateElement("time");
                timeEle.SetAttribute("on", CommonUtil.GetNullDbValue(TypeInfo.ontime));
                // GetAllSetting reads the start time back from "timestart".
                timeEle.SetAttribute("timestart", CommonUtil.GetNullDbValue(TypeInfo.timestart.ToString()));
                tasksEle.AppendChild(timeEle);
                //创建include_file节点
                XmlElement includefileEle = doc.CreateElement("include_file");
                tasksEle.AppendChild(includefileEle);
                // Each include_file item carries type and mark; FileType must not be null.
                foreach (DLPFileTypeInfo Item in TypeInfo.FileType)
                {
                    XmlElement filetypeEle = doc.CreateElement("item");
                    filetypeEle.SetAttribute("type", Item.type);
                    filetypeEle.SetAttribute("mark", Item.mark);
                    includefileEle.AppendChild(filetypeEle);
                }
                XmlElement filePathEle = doc.CreateElement("exclusion_path");
                tasksEle.AppendChild(filePathEle);
                foreach (DLPFileTypeInfo Item in TypeInfo.FilePath)
                {
                    XmlElement filepathEle = doc.CreateElement("item");
                    // The exclusion path is kept in the type field of DLPFileTypeInfo and written
                    // out as the "path" attribute.
                    filepathEle.SetAttribute("path", Item.type);
                    filepathEle.SetAttribute("mark", Item.mark);
                    filePathEle.AppendChild(filepathEle);
                }
                // The XML text is stored as Base64 of its UTF-8 bytes; GetAllSetting reverses both
                // steps.
                result = Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.InnerXml));
            }
            return result;
        }

        /// <summary>
        /// 将xml转换成model
        /// </summary>
        /// <param name="setting"></param>
        /// <returns></returns>
        public static DLPTypeInfo GetAllSetting(DLPTypeInfo setting)
        {
            // Fills setting in place from its Base64 additional field and returns the same object;
            // an empty additional leaves it unchanged.
            string addstr = setting.additional;
            if (!string.IsNullOrEmpty(addstr))
            {
                // Bad Base64 or bad XML throws from here; nothing in this method catches it.
                addstr = Encoding.UTF8.GetString(Convert.FromBase64String(addstr));
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(addstr);
                XmlElement tasksele = (XmlElement)xmlDoc.SelectSingleNode("tasks");
                if (tasksele != null)
                {
                    XmlElement powerEle = (XmlElement)tasksele.SelectSingleNode("power");
                    if (powerEle != null)
                    {
                        setting.shutdown = CommonUtil.AttributesZero(powerEle.Attributes["shutdown"]);
                    }
                    XmlElement usbEle = (XmlElement)tasksele.SelectSingleNode("usb");
                    if (usbEle != null)
                    {
                        setting.usb = CommonUtil.AttributesZero(usbEle.Attributes["desusb"]);
                    }
                    XmlElement timeEle = (XmlElement)tasksele.SelectSingleNode("time");
                    if (timeEle != null)
                    {
                        setting.ontime = CommonUtil.AttributesZero(timeEle.Attributes["on"]);
                        setting.timestart = Convert.ToDateTime(timeEle.Attributes["timestart"]?.Value);
                    }
                    XmlElement includEle = (XmlElement)tasksele.SelectSingleNode("include_file");
                    if (includEle != null)
                    {
                        foreach (XmlNode Item in includEle.ChildNodes)
                        {
                            if (Item != null && Item != null)
                            {
                                string type = CommonUtil.IsNullAttributes(Item.Attributes["type"]);
                                if (!string.IsNullOrEmpty(type))
                                {
                                    // Each entry ends up followed by exactly one ';'. For example,
                                    // "*.doc" and "*.xls;" give "*.doc;*.xls;". The result is
                                    // appended to any existing type value.
                                    if (type.Substring(type.Length - 1, 1).Equals(";"))
                                    {
                                        setting.type += type;
                                    }
                                    else
                                    {
                                        setting.type += type + ";";
                                    }
                                }
                            }
                        }
                    }
                    XmlElement exclEle = (XmlElement)tasksele.SelectSingleNode("exclusion_path");
                    if (exclEle != null)
                    {
                        foreach (XmlNode Item in exclEle.ChildNodes)
                        {
                            if (Item != null && Item != null)
                            {
                                string path = CommonUtil.IsNullAttributes(Item.Attributes["path"]);
                                if (!string.IsNullOrEmpty(path))
                                {
                                    // Same ';' rule as the file types, applied to the filepath
                                    // value.
                                    if (path.Substring(path.Length - 1, 1).Equals(";"))
                                    {
                                        setting.filepath += path;
                                    }
                                    else
                                    {
                                        setting.filepath += path + ";";
                                    }
                                }
                            }

                        }
                    }
                }


            }
            return setting;
        }

        /// <summary>
        /// 判断属性是否为Null
        /// </summary>
        /// <param name="Attributes"></param>
        /// <returns></returns>
        public static int IsAttributesZero(string Attributes)
        {
            int result = 0;
            if (!string.IsNullOrEmpty(Attributes))
            {
                // Convert.ToInt16 throws on non-numeric text or values outside -32768..32767; null
                // or empty gives 0.
                result = Convert.ToInt16(Attributes);
            }
            return result;
        }

        /// <summary>
        /// 插入任务
        /// </summary>
        /// <param name="TypeInfo"></param>
        public static void InsertTask(DLPTypeInfo TypeInfo)
        {
            MySqlConnection con = global::Common.DB.DBCPool.GetInstance().CreateConnection(global::Common.DB.DB_Type.MASTER);
            MySqlCommand cmd = new MySqlCommand();
            // The connection must already be open when the pool returns it, since BeginTransaction
            // runs before any Open.
            MySqlTransaction myTrans = con.BeginTransaction();
            try
            {
                string strSql = string.Empty;
                cmd.Connection = con;
                cmd.Transaction = myTrans;
                //插入任务表
                strSql = "INSERT INTO `tbl_des_tasks` (`guid`, `type`, `name`, `uids`,  `additional`, `date`) VALUES (@guid, @type,@name, @uids,@additional, NOW());";
                //客户端电脑进度信息
                strSql += " INSERT IGNORE INTO `tbl_des_tasks_process` (`guid`, `uid`,`begin_time`,`end_time`,`update_time`) VALUES ";
                // With an empty UidList the batch ends in a bare "VALUES " and the statement
                // fails, so nothing is written.
                for (int i = 0; i < TypeInfo.UidList.Count; i++)
                {
                    if (i == TypeInfo.UidList.Count - 1)
                    {
                        // Each value row gets its own @uidN parameter, all sharing @guid. For
                        // example, two uids give "(@guid,@uid0,…),(@guid,@uid1,…);".
                        strSql += string.Format("(@guid, @uid{0}, NOW(),NOW(),NOW());", i);
                    }
                    else
                    {
                        strSql += string.Format("(@guid, @uid{0}, NOW(),NOW(),NOW()),", i);
                    }
                    cmd.Parameters.AddWithValue("@uid" + i, TypeInfo.UidList[i]);
                }
                cmd.Parameters.AddWithValue("@guid", TypeInfo.taskGuid);
                cmd.Parameters.AddWithValue("@type", TypeInfo.taskType);
                cmd.Parameters.AddWithValue("@name", TypeInfo.taskName);
                cmd.Parameters.AddWithValue("@uids", TypeInfo.Uids);
                cmd.Parameters.AddWithValue("@additional", TypeInfo.additional);
                cmd.CommandText = strSql;
                cmd.ExecuteNonQuery();
                myTrans.Commit();
            }
            catch
            {
                // Any failure is rolled back and swallowed; the caller is not told that the insert
                // failed.
                myTrans.Rollback();
            }
            finally
            {
                cmd.Dispose();
                global::Common.DB.DBCPool.GetInstance().ReleaseConnection(con);
            }
        }

        /// <summary>
        /// 删除任务
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static int DelTask(string guid)
        {
            int result = 0;
            MySqlConnection con = global::Common.DB.DBCPool.GetInstance().CreateConnection(global::Common.DB.DB_Type.MASTER);
            MySqlCommand cmd = new MySqlCommand();
            MySqlTransaction myTrans = con.BeginTransaction();
            cmd.Transaction = myTrans;
            string strSql = string.Empty;
            try
            {
                // Progress rows are deleted before the task row, both in one transaction.
                strSql = "DELETE FROM tbl_des_tasks_process WHERE guid = @guid;DELETE FROM tbl_des_tasks WHERE guid = @guid;";
                cmd.Parameters.AddWithValue("@guid", guid);
                cmd.CommandText = strSql;
                cmd.Connection = con;
                // The returned count covers the rows deleted from both tables. It is 0 after a
                // failure and rollback.
                result = cmd.ExecuteNonQuery();
                myTrans.Commit();
            }
            catch (Exception ex)
            {
                myTrans.Rollback();
            }
            finally
            {
                cmd.Dispose();
                global::Common.DB.DBCPool.GetInstance().ReleaseConnection(con);
            }
            return result;
        }

        /// <summary>
        /// 获取后缀
        /// </summary>
        /// <returns></returns>
        public static List<DLPFileTypeInfo> GetSuffix()
        {
            List<DLPFileTypeInfo> datas = new List<DLPFileTypeInfo>();
            // Reads suffix2.xml from the config directory. Each group node's "name" becomes
            // AppType for every item under it.
            string path = string.Format("{0}\\suffix2.xml", AppProfile.ConfigDir);
            if (File.Exists(path))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNode FileType = doc.SelectSingleNode("FileType");
                if (FileType != null)
                {
                    foreach (XmlNode ItemP in FileType.ChildNodes)
                    {
                        foreach (XmlNode Item in ItemP.ChildNodes)
                        {
                            DLPFileTypeInfo Info = new DLPFileTypeInfo();
                            Info.AppType = CommonUtil.IsNullAttributes(ItemP.Attributes["name"]);
                            Info.guid = CommonUtil.IsNullAttributes(Item.Attributes["guid"]);
                            Info.mark = CommonUtil.IsNullAttributes(Item.Attributes["name"]);
                            Info.des = CommonUtil.IsNullAttributes(Item.Attributes["des"]);
                            Info.type = CommonUtil.IsNullAttributes(Item.Attributes["value"]);
                            // An item without an icon attribute throws here and ends the whole
                            // load.
                            Info.icon = Convert.FromBase64String(CommonUtil.GetNullDbValue(Item.Attributes["icon"].Value));
                            datas.Add(Info);
                        }
                    }

                }
            }
            return datas;
        }

        /// <summary>
        /// 获取文件path
        /// </summary>
        /// <returns></returns>
        public static List<DLPFileTypeInfo> GetFilePath()
        {
            List<DLPFileTypeInfo> datas = new List<DLPFileTypeInfo>();
            string path = string.Format("{0}\\exppath.xml", AppProfile.ConfigDir);
            if (File.Exists(path))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNode FilePath = doc.SelectSingleNode("FilePath");
                if (FilePath != null && FilePath.ChildNodes.Count > 0)
                {
                    foreach (XmlNode Item in FilePath.ChildNodes)
                    {
                        DLPFileTypeInfo Info = new DLPFileTypeInfo();
                        // Exclusion paths go into type and their description into mark, the same
                        // layout CreateXml writes back.
                        Info.type = CommonUtil.IsNullAttributes(Item.Attributes["path"]);
                        Info.mark = CommonUtil.IsNullAttributes(Item.Attributes["des"]);
                        Info.guid = CommonUtil.IsNullAttributes(Item.Attributes["guid"]);
                        datas.Add(Info);
                    }
                }
            }
            return datas;
        }

        /// <summary>
        /// 获取数据库数据
        /// </summary>
        /// <returns></returns>
        public static List<DLPTypeInfo> GetReportData()
        {
            List<DLPTypeInfo> datas = new List<DLPTypeInfo>();
            MySqlConnection con = global::Common.DB.DBCPool.GetInstance().CreateConnection(global::Common.DB.DB_Type.MASTER);
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            MySqlCommand cmd = new MySqlCommand();
            // Both tables come from one round trip. Tables[0] holds the progress rows and
            // Tables[1] the tasks, in the order of the SELECTs.
            string strSql = "SELECT * FROM tbl_des_tasks_process;SELECT * FROM tbl_des_tasks;";
            try
            {
                cmd.CommandText = strSql;
                cmd.Connection = con;
                MySqlDataAdapter sda = new MySqlDataAdapter();
                sda.SelectCommand = cmd;
                DataSet ds = new DataSet();
                sda.Fill(ds);
                if (ds.Tables.Count > 0)
                {
                    dt1 = ds.Tables[0];
                    dt2 = ds.Tables[1];
                }
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    DLPTypeInfo st = new DLPTypeInfo();
                    st.taskGuid = CommonUtil.GetNullDbValue(dt2.Rows[i]["guid"]);
                    st.taskName = CommonUtil.GetNullDbValue(dt2.Rows[i]["name"]);
                    st.taskType = CommonUtil.GetDbZero(dt2.Rows[i]["type"]);
                    st.additional = CommonUtil.GetNullDbValue(dt2.Rows[i]["additional"]);
                    st.updateTime = Convert.ToDateTime(dt2.Rows[i]["date"]);
                    try
                    {
                        for (int j = 0; j < dt1.Rows.Count; j++)
                        {
                            // Progress rows are matched to their task by guid with a nested scan,
                            // so the cost is tasks × progress rows.
                            if (dt1.Rows[j]["guid"].Equals(dt2.Rows[i]["guid"]))
                            {
                                DLPProcessInfo info = new DLPProcessInfo();
                                info.uid = CommonUtil.GetNullDbValue(dt1.Rows[j]["uid"]);
                                Terminal term = TerminalPool.GetInstance().GetComputer(info.uid);
                                info.username = term.userName;
                                info.deptname = term.deptName;
                                // State 0 shows as not started; only state 2 shows an end time,
                                // and other states show "-".
                                info.startTime = Convert.ToInt16(dt1.Rows[j]["state"]) == 0 ? "未开始" : Convert.ToDateTime(dt1.Rows[j]["begin_time"]).ToString("yyyy-MM-dd HH:mm:ss");
                                info.endTime = Convert.ToInt16(dt1.Rows[j]["state"]) == 2 ? Convert.ToDateTime(dt1.Rows[j]["end_time"]).ToString("yyyy-MM-dd HH:mm:ss") : "-";
                                info.updateTime = Convert.ToDateTime(dt1.Rows[j]["update_time"].ToString());
                                info.Rate = (double)CommonUtil.GetDbZero(dt1.Rows[j]["progress"]);
                                info.state = CommonUtil.GetDbZero(dt1.Rows[j]["state"]);
                                st.allUsers.Add(info);
                            }
                        }
                    }
                    catch
                    {

                    }
                    st.Rate = GetAllRate(st.allUsers);
                    datas.Add(st);
                }

            }
            catch (Exception ex)
            {
                // Any failure returns the tasks built so far and logs only the stack trace.
                Logger.Log(NSEC.Util.LOG_LEVEL.ERROR, "GETDLPREPORTDATA_ERROR" + ex.StackTrace);
            }
            finally
            {
                cmd.Dispose();
                global::Common.DB.DBCPool.GetInstance().ReleaseConnection(con);
            }
            return datas;
        }

        /// <summary>
        /// 获取报告总数状态
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static int GetAllstate(List<DLPProcessInfo> info)
        {
            int num = 0;
            foreach (DLPProcessInfo item in info)
            {
                num = num + item.state;
            }
            return num;

        }

        /// <summary>
        /// 获取报告总数率
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static double GetAllRate(List<DLPProcessInfo> info)
        {
            double num = 0;
            // Each computer counts for 100. For example, rates 50 and 100 give 150/200 = 0.75,
            // which becomes 75. With no computers this is 0/0, giving NaN.
            double count = info.Count * 100;
            foreach (DLPProcessInfo item in info)
            {
                num += item.Rate;
            }
            // Rounding to 2 decimals before multiplying by 100 limits the result to whole
            // percents.
            num = Math.Round(num / count, 2) * 100;
            return num;
        }

        /// <param name="filetype"></param>
        /// <returns></returns>
        public static string GetFileType(List<DLPTypeInfo> filetype)
        {
            string type = string.Empty;
            if (filetype.Count > 0)
            {
                foreach (DLPTypeInfo item in filetype)
                {
                    type += item.type + ";";
                }
            }
            return type;
        }

        /// <summary>
        /// 判断通配符
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static Result GetWildCard(string item)
        {
            // Strings of length 2 or less are always rejected.
            Result result = Result.error;
            if (item.Length > 2)
            {
                if (item.Contains(";"))
                {
                    var query = from i in item.Split(';')
                                where !string.IsNullOrEmpty(i)
                                select i;
                    string[] types = query.ToArray();
                    // Every non-empty entry must start with "*."; the first one that does not
                    // decides the result.
                    foreach (string stritem in types)
                    {
                        if (stritem.StartsWith("*."))
                        {
                            result = Result.sucess;
                        }
                        else
                        {
                            result = Result.error;
                            break;
                        }
                    }
                }
                else
                {
                    if (item.Substring(0, 2).Equals("*."))
                    {
                        result = Result.sucess;
                    }
                    else
                    {
                        result = Result.error;
                    }
                }
            }
            else
            {
                result = Result.error;
            }
            return result;
        }

        /// <summary>
        /// 判断例外
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static Result GetExcept(string item)
        {
            // Empty input gives none; otherwise the result only depends on whether a '*' is
            // present.
            Result result = Result.none;
            if (!string.IsNullOrEmpty(item))
            {
                if (!item.Contains("*"))
                {
                    result = Result.error;
                }
                else
                {
                    result = Result.sucess;
                }
            }
            return result;
        }
    }
}
