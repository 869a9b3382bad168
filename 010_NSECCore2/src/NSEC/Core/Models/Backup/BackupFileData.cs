using Common.DB;
using NSEC.Core.PO;
using NSEC.Core.Models.Backup.Dao;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.MP.Common.DTO;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using MySql.Data.MySqlClient;
using System.Globalization;


using System.Xml.Serialization;

namespace NSEC.Core.Models.Backup
{
    /// <summary>
    /// Pages backed-up file records for one category on a background thread, newest first, in
    /// batches of up to 3000 rows, and gathers them for the view.
    /// </summary>
    public class BackupFileData
    {
        /// <summary>
        /// Static, so every instance shares the current category; InitPara on one instance changes
        /// what all of them load.
        /// </summary>
        private static int filetype = 1;
        /// <summary>
        /// Smallest id loaded so far; zero means no page has been read yet, and each later page
        /// asks only for rows below it.
        /// </summary>
        static int _minid = 0;
        private object _lock = new object();
        private List<BackupFileInfo> Datas = new List<BackupFileInfo>();

        /// <summary>
        /// 0 means nothing loaded yet, 1 means at least one batch arrived, 2 means the last query
        /// returned no rows and loading stopped.
        /// </summary>
        private int isGetData { get; set; }

        private bool isDownload { get; set; }

        private Thread _thread;

        /// <summary>
        /// Hands back the live list rather than a copy, so callers see rows the loader thread
        /// appends later.
        /// </summary>
        public List<BackupFileInfo> GetDatas()
        {
            lock (_lock)
            {
                return Datas;
            }
        }

        public int GetHasData()
        {
            return isGetData;
        }



        /// <summary>
        /// Resets paging for a new category and starts or resumes the loader. Clearing _minid
        /// before Start makes the first query read from the newest row again.
        /// </summary>
        public void InitPara(int id)
        {
            isDownload = false;
            lock (_lock)
            {
                Datas = new List<BackupFileInfo>();
            }
            filetype = id;
            isGetData = 0;
            _minid = 0;
            Start();
        }

        /// <summary>
        /// 刷新数据
        /// </summary>

        public void Start()
        {
            // Only one loader thread runs; when it already exists, setting the flag is enough to
            // keep it looping.
            if (_thread == null)
            {
                isDownload = true;
                _thread = new Thread(RefreshData);
                _thread.IsBackground = true;
                _thread.Start();
            }
            else
            {
                isDownload = true;
            }
        }

        /// <summary>
        /// Only clears the flag, so the loop exits at its next check and a query already running
        /// still completes.
        /// </summary>
        public void End()
        {
            isDownload = false;
        }

        private void RefreshData()
        {
            while (isDownload)
            {
                // The category can change while the query runs; a batch that was fetched for a
                // category no longer current is dropped and the loop queries again.
                int id = filetype;
                List<BackupFileInfo> list = GetBackupDatas(filetype);
                if (id == filetype)
                {
                    if (list.Count > 0)
                    {
                        isGetData = 1;
                        lock (_lock)
                        {
                            Datas.AddRange(list);
                        }
                        // The next page starts below the smallest id seen. For example, after ids
                        // 9000 down to 6001, the next query asks for id < 6001.
                        _minid = list.Min(x => x.id);

                    }
                    else
                    {
                        // An empty page ends paging. A page whose rows were all filtered out still
                        // counts as non-empty, because list is built after the filter.
                        isGetData = 2;
                        break;
                    }
                    Thread.Sleep(500);
                }
            }
            // Cleared so that a later Start creates a new thread.
            _thread = null;
        }

