/*
 * Turns report requests into XML answers. GetBasicReport and GetTimeStatReport read an XML body,
 * hand uid and date lists to ReportformModels (which sums per-day workstat files), and serialize
 * the sums. GetBasicReport also orders software by run time and sites by visit count, both
 * descending. ReportBasicStat goes the other way: it parses a terminal's reported times into a
 * BasicStat and passes it to StatService. Each method catches its own errors; the two report
 * methods then return a response with no stream.
 */
using NSEC.Util;
using ServerCore.PO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using HyperServer.TCPServer.RequestHandler.Reportform.PO;
using HyperServer.PO;
using HyperServer.PO.Record;
using NSEC.Common;

using System.IO;

using HyperServer.Service.Others;

namespace HyperServer.TCPServer.RequestHandler.Reportform
{
    internal static class ReportformHandler
    {
        public static ResponseInfo GetBasicReport(RequestInfo req)
        {
            ResponseInfo response = new ResponseInfo();
            try
            {
                XmlDocument requestDoc = new XmlDocument();
                requestDoc.Load(req.body);
                XmlElement ele = requestDoc.SelectSingleNode("basicreport") as XmlElement;

                BasicReport basicRes = null;

                // Both attributes are ';'-separated lists; GetAttribute returns "" when an
                // attribute is absent, which splits to a single empty entry that the model skips.
                string uids = ele.GetAttribute("uids");
                string dates = ele.GetAttribute("dates");
                Console.WriteLine(dates);

                // "*" expands to every terminal in TerminalPool at the time of the call; any other
                // value is taken as an explicit uid list.
                if (uids.Equals("*"))
                {
                    List<Terminal> terminalList = Service.Organization.TerminalPool.GetInstance().GetTerminals();
                    string[] uidsArray = new string[terminalList.Count];
                    for (int i = 0; i < terminalList.Count; i++)
                    {
                        uidsArray[i] = terminalList[i].uid;
                    }
                    string[] datesArray = dates.Split(';');
                    basicRes = ReportformModels.GetBasicReportInfo(uidsArray, datesArray);

                }
                else
                {
                    string[] uidsArray = uids.Split(';');
                    string[] datesArray = dates.Split(';');
                    basicRes = ReportformModels.GetBasicReportInfo(uidsArray, datesArray);
                }

                XmlDocument responseDoc = new XmlDocument();
                XmlElement objXEle = responseDoc.CreateElement("WorkStat");

                responseDoc.AppendChild(objXEle);
                // basicRes is null when no file matched any uid and date pair; the reply is then
                // an empty WorkStat element, still marked as success.
                if (basicRes != null)
                {
                    XmlElement osXEle = responseDoc.CreateElement("OS");
                    objXEle.AppendChild(osXEle);
                    osXEle.SetAttribute("Run", basicRes.run.ToString());
                    osXEle.SetAttribute("Idle", basicRes.idle.ToString());
                    osXEle.SetAttribute("IM", basicRes.im.ToString());
                    osXEle.SetAttribute("Web", basicRes.web.ToString());

                    XmlElement softXEle = responseDoc.CreateElement("Soft");
                    objXEle.AppendChild(softXEle);
                    List<SoftLog> softLogs = new List<SoftLog>();
                    foreach (System.Collections.DictionaryEntry d in basicRes.soft)
                    {
                        softLogs.Add(d.Value as SoftLog);
                    }
                    // Hashtable order is not defined, so the list is sorted to put the
                    // longest-running software first; ties follow the Hashtable's enumeration
                    // order.
                    softLogs = softLogs.OrderByDescending(a => a.run).ToList();
                    for (int i = 0; i < softLogs.Count; i++)
                    {
                        XmlElement itemXEle = responseDoc.CreateElement("item");
                        softXEle.AppendChild(itemXEle);
                        itemXEle.SetAttribute("image", softLogs[i].image);
                        itemXEle.SetAttribute("des", softLogs[i].des);
                        itemXEle.SetAttribute("run", softLogs[i].run.ToString());
                    }

                    XmlElement webXEle = responseDoc.CreateElement("Web");
                    objXEle.AppendChild(webXEle);
                    List<WebLog> webLogs = new List<WebLog>();
                    foreach (System.Collections.DictionaryEntry d in basicRes.webs)
                    {
                        webLogs.Add(d.Value as WebLog);
                    }
                    // Sites get the same ordering, with the most visits first.
                    webLogs = webLogs.OrderByDescending(a => a.times).ToList();

                    foreach (var webLog in webLogs)
                    {
                        XmlElement itemXEle = responseDoc.CreateElement("item");
                        webXEle.AppendChild(itemXEle);
                        itemXEle.SetAttribute("name", webLog.name);
                        itemXEle.SetAttribute("times", webLog.times.ToString());
                    }
                }

                response.stream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(responseDoc.InnerXml));
                response.error = TSError.TS_ERROR_SUCCESS;
            }
            catch (Exception ex)
            {
                // On any exception, such as a body without a basicreport root, the error is logged
                // and the response is returned with no stream and no success code.
                Logger.Log(LOG_LEVEL.Error, "ReportformHandler!GetBasicReport exception " + ex.Message);
            }
            return response;
        }

