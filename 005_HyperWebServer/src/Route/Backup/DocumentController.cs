using AxWebServer;
using HyperWebServer.Dal.Backup;
using HyperWebServer.IPC;
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Common;
using HyperWebServer.Util;

namespace HyperWebServer.Route.Backup
{
    public class DocumentController
    {

        public static async Task Route_DocumentBackupWaitData(HttpContext ctx)
        {
            HttpStatusCode statusCode = HttpStatusCode.MethodNotAllowed;
            if (ctx.Request.Method == HttpMethod.POST)
            {
                statusCode = DocumentDal.DocumentBackupWaitData(ctx.Request.Headers["NSEC-UID"], ctx.Request.Data) ? HttpStatusCode.OK : HttpStatusCode.InternalServerError;
            }

            ctx.Response.StatusCode = (int)statusCode;
            await ctx.Response.Send();
        }

        public static async Task Route_DocumentBackupData(HttpContext ctx)
        {
            HttpStatusCode statusCode = HttpStatusCode.MethodNotAllowed;
            if (ctx.Request.Method == HttpMethod.POST)
            {
                bool bRet = false;
                if (ctx.Request.Headers.ContainsKey("Meta-Data"))
                {
                    string clientUid = ctx.Request.Headers["NSEC-UID"];
                    string metaData = WebUtility.UrlDecode(ctx.Request.Headers["Meta-Data"]);
                    bRet = DocumentDal.DocumentBackupData(clientUid, metaData,ctx.Request.Data);
                }

                statusCode = bRet ? HttpStatusCode.OK : HttpStatusCode.InternalServerError;
            }

            ctx.Response.StatusCode = (int)statusCode;
            await ctx.Response.Send();
        }

        public static async Task Route_DownloadBackupFileData(HttpContext ctx)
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
                var strFileUrl = BackupDal.GetBackupUrlDataById(ctx.Request.QuerystringEntries["id"]);
                if (!string.IsNullOrEmpty(strFileUrl))
                {
                    string strFilePath;
                    if (strFileUrl.StartsWith("\\static\\backup\\file"))
                    {
                        strFilePath = string.Format("{0}{1}", ServerProfile.TSData, strFileUrl);
                    }
                    else
                    {
                        strFilePath = strFileUrl;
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
