using AxWebServer;
using HyperWebServer.Dal.Alert;
using HyperWebServer.Dal.Global.stat;
using HyperWebServer.Model.Global.stat;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NSEC.Common.Models.Common.Global;
using Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using HyperWebServer.Util;

namespace HyperWebServer.Route.Global
{
    class StatController
    {
        public static async Task Route_GetGlobalData(HttpContext ctx)
        {

            List<EventCounterModel> todayData = new List<EventCounterModel>();
            List<EventCounterModel> yesterDayData = new List<EventCounterModel>();
            RankCounterItem vRankCounter = new RankCounterItem();
            AlertItem vAlertItem = new AlertItem();

            try
            {
                List<EventLeaktrackModel> todayLeaktrackDatas = EventLeaktrackDal.GetTodayData();

                Hashtable lastCounterDatas = EventCounterDal.GetLastDaysEventData(1);

                string strNowDate = DateTime.Now.ToString("yyyyMMdd"); //今天的统计数据 
                if (lastCounterDatas.Contains(strNowDate))
                {
                    todayData = lastCounterDatas[strNowDate] as List<EventCounterModel>;
                    if (todayData == null)
                    {
                        todayData = new List<EventCounterModel>();
                    }
                }
                todayData.AddRange(EventLeaktrackConvertEventCounterData(todayLeaktrackDatas));
                string strLastDate = DateTime.Now.AddDays(-1).ToString("yyyyMMdd");//昨天的统计数据 
                if (lastCounterDatas.Contains(strLastDate))
                {
                    yesterDayData = lastCounterDatas[strLastDate] as List<EventCounterModel>;
                }

                vRankCounter = EventUserCounterDal.GetUserCounterTodayData();


                vAlertItem = AlertEventDal.GetAlertItemData();

            }
            catch (Exception)
            {

            }
            ModuleEventCountInfo vModuleEventCountInfo = BuildGlobalWithJsonMedel(todayData, yesterDayData, vRankCounter, vAlertItem);
            string strJson = string.Empty;
            byte[] buffer = null;

            try
            {
                if (vModuleEventCountInfo != null)
                {

                    var settings = new JsonSerializerSettings
                    {
                        DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate,
                        NullValueHandling = NullValueHandling.Ignore
                    };
                    strJson = JsonConvert.SerializeObject(vModuleEventCountInfo, settings);
                    buffer = Encoding.UTF8.GetBytes(strJson);
                }
                else
                {
                    strJson = string.Empty;
                }
            }
            catch (Exception)
            {
                strJson = string.Empty;
            }

            if (!string.IsNullOrEmpty(strJson))
            {
                ctx.Response.StatusCode = 200;
                ctx.Response.ContentType = "application/json";
                await ctx.Response.Send(buffer);
            }
            else
            {
                ctx.Response.StatusCode = 500;
                await ctx.Response.Send();
            }
        }

        private static List<EventCounterModel> EventLeaktrackConvertEventCounterData(List<EventLeaktrackModel> eventLeaktrackModels)
        {
            List<EventCounterModel> eventCounterModels = new List<EventCounterModel>();
            foreach (EventLeaktrackModel vEventLeaktrackModel in eventLeaktrackModels)
            {
                eventCounterModels.Add(new EventCounterModel { Date = vEventLeaktrackModel.Date, Key = string.Format("{0}_sen", vEventLeaktrackModel.Key), Value = vEventLeaktrackModel.SensitiveCount });
                eventCounterModels.Add(new EventCounterModel { Date = vEventLeaktrackModel.Date, Key = string.Format("{0}", vEventLeaktrackModel.Key), Value = vEventLeaktrackModel.NonsensitiveCount });
            }
            return eventCounterModels;
        }

