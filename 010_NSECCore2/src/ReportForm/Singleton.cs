/*
 * Buffers admin operation log entries in a shared static list and forwards them in batches.
 * Callers queue entries through the singleton instance. Creating the instance starts a background
 * thread that checks the list every 30 seconds and flushes it when it holds entries. A flush
 * clones and clears the queued entries under a lock, then maps them to InternalLogData and sends
 * them with InternalLog.SendInternalLog outside the lock.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MySql.Data.MySqlClient;
using System.Data;

//单例类控制警告发送频率和生成警告
namespace NSEC.Core2.ReportForm
{
    public class Singleton
    {
        private static Singleton _instance = null;
        public static Singleton GetInstance()
        {
            if (_instance == null)
            {
                _instance = new Singleton();
            }
            return _instance;
        }

        public static List<AdminOperateLogInfo> AdminInfos = new List<AdminOperateLogInfo>();
        private static object _obj = new object();
        private Singleton()
        {
            // Entries are only flushed once GetInstance has created the instance and started this
            // thread; as a background thread it does not keep the process alive.
            Thread th = new Thread(new ThreadStart(WriteToSql));
            th.IsBackground = true;
            th.Start();
        }
        private void WriteToSql()
        {
            while (true)
            {
                int count = 0;
                lock(_obj)
                {
                    count = AdminInfos.Count;
                }
                if (count > 0)
                {
                    ExcuteTasks();
                }
                Thread.Sleep(30000);
            }
        }
        public static void ExcuteTasks()
        {

            List<AdminOperateLogInfo> tempInfos = new List<AdminOperateLogInfo>();
            lock (_obj)
            {
                tempInfos.AddRange(AdminInfos.Select((info) =>
                {
                    return info.Clone() as AdminOperateLogInfo;
                }));
                // Copying and clearing inside one lock means an entry added meanwhile lands in the
                // next batch rather than being dropped or sent twice.
                AdminInfos.Clear();
            }
            List<InternalLogData> logDatas = new List<InternalLogData>();
            foreach (AdminOperateLogInfo info in tempInfos)
            {
                InternalLogData data = new InternalLogData();
                data.Uid = info.id;
                data.Message = info.message;
                data.type = info.type.ToString();
                data.Time = info.date;
                data.group = info.group.ToString();
                logDatas.Add(data);

            }

            InternalLog.SendInternalLog(logDatas);


        }

        public void adminOperateinfo(AdminOperateLogInfo adminInfo)
        {
            lock (_obj)
            {
                AdminInfos.Add(adminInfo);
            }
        }
        /// <summary>
        /// Unused arguments default to empty strings, so "{0} logged in" with arg1 "root" yields
        /// "root logged in".
        /// </summary>
        public static string NewEvent(string policy1, string arg1 = "", string arg2 = "", string arg3 = "")
        {

            //调用策略1

            return string.Format(policy1, arg1, arg2, arg3);

        }


    }
}
