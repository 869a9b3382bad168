using AxWebServer;
using HyperWebServer.Dal.Internal;
using HyperWebServer.Model.Internal;
using HyperWebServer.Util;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Xml;

namespace HyperWebServer.Route.Internal
{
    class InternalLogController
    {
        /// <summary>
        /// The console's audit log: body = Base64 of UTF-8
        /// &lt;internal&gt;&lt;item group type uid message time additional/&gt;&lt;/internal&gt;, saved to tbl_internal_log.
        /// </summary>
        public static async Task Route_SaveInternalLogData(HttpContext ctx)
        {
            if (ctx.Request.Method != HttpMethod.POST)
            {
                ctx.Response.StatusCode = 405;
                await ctx.Response.Send();
                return;
            }
            bool bRet = false;
            try
            {
                string strXml = Encoding.UTF8.GetString(Convert.FromBase64String(Encoding.UTF8.GetString(Helper.StreamToBytes(ctx.Request.Data))));
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(strXml);
                List<InternalLogModel> logs = new List<InternalLogModel>();
                foreach (XmlElement ele in doc.SelectNodes("internal/item"))
                {
                    logs.Add(new InternalLogModel
                    {
                        Group = StringHelper.StringToInt(ele.GetAttribute("group"), 0),
                        Type = StringHelper.StringToInt(ele.GetAttribute("type"), 0),
                        Uid = ele.GetAttribute("uid"),
                        Message = ele.GetAttribute("message"),
                        Time = ele.GetAttribute("time"),
                        Additional = ele.GetAttribute("additional")
                    });
                }
                bRet = logs.Count > 0 && InternalLogDal.SaveInternalLogs(logs);
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "InternalLogController");
            }

            ctx.Response.StatusCode = bRet ? 200 : 500;
            await ctx.Response.Send();
        }
    }
}
