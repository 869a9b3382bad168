using HyperWebServer.Cache.Policy;
using HyperWebServer.Model.Alert;
using HyperWebServer.Model.Monitor.Record;
using NSEC.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace HyperWebServer.Dal.Alert
{
    /// <summary>
    /// Builds the alerts a batch of records raises and stores them through AlertEventDal.PushAlert.
    /// </summary>
    class AlertDetailDal
    {
        /// <summary>One IM-keyword alert per message in which the terminal matched a keyword.</summary>
        public static bool PushImAlert(List<IMRecordModel> records)
        {
            List<AlertRecordModel> alerts = new List<AlertRecordModel>();
            foreach (IMRecordModel item in records)
            {
                if (!string.IsNullOrEmpty(item.Keyword))
                {
                    alerts.Add(NewAlert(item.Uid, AlarmType.IMKeyword, AlarmLevel.Warning,
                        string.Format("此用户在即时通讯中触发了关键字 {0} ，请通过即时通讯记录查看是否违规。", item.Keyword)));
                }
            }
            return alerts.Count > 0 && AlertEventDal.PushAlert(alerts);
        }

        /// <summary>
        /// One alert per asset change whose kind is switched on in the console settings
        /// (console-softca_popup for software 17 to 21, console-hardca_popup for hardware 2 to 16).
        /// </summary>
        public static bool PushAssetsChangedAlert(List<AssetsChangedModel> records)
        {
            int iSoftPop = 0;
            Common.Service.Config.GetInstance().GetConfigData("console-softca_popup", ref iSoftPop);
            int iHardPop = 0;
            Common.Service.Config.GetInstance().GetConfigData("console-hardca_popup", ref iHardPop);

            List<AlertRecordModel> alerts = new List<AlertRecordModel>();
            foreach (AssetsChangedModel item in records)
            {
                string strAsset = string.IsNullOrEmpty(item.Pre) ? item.Current : item.Pre;
                if (1 == iSoftPop && item.Type >= 17 && item.Type <= 21)
                {
                    alerts.Add(NewAlert(item.Uid, AlarmType.SoftChanged, AlarmLevel.Critical,
                        string.Format("此用户操作了软件 {0} ，请通过软件变更报警记录查看是否违规。", strAsset)));
                }
                else if (1 == iHardPop && item.Type >= 2 && item.Type <= 16)
                {
                    alerts.Add(NewAlert(item.Uid, AlarmType.HardWareChanged, AlarmLevel.Critical,
                        string.Format("此用户操作了硬件 {0} ，请通过硬件变更报警记录查看是否违规。", strAsset)));
                }
            }
            return alerts.Count > 0 && AlertEventDal.PushAlert(alerts);
        }

        /// <summary>
        /// One alert for the batch when the terminal's leak-track policy has alert="1".
        /// </summary>
        public static bool PushLeaktrackAlert(List<LeakRecordModel> records)
        {
            if (records.Count == 0 || !IsLeaktrackAlertOn(records[0].Uid))
            {
                return false;
            }
            return AlertEventDal.PushAlert(new List<AlertRecordModel> {
                NewAlert(records[0].Uid, AlarmType.LeakTrack, AlarmLevel.Critical,
                    string.Format("此用户操作了 {0} 等 {1} 个文件可能存在泄密风险，请通过泄密追踪记录查看是否违规。",
                        Path.GetFileName(records[0].File ?? ""), records.Count)) });
        }

        private static bool IsLeaktrackAlertOn(string uid)
        {
            var policy = PolicyPool.GetInstance().GetUserPolicies(uid).Find(p => p.policy_id == PolicyID.POLICY_LEAKTRACK && p.state != 0);
            if (policy == null || string.IsNullOrEmpty(policy.additional))
            {
                return false;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(policy.additional)));
                XmlElement root = (XmlElement)doc.SelectSingleNode("leaktrack");
                return root != null && root.GetAttribute("alert") == "1";
            }
            catch
            {
                return false;
            }
        }

        private static AlertRecordModel NewAlert(string uid, AlarmType type, AlarmLevel level, string message)
        {
            return new AlertRecordModel
            {
                message_id = Guid.NewGuid().ToString(),
                uid = uid,
                time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                type = type,
                level = level,
                state = AlarmState.Unread,
                message = message
            };
        }
    }
}