        public static ResponseInfo GetTimeStatReport(RequestInfo req)
        {
            ResponseInfo response = new ResponseInfo();
            try
            {
                XmlDocument requestDoc = new XmlDocument();
                requestDoc.Load(req.body);
                XmlElement objXEle = requestDoc.SelectSingleNode("timestat") as XmlElement;
                // Only dates come from the body; the uid set is always every terminal in the pool,
                // and a terminal with no files is still listed with zero times.
                string[] datesArray = objXEle.GetAttribute("dates").Split(';');
                List<TimeStat> res = ReportformModels.GetTimeStatInfo(datesArray);
                // The request document variable is reused to build the reply.
                requestDoc = new XmlDocument();
                objXEle = requestDoc.CreateElement("TimeStat");
                requestDoc.AppendChild(objXEle);
                foreach (TimeStat p in res)
                {
                    XmlElement itemXEle = requestDoc.CreateElement("item");
                    objXEle.AppendChild(itemXEle);
                    itemXEle.SetAttribute("Run", p.run.ToString());
                    itemXEle.SetAttribute("Idle", p.idle.ToString());
                    itemXEle.SetAttribute("IM", p.im.ToString());
                    itemXEle.SetAttribute("Web", p.web.ToString());
                    itemXEle.SetAttribute("UID", p.uid);
                }
                response.stream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(requestDoc.InnerXml));
                response.error = TSError.TS_ERROR_SUCCESS;
            }
            catch { }
            // After a caught exception, the response has no stream and no success code.
            return response;
        }

        public static ResponseInfo ReportBasicStat(RequestInfo req)
        {
            ResponseInfo response = new ResponseInfo();
            try
            {
                BasicStat stat = new BasicStat();
                stat.uid = req.uid;
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.Load(req.body);
                XmlElement ele = doc.SelectSingleNode("BasicStat") as XmlElement;

                // A missing or empty date means the server's current day, in yyyy-MM-dd form.
                stat.date = string.IsNullOrEmpty(ele.GetAttribute("date")) ? DateTime.Today.ToString("yyyy-MM-dd") : ele.GetAttribute("date");
                // type is read through StringHelper.StringToInt with 1 as the second argument.
                stat.type = StringHelper.StringToInt(ele.GetAttribute("type"), 1);

                // Two body formats are accepted: a Time element whose children each carry a type
                // name and a time, or, without that element, flat IM, Web, Idle and Running
                // attributes on BasicStat.
                XmlElement ti = ele.SelectSingleNode("Time") as XmlElement;
                if (ti != null)
                {
                    foreach (var tmp in ti.ChildNodes)
                    {
                        // Children are expected to be elements; any other node makes item null,
                        // the next call throws, and the report ends with TS_ERROR_EXCEPTION. Item
                        // types not listed below are ignored, and a repeated type keeps its last
                        // value.
                        XmlElement item = tmp as XmlNode as XmlElement;
                        // int.Parse throws on a missing or non-numeric time, which fails the whole
                        // report.
                        if (item.GetAttribute("type").Equals("WebTime"))
                            stat.web = int.Parse(item.GetAttribute("time"));
                        else if (item.GetAttribute("type").Equals("IMTime"))
                            stat.im = int.Parse(item.GetAttribute("time"));
                        else if (item.GetAttribute("type").Equals("ActiveSessionIdleTime"))
                            stat.activeSessionIdle = int.Parse(item.GetAttribute("time"));
                        else if (item.GetAttribute("type").Equals("RunningTime"))
                            stat.running = int.Parse(item.GetAttribute("time"));
                        else if (item.GetAttribute("type").Equals("TerminalIdle"))
                            stat.terminalIdle = int.Parse(item.GetAttribute("time"));
                        else if (item.GetAttribute("type").Equals("ActiveTime"))
                            stat.useactive = int.Parse(item.GetAttribute("time"));
                    }
                }
                else
                {
                    stat.uid = req.uid;
                    // This format carries no terminal-idle or active time, so those fields stay as
                    // they were when BasicStat was created.
                    stat.im = StringHelper.StringToInt(ele.GetAttribute("IM"), 0);
                    stat.web = StringHelper.StringToInt(ele.GetAttribute("Web"), 0);
                    // The flat Idle attribute fills activeSessionIdle, not terminalIdle.
                    stat.activeSessionIdle = StringHelper.StringToInt(ele.GetAttribute("Idle"), 0);
                    stat.running = StringHelper.StringToInt(ele.GetAttribute("Running"), 0);
                }

                // The stat is keyed by the uid of the request, never by one taken from the body.
                StatService.GetInstance().UpdateStatInfo(stat.uid, stat);

                // Success and failure are reported through error only; no stream is written.
                response.error = TSError.TS_ERROR_SUCCESS;
            }
            catch
            {
                response.error = TSError.TS_ERROR_EXCEPTION;
            }
            return response;
        }
    }
}