        /// <summary>
        /// Category 5 means all categories, so no file_type filter is added. Each condition ends in
        /// AND because the newest_flg test always closes the WHERE clause.
        /// </summary>
        private List<BackupFileInfo> GetBackupDatas(int id)
        {
            List<BackupFileInfo> datas = new List<BackupFileInfo>();
            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.SSC_DB);
            MySqlCommand cmd = new MySqlCommand();
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM tbl_backup WHERE ");
            if (_minid > 0)
            {
                builder.Append(" id < @id AND ");
                cmd.Parameters.AddWithValue("@id", _minid);
            }
            if (id != 5)
            {
                builder.Append(" file_type = @file_type AND ");
                cmd.Parameters.AddWithValue("@file_type", id);
            }
            builder.Append(" newest_flg = 1 ORDER BY id DESC LIMIT 3000;");
            try
            {
                cmd.CommandText = builder.ToString();
                cmd.Connection = conn;
                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    Terminal terminal = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                    if (terminal == null)
                        continue;

                    // A row is skipped only when the token is not SuperAdmin and has a non-empty
                    // Orgs list that lacks the terminal's department; every other viewer gets all rows
                    // whose terminal is known.
                    if (!(!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0 && !AppProfile.Token.Orgs.Contains(terminal.deptID)))
                    {
                        //向列表里面添加数据
                        BackupFileInfo backupinfo = new BackupFileInfo()
                            {
                                uid = reader["uid"].ToString(),
                                id = Convert.ToInt32(reader["id"]),
                                Name = terminal.userName,
                                ip = terminal.ip,
                                deptName = terminal.deptName,
                                src = reader["src"].ToString(),
                                File_extensionName = CommonUtil.GetNullDbValue(reader["file_extension"]),
                                modify_time = Convert.ToDateTime(CommonUtil.GetNullDbValue(reader["modify_time"])),
                                BackupName = CommonUtil.GetNullDbValue(reader["backup_name"]),
                                BackupTime = Convert.ToDateTime(reader["backup_time"]),
                                url = CommonUtil.GetNullDbValue(reader["url"]),
                                reason = string.IsNullOrEmpty(CommonUtil.GetNullDbValue(reader["reason"])) ? 0 : CommonUtil.GetDbZero(reader["reason"])
                            };

                        // Size is stored in bytes and shown in KB to one decimal. Anything that
                        // rounds to 0, such as 40 bytes (0.04 KB), is shown as 0.1 so a file never
                        // appears empty. The invariant culture keeps the decimal point stable
                        // across locales.
                        if (Math.Round(1.0 * Convert.ToDouble(CommonUtil.GetDbZero(reader["size"])) / 1024, 1).ToString(CultureInfo.InvariantCulture).Equals("0"))//兼容本地变配置，客户端时间区域对应的数字和英文数字点
                        {
                            backupinfo.size = 0.1;
                        }
                        else
                        {
                            backupinfo.size = Convert.ToDouble(Math.Round(1.0 * Convert.ToDouble(CommonUtil.GetDbZero(reader["size"])) / 1024, 1).ToString(CultureInfo.InvariantCulture));
                        }

                        //由filetype转=》 File_extensionName文档类型
                        backupinfo.File_extensionName = GetFileType(CommonUtil.GetDbZero(reader["file_type"]));

                        // When the query fails, the error is swallowed and the rows read so far
                        // are returned, so a failure looks just like the end of paging.
                        datas.Add(backupinfo);
                    }
                }
                reader.Close();
            }
            catch { }
            finally
            {
                cmd.Dispose();
                conn.Close();
                conn.Dispose();
            }
            return datas;
        }

        /// <summary>
        /// 类型代码转换
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetFileType(int id)
        {
            string FileExtensionName = string.Empty;
            switch (id)
            {
                case 0:
                    FileExtensionName = "其他";
                    break;
                case 1:
                    FileExtensionName = "文档";
                    break;
                case 2:
                    FileExtensionName = "图片";
                    break;
                case 3:
                    FileExtensionName = "图纸";
                    break;
                case 4:
                    FileExtensionName = "多媒体";
                    break;
            }
            return FileExtensionName;
        }


        /// <summary>
        /// Returns every backup of the same source path on the same terminal as the record with
        /// this id and uid, which gives the version history of one file.
        /// </summary>
        public static List<BackupFileInfo> BackupInfos(string uid,int id)
        {
            List<BackupFileInfo> datas = new List<BackupFileInfo>();
            string sqlcmd = "SELECT a.* from tbl_backup a,(SELECT uid,src FROM tbl_backup WHERE id = @id AND uid = @uid )b WHERE a.uid = b.uid AND a.src = b.src; ";
            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.SSC_DB);
            MySqlCommand cmd = new MySqlCommand(sqlcmd, conn);
            try
            {
                cmd.Parameters.AddWithValue("@uid", uid);
                cmd.Parameters.AddWithValue("@id", id);
                MySqlDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (reader.Read())
                {
                    Terminal terminal = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                    if (terminal == null)
                        continue;

                    if (!(!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0 && !AppProfile.Token.Orgs.Contains(terminal.deptID)))
                    {
                        //向列表里面添加数据
                        BackupFileInfo backupinfo = new BackupFileInfo();
                        backupinfo.id = Convert.ToInt32(reader["id"]);
                        backupinfo.uid = uid;
                        backupinfo.BackupTime = Convert.ToDateTime(reader["backup_time"]);
                        // Keeps only the file name after the last backslash; a path without a
                        // backslash is kept whole, because LastIndexOf returns -1.
                        backupinfo.pathName = reader["src"].ToString().Substring(reader["src"].ToString().LastIndexOf('\\') + 1);
                        backupinfo.url = CommonUtil.GetNullDbValue(reader["url"]);
                        backupinfo.src = reader["src"].ToString();
                        backupinfo.modify_time = Convert.ToDateTime(CommonUtil.GetNullDbValue(reader["modify_time"]));
                        if (Math.Round(1.0 * Convert.ToDouble(CommonUtil.GetDbZero(reader["size"])) / 1024, 1).ToString(CultureInfo.InvariantCulture).Equals("0"))//兼容本地变配置，客户端时间区域对应的数字和英文数字点
                        {
                            backupinfo.size = 0.1;
                        }
                        else
                        {
                            backupinfo.size = Convert.ToDouble(Math.Round(1.0 * Convert.ToDouble(CommonUtil.GetDbZero(reader["size"])) / 1024, 1).ToString(CultureInfo.InvariantCulture));
                        }

                        datas.Add(backupinfo);
                    }
                }
                reader.Close();
            }
            catch (Exception)
            {
            }
            finally
            {
                cmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            return datas;
        }


        /// <summary>
        /// Reads totals from the summary table rather than counting tbl_backup, so no department
        /// filter applies. 5 sums all five columns; ids outside 0 to 5 leave the SQL empty and the
        /// result is 0.
        /// </summary>
        public static int GetFileCount(int id)
        {
            int fileCount = 0;
            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.SSC_DB);
            MySqlCommand cmd = new MySqlCommand();

            string sqlcmd = string.Empty;
            switch (id)
            {
                case 1:
                    sqlcmd = "SELECT SUM(document)as document FROM tbl_report_backup;";
                    break;
                case 2:
                    sqlcmd = "SELECT SUM(picture)as picture FROM tbl_report_backup;";
                    break;
                case 3:
                    sqlcmd = "SELECT SUM(draw) as draw FROM tbl_report_backup;";
                    break;
                case 4:
                    sqlcmd = "SELECT SUM(media) as media FROM tbl_report_backup;";
                    break;
                case 5:
                    sqlcmd = "SELECT SUM(document)as document,SUM(picture)as picture,SUM(draw) as draw,SUM(media) as media,SUM(other) as other FROM tbl_report_backup;";
                    break;
                case 0:
                    sqlcmd = "SELECT SUM(other) as other FROM tbl_report_backup;";
                    break;
            }
            try
            {
                cmd.CommandText = sqlcmd;
                cmd.Connection = conn;
                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    switch (id)
                    {
                        case 0:
                            fileCount = CommonUtil.GetDbZero(reader["other"]);
                            break;
                        case 1:
                            fileCount = CommonUtil.GetDbZero(reader["document"]);
                            break;
                        case 2:
                            fileCount = CommonUtil.GetDbZero(reader["picture"]);
                            break;
                        case 3:
                            fileCount = CommonUtil.GetDbZero(reader["draw"]);
                            break;
                        case 4:
                            fileCount = CommonUtil.GetDbZero(reader["media"]);
                            break;
                        case 5:
                            fileCount = CommonUtil.GetDbZero(reader["other"]) + CommonUtil.GetDbZero(reader["document"]) + CommonUtil.GetDbZero(reader["picture"]) + CommonUtil.GetDbZero(reader["draw"]) + CommonUtil.GetDbZero(reader["media"]);
                            break;
                    }
                }
                reader.Close();
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR, "GETBACKUPFILE_COUNT_ERROR", e.Message);
            }
            finally
            {
                cmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            return fileCount;
        }
    }
}
