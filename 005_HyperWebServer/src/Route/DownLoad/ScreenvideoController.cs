using System;
using AxWebServer;
using Common;
using System.IO;
using System.Threading.Tasks;
using HyperWebServer.Dal.Monitor.ScreenVideos;

namespace HyperWebServer.Route.DownLoad
{
    class ScreenvideoController
    {
        public static async Task Route_ScreenvideosDownloadData(HttpContext ctx)
        {
            if (ctx.Request.Method != HttpMethod.GET)
            {
                ctx.Response.StatusCode = 405;
                await ctx.Response.Send();
                return;
            }

            bool bRet = false;
             ctx.Response.StatusCode = 400;

            if (ctx.Request.QuerystringEntries.ContainsKey("id"))
            {
                var model = RecordVideoDal.GetRecordVideoOneData(ctx.Request.QuerystringEntries["id"]);
                if (model != null)
                {
                    var strFilePath = model.Custompath;
                    if (string.IsNullOrEmpty(strFilePath))
                    {
                        strFilePath = string.Format("{0}\\static\\data\\screenvideo\\{1}\\{2}", ServerProfile.TSData, model.Uid, model.File);
                    }
                    if (!File.Exists(strFilePath))
                    {
                        ctx.Response.StatusCode = 404;
                        await ctx.Response.Send();
                        return;
                    }

                    try
                    {
                        FileStream fs = null;
                        fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
                        long contentLen = new FileInfo(strFilePath).Length;
                        ctx.Response.StatusCode = 200;
                        ctx.Response.ContentType = "application/octet-stream";
                        await ctx.Response.Send(contentLen, fs);
                        bRet = true;

                    }
                    catch
                    {
                        ctx.Response.StatusCode = 500;
                    }
                }
            }

                if (!bRet)
                {
                    await ctx.Response.Send();
                }
        }


    }
}