        /// <summary>
        /// 创建总览Json对象
        /// </summary>
        /// <param name="currentData"></param>
        /// <param name="lastData"></param>
        /// <param name="rank"></param>
        /// <param name="alertdata"></param>
        /// <returns></returns>
        private static ModuleEventCountInfo BuildGlobalWithJsonMedel(List<EventCounterModel> currentData
            , List<EventCounterModel> lastData, RankCounterItem rank, AlertItem alertdata)
        {
            ModuleEventCountInfo vModuleEventCountInfo = new ModuleEventCountInfo();

            try
            {
                vModuleEventCountInfo.CurrentTime = DateTime.Now.ToString();
                vModuleEventCountInfo.Current = BuildCurrentWithBasicUnitList(currentData);
                vModuleEventCountInfo.Last = BuildLastWithBasicUnit(lastData);
                vModuleEventCountInfo.Rank = rank;
                vModuleEventCountInfo.Alert = alertdata;
            }
            catch (Exception)
            {
                vModuleEventCountInfo = null;
            }
            return vModuleEventCountInfo;
        }
        /// <summary>
        /// 创建昨日日统计结果
        /// </summary>
        /// <param name="lastData"></param>
        /// <returns></returns>
        private static EventCounterItem BuildLastWithBasicUnit(List<EventCounterModel> lastData)
        {
            if (lastData.Count <= 0) return null;
            var eventCounterDate = new Dictionary<string, int>();
            foreach (var item in lastData)
            {
                if (eventCounterDate.ContainsKey(item.Key))
                {
                    eventCounterDate[item.Key] += item.Value;
                }
                else
                {
                    eventCounterDate[item.Key] = item.Value;
                }
            }
            if (eventCounterDate.Count <= 0) return null;

            var eventCounterItem = new NSEC.Common.Models.Common.Global.EventCounterItem();
            eventCounterItem.Time = null;

            foreach (var item in eventCounterDate)
            {
                if (item.Value != 0)
                {
                    SetStatCount(ref eventCounterItem, item.Key, item.Value);
                }
            }
            return eventCounterItem;
        }

        /// <summary>
        /// 生成系统总统计结果
        /// </summary>
        /// <param name="eventCounterData"></param>
        /// <returns></returns>
        private static List<EventCounterItem> BuildCurrentWithBasicUnitList(List<EventCounterModel> eventCounterData)
        {
            var eventCounterDataSet = new List<EventCounterItem>();
            if (eventCounterData.Count > 0)
            {
                foreach (var item in eventCounterData.GroupBy(g => g.Date).Select(x => new { Key = x.Key, items = x.ToList() }).Where(x => x.items.Sum(j => j.Value) > 0))
                {
                    var eventCounterItem = new EventCounterItem();
                    eventCounterItem.Time = item.Key;
                    foreach (var model in item.items)
                    {
                        if (model.Value != 0)
                        {
                            SetStatCount(ref eventCounterItem, model.Key, model.Value);
                        }
                    }
                    eventCounterDataSet.Add(eventCounterItem);
                }
            }

            return eventCounterDataSet.OrderBy(s => s.Time).ToList();
        }

