using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NSEC.Core.Util;
using NSEC.Util;
using NSEC.Core.PO;
using System.Threading;
using NSEC.Core.Services;
using Common.DB;
using MySql.Data.MySqlClient;
using System.Data;

namespace NSEC.Core.Models.DesktopManagement
{
    public class SoftGenuineHandler
    {

        object _lock = new object();
        List<OmSoftDao> Datas = new List<OmSoftDao>();
        int _miniid = 0;
        // Rows and smallest id of the last database page, before filtering.
        [ThreadStatic] private static int pageRows;
        [ThreadStatic] private static int pageMinId;
        private int isGetData { get; set; }
        private bool isDownload { get; set; }
        private Thread _thread = null;

        public List<OmSoftDao> GetDatas()
        {
            lock (_lock) { return this.Datas; }
        }

        public int GetHasData()
        {
            return isGetData;
        }

        public void InitPara()
        {
            if (isGetData == 1)
            {
                return;
            }
            isDownload = false;
            lock (_lock)
            {
                this.Datas = new List<OmSoftDao>();
            }
            isGetData = 0;
            _miniid = 0;
            Start();
        }

        public void Start()
        {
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

        public void End()
        {
            isDownload = false;
        }

        private void RefreshData()
        {
            while (isDownload)
            {
                List<OmSoftDao> sbs = GenuineResult(_miniid);
                if (sbs.Count > 0)
                {
                    isGetData = 1;
                    lock (_lock) { Datas.AddRange(sbs); }
                }
                if (pageRows > 0)
                {
                    _miniid = pageMinId;
                }
                if (pageRows < 3000)
                {
                    isGetData = 2;
                    break;
                }
                Thread.Sleep(500);
            }
            _thread = null;
        }
        /// <summary>
        /// 内外网软件管理
        /// </summary>
        /// <returns></returns>
        private static List<OmSoftDao> GenuineResult( int miniid)
        {
            List<OmSoftDao> list = new List<OmSoftDao>();
            pageRows = 0;
            MySqlCommand cmd = new MySqlCommand();
            StringBuilder sb = new StringBuilder();
            sb.Append(" SELECT T01.*,T02.icon16 FROM (SELECT * FROM tbl_om_assets_cracksoftware WHERE");
            if (miniid > 0)
            {
                sb.Append(" id < @id AND");
                cmd.Parameters.AddWithValue("@id", miniid);
            }
            sb.Append(" state = 1 ORDER BY id DESC LIMIT 3000)T01 LEFT JOIN tbl_app_icon T02 ON T01.sha256 = T02.sha256; ");
           
            var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            cmd.CommandText = sb.ToString();
            cmd.Connection = conn;
            try
            {
                using (var reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                    {
                        pageRows++;
                        pageMinId = pageRows == 1 ? Convert.ToInt32(reader["id"]) : Math.Min(pageMinId, Convert.ToInt32(reader["id"]));
                        try
                        {
                            var t = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                            if(t !=null)
                            {
                                if (!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0 && !AppProfile.Token.Orgs.Contains(t.deptID)) continue;
                                OmSoftDao om = new OmSoftDao()
                                {
                                    Uid = t.uid,
                                    Uname =t.userName,
                                    Dept =t.deptName,
                                    Ip =t.ip,
                                    id = Convert.ToInt32(reader["id"]),
                                    name = CommonUtil.GetNullDbValue(reader["name"]),
                                    version = CommonUtil.GetNullDbValue(reader["version"]),
                                    publisher = CommonUtil.GetNullDbValue(reader["publisher"]),
                                    Installpath = CommonUtil.GetNullDbValue(reader["path"]),
                                };
                                if (reader["installed_time"] != null && reader["installed_time"] != DBNull.Value) { om.time = Convert.ToDateTime(reader["installed_time"]); }
                                
                                if (reader["icon16"] != null && reader["icon16"] != DBNull.Value)
                                {
                                    om.icon16 = reader["icon16"].ToString();
                                    om.icon = Convert.FromBase64String(reader["icon16"].ToString());
                                }
                                list.Add(om);
                            }
                        }
                        catch { continue; }
                    }
                    reader.Close();
                }
               
            }
            catch (Exception ex)
            {
                Logger.Log(NSEC.Util.LOG_LEVEL.ERROR, "APP_GET_ERROR!!" + ex.Message);
             
            }
            finally
            {
                cmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            return list;
        }
    }
}
