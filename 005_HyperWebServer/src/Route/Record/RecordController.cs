using AxWebServer;
using HyperWebServer.Dal.Monitor;
using HyperWebServer.Services;
using HyperWebServer.Util;
using Newtonsoft.Json.Linq;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

namespace HyperWebServer.Route.Record
{
    class RecordController
    {
        /// <summary>
        /// A terminal's activity records: body = JSON array of {type, cid, time, data, file}, where
        /// type is a RecordType value and data the record (Base64 of its UTF-8 JSON). They are cached
        /// in RecordCached for the record workers. 200 when all were cached.
        /// </summary>
        public static async Task Route_UploadRecordData(HttpContext ctx)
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
                string uid = ctx.Request.Headers["NSEC-UID"];
                List<RawRecord> records = new List<RawRecord>();
                foreach (JObject o in JArray.Parse(Encoding.UTF8.GetString(Helper.StreamToBytes(ctx.Request.Data))))
                {
                    records.Add(new RawRecord
                    {
                        Type = (int)o["type"],
                        Cid = (string)o["cid"] ?? "",
                        Uid = uid,
                        EncodeData = (string)o["data"],
                        Time = (string)o["time"],
                        File = (string)o["file"] ?? ""
                    });
                }
                bRet = RecordCached.GetInstance().InsertRecords(records) == records.Count;
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "RecordController");
            }

            ctx.Response.StatusCode = bRet ? 200 : 500;
            await ctx.Response.Send();
        }
    }
}