        private static void SetStatCount(ref EventCounterItem eventCounterItem, string key, int value)
        {
            switch ((StatInfoType)Enum.Parse(typeof(StatInfoType), key))
            {
                case StatInfoType.Web:
                    eventCounterItem.Web = value;
                    break;
                case StatInfoType.IM:
                    eventCounterItem.IM = value;
                    break;
                case StatInfoType.Mail:
                    eventCounterItem.Mail = value;
                    break;
                case StatInfoType.File:
                    eventCounterItem.File = value;
                    break;
                case StatInfoType.Print:
                    eventCounterItem.Print = value;
                    break;
                case StatInfoType.Capture:
                    eventCounterItem.Capture = value;
                    break;
                case StatInfoType.LeakTrack:
                    eventCounterItem.LeakTrack = value;
                    break;
                case StatInfoType.PowerEvent:
                    eventCounterItem.PowerEvent = value;
                    break;
                case StatInfoType.Clipboard:
                    eventCounterItem.Clipboard = value;
                    break;
                case StatInfoType.AppLog:
                    eventCounterItem.AppLog = value;
                    break;
                case StatInfoType.ScreenVideo:
                    eventCounterItem.ScreenVideo = value;
                    break;
                case StatInfoType.DiskCrpt:
                    eventCounterItem.DiskCrpt = value;
                    break;
                case StatInfoType.UnAuthedConnection:
                    eventCounterItem.UnAuthedConnection = value;
                    break;
                case StatInfoType.IPSec:
                    eventCounterItem.IPSec = value;
                    break;
                case StatInfoType.MonitorPosts:
                    eventCounterItem.MonitorPosts = value;
                    break;
                case StatInfoType.IVEvent:
                    eventCounterItem.IVEvent = value;
                    break;
                case StatInfoType.AssetsChanged:
                    eventCounterItem.AssetsChanged = value;
                    break;
                case StatInfoType.Keyboard:
                    eventCounterItem.Keyboard = value;
                    break;
                case StatInfoType.Patch:
                    eventCounterItem.Patch = value;
                    break;
                case StatInfoType.Efficiency:
                    eventCounterItem.Efficiency = value;
                    break;
                case StatInfoType.WebOperate:
                    eventCounterItem.WebOperate = value;
                    break;
                case StatInfoType.USB:
                    eventCounterItem.USB = value;
                    break;
                case StatInfoType.USBCrypt:
                    eventCounterItem.USBCrypt = value;
                    break;
                case StatInfoType.USBAuthorized:
                    eventCounterItem.USBAuthorized = value;
                    break;
                case StatInfoType.USBNormal:
                    eventCounterItem.USBNormal = value;
                    break;
                case StatInfoType.USBTrans:
                    eventCounterItem.USBTrans = value;
                    break;
                case StatInfoType.LeakInternet:
                    eventCounterItem.LeakInternet = value;
                    break;
                case StatInfoType.LeakUSB:
                    eventCounterItem.LeakUSB = value;
                    break;
                case StatInfoType.LeakOther:
                    eventCounterItem.LeakOther = value;
                    break;
                case StatInfoType.LeakDocument:
                    eventCounterItem.LeakDocument = value;
                    break;
                case StatInfoType.LeakPicture:
                    eventCounterItem.LeakPicture = value;
                    break;
                case StatInfoType.LeakDraw:
                    eventCounterItem.LeakDraw = value;
                    break;
                case StatInfoType.LeakMedia:
                    eventCounterItem.LeakMedia = value;
                    break;
                case StatInfoType.LeakCode:
                    eventCounterItem.LeakCode = value;
                    break;
                case StatInfoType.LeakFileOther:
                    eventCounterItem.LeakFileOther = value;
                    break;
                case StatInfoType.p_web_sen:
                    eventCounterItem.LeakWebSen = value;
                    break;
                case StatInfoType.p_web:
                    eventCounterItem.LeakWeb = value;
                    break;
                case StatInfoType.p_im_sen:
                    eventCounterItem.LeakIMSen = value;
                    break;
                case StatInfoType.p_im:
                    eventCounterItem.LeakIM = value;
                    break;
                case StatInfoType.p_netdisk_sen:
                    eventCounterItem.LeakNetdiskSen = value;
                    break;
                case StatInfoType.p_netdisk:
                    eventCounterItem.LeakNetdisk = value;
                    break;
                case StatInfoType.p_mail_sen:
                    eventCounterItem.LeakMailSen = value;
                    break;
                case StatInfoType.p_mail:
                    eventCounterItem.LeakMail = value;
                    break;
                case StatInfoType.p_udisk_sen:
                    eventCounterItem.LeakUdiskSen = value;
                    break;
                case StatInfoType.p_udisk:
                    eventCounterItem.LeakUdisk = value;
                    break;
                case StatInfoType.p_other_sen:
                    eventCounterItem.LeakInternetOtherSen = value;
                    break;
                case StatInfoType.p_other:
                    eventCounterItem.LeakInternetOther = value;
                    break;
                case StatInfoType.HardwareChanged:
                    eventCounterItem.HardwareChanged = value;
                    break;
                case StatInfoType.SoftwareChanged:
                    eventCounterItem.SoftwareChanged = value;
                    break;
                case StatInfoType.t_document_sen:
                case StatInfoType.t_document:
                case StatInfoType.t_picture_sen:
                case StatInfoType.t_picture:
                case StatInfoType.t_drawing_sen:
                case StatInfoType.t_drawing:
                case StatInfoType.t_media_sen:
                case StatInfoType.t_media:
                case StatInfoType.t_code_sen:
                case StatInfoType.t_code:
                case StatInfoType.t_other_sen:
                case StatInfoType.t_other:
                    break;
            }
        }
    }
}
