using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core.Models.Monitor;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Data;

namespace NSEC.Core.Models.DesktopManagement
{
    #region 操作记录信息查询返回结果集
    public class UDriverRecordgroudData
    {
        object _lock = new object();
        int _miniid = 0;
        // Rows and smallest id of the last database page, before filtering.
        [ThreadStatic] private static int pageRows;
        [ThreadStatic] private static int pageMinId;
        private int isGetData { get; set; }
        private bool isDownload { get; set; }
        private Thread _thread = null;
        private OperBackgroundPara para = new OperBackgroundPara();
        List<UDriverDao> Datas = new List<UDriverDao>();

        public List<UDriverDao> GetDatas()
        {
            lock (_lock) { return this.Datas; }
        }

        public int GetHasData()
        {
            return isGetData;
        }

        public void InitPara(OperBackgroundPara value)
        {
            isDownload = false;
            lock (_lock)
            {
                this.Datas = new List<UDriverDao>();
            }
            isGetData = 0;
            _miniid = 0;
            para.Date = value.Date;
            para.Uids = value.Uids;
            para.Timestart = value.Timestart;
            para.Timeend = value.Timeend;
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
                int date = para.Date;
                List<UDriverDao> Daos = MonResult(para.Uids, para.Date, para.Timestart, para.Timeend, _miniid);
                if (date == para.Date)
                {
                    
                    if (Daos.Count > 0)
                    {
                        isGetData = 1;
                        lock (_lock) { Datas.AddRange(Daos); }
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
            }
            _thread = null;
        }
        #region  静态方法

        /// <summary>
        /// UDiskLog
        /// </summary>
        /// <returns></returns>
        private static List<UDriverDao> MonResult(List<string> uids, int date, string start, string end, int miniid)
        {
            
            List<UDriverDao> list = new List<UDriverDao>();
            pageRows = 0;
            MySqlCommand cmd = new MySqlCommand();

            StringBuilder sb = new StringBuilder();

  
            sb.Append(" SELECT id,T01.uid,letter,type, friendly_name, date, size, CASE WHEN account_name IS NULL THEN '-' ELSE account_name END AS account_name FROM ");
            sb.Append(" (SELECT id, uid, sid, letter,type, friendly_name, date, size FROM tbl_usblog WHERE ");

            if (uids != null && uids.Count > 0)
            {
                sb.Append(" uid IN ( ");
                for (int i = 0; i < uids.Count; i++)
                {
                    sb.Append(i == uids.Count - 1 ? string.Format("@UserID{0} )", i) : string.Format("@UserID{0},", i));
                    cmd.Parameters.AddWithValue("@UserID" + i, uids[i]);
                }
                sb.Append(" AND ");
            }
            switch (date)
            {
                case 0://今天
                    sb.Append(" LEFT(DATE_FORMAT(date,'%Y%m%d'), 8) >= @date");
                    cmd.Parameters.AddWithValue("@date", DateTime.Today.ToString("yyyyMMdd"));
                    break;
                case 1://2天
                    sb.Append(" DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(date)");
                    break;
                case 2://7天
                    sb.Append(" DATE_SUB(CURDATE(), INTERVAL 6 DAY) <= date(date)");
                    break;
                case 3://1月
                    sb.Append(" DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(date)");
                    break;
                case 4://时间范围
                    sb.Append(" date >= @start AND date <= @end");
                    cmd.Parameters.AddWithValue("@start", start);
                    cmd.Parameters.AddWithValue("@end", end);
                    break;
            }
            if (miniid > 0)
            {
                sb.Append(" AND id < @id ");
                cmd.Parameters.AddWithValue("@id", miniid);
            }
            sb.Append(" ORDER BY id DESC LIMIT 3000)T01 ");
            sb.Append(" LEFT JOIN tbl_om_accounts T02 ON (T01.uid = T02.uid OR T02.uid='') AND T01.sid = T02.sid;  ");
      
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
                            if (t!=null)
                            {
                                if (!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0 && !AppProfile.Token.Orgs.Contains(t.deptID)) continue;
                                UDriverDao dao = new UDriverDao(reader) { user_name = t.userName, dept_name = t.deptName, ip = t.ip };

                                list.Add(dao);
                            }
                        }
                        catch { continue; }
                    }
                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, "UDriver_RECORD_GET_ERROR!!" + ex.Message);
            }
            finally
            {
                cmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            return list;
        }
        #endregion
    }


    #endregion

    #region 策略实体对象

    /// <summary>
    /// 策略实体对象
    /// </summary>
    public class UDriverDao
    {
        public UDriverDao()
        {
        }

        /// <summary>
        /// 从Reader中读取数据并赋值
        /// </summary>
        /// <param name="reader"></param>
        public UDriverDao(MySqlDataReader reader)
        {
            id = int.Parse(reader["id"].ToString());
            letter = DBHelper.GetString(reader["letter"] );
            type = DBHelper.GetString(reader["type"] );

            friendly_name = DBHelper.GetString(reader["friendly_name"] );
            date = Convert.ToDateTime( DBHelper.GetString( reader["date"] ));
            size = DBHelper.GetInt(reader["size"]);
           
            account_name = CommonUtil.GetNullDbValue(reader["account_name"]);

            switch (type)
            {
                case "0":
                case "10":
                    this.typedes = "插入";
                    break;
                case "1":
                case "11":
                    this.typedes = "拔出";
                    break;
                case "2":
                    this.typedes = "新建" + src;
                    break;
                case "3":
                    this.typedes = "打开" + src;
                    break;
                case "4":
                    this.typedes = "将" + src + "移动到" + dst;
                    break;
                case "5":
                    this.typedes = "将" + src + "复制到" + dst;
                    break;
                case "6":
                    this.typedes = "删除" + src;
                    break;
                case "7":
                    this.typedes = "将" + src + "重命名" + dst;
                    break;
            }
           
          
        }
        public int id { get; set; }

        public string user_name { get; set; }

        public string dept_name { get; set; }

        public string ip { get; set; }

        public string uid { get; set; }

        public string account_name { get; set; }

        public string letter { get; set; }

        public string type { get; set; }
        public string typedes { get; set; }
        public string friendly_name { get; set; }
        public DateTime date { get; set; }
        public string dst { get; set; }
        public string src { get; set; }

        public int size { get; set; }

    }
    #endregion
}
