using AxWebServer;
using Common;
using HyperWebServer.Cache.Policy;
using HyperWebServer.Route.Assets;
using HyperWebServer.Route.Backup;
using HyperWebServer.Route.Config;
using HyperWebServer.Route.Des;
using HyperWebServer.Route.Dlp;
using HyperWebServer.Route.DownLoad;
using HyperWebServer.Route.Global;
using HyperWebServer.Route.Internal;
using HyperWebServer.Route.Others;
using HyperWebServer.Route.Policy;
using HyperWebServer.Route.Record;
using HyperWebServer.Services;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace HyperWebServer
{
    /// <summary>
    /// The web server for terminals and the console: one AxWebServer Server per address on
    /// ServerProfile.WebServerPort, all with the same routes. Clients send their uid in the NSEC-UID
    /// header.
    /// </summary>
    public class HyperWebServer
    {
        /// <summary>
        /// The route table. Every path is served for GET and POST; a handler that needs one method
        /// answers 405 to the other.
        /// </summary>
        private static readonly Dictionary<string, Func<HttpContext, Task>> Routes = new Dictionary<string, Func<HttpContext, Task>>
        {
            { "/policy/refresh", PolicyRefreshController.Route_GetPolicyRefreshData },
            { "/policy/info", PolicyInfoController.Route_GetPolicyInfoData },
            { "/config/info", ConfigInfoController.Route_GetConfigData },
            { "/des/softs", DesSoftsController.Route_GetDesSofts },
            { "/dlp/outdoc_approval", OutFileApprovalController.Route_OutdocApprovalData },
            { "/dlp/outdoc_approval_result", OutFileApprovalController.Route_GetOutdocApprovalResultData },
            { "/download/backupfile", DocumentController.Route_DownloadBackupFileData },
            { "/download/screenvideo", ScreenvideoController.Route_ScreenvideosDownloadData },
            { "/backup/document_wait", DocumentController.Route_DocumentBackupWaitData },
            { "/backup/document", DocumentController.Route_DocumentBackupData },
            { "/global/stat", StatController.Route_GetGlobalData },
            { "/others/appicon", AppIconController.Route_SaveAppIconData },
            { "/assets/crack_software", CrackSoftwareController.Route_SaveCreateSoftwareData },
            { "/internal/log", InternalLogController.Route_SaveInternalLogData },
            { "/record/upload", RecordController.Route_UploadRecordData },
        };

        /// <summary>/download/file/&lt;path under TSData&gt;.</summary>
        private static readonly Regex FileRoute = new Regex("^/download/file/", RegexOptions.IgnoreCase);

        private readonly List<Server> _servers = new List<Server>();

        /// <summary>
        /// Loads the policy pool, starts the record workers, then listens on every address. An
        /// address that cannot be bound is logged and skipped.
        /// </summary>
        public void Start(List<string> ips)
        {
            PolicyPool.GetInstance().Refresh(true);
            RecordWorker.Start();

            foreach (string ip in ips)
            {
                try
                {
                    Server server = new Server(ip, ServerProfile.WebServerPort, false, DefaultRoute);
                    foreach (HttpMethod method in new[] { HttpMethod.GET, HttpMethod.POST })
                    {
                        foreach (var route in Routes)
                        {
                            server.StaticRoutes.Add(method, route.Key, route.Value);
                        }
                    }
                    server.DynamicRoutes.Add(HttpMethod.GET, FileRoute, FileController.Route_FileDownloadData);
                    _servers.Add(server);
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, ex, "HyperWebServer!Start " + ip);
                }
            }
        }

        /// <summary>Unknown paths get 400.</summary>
        private static async Task DefaultRoute(HttpContext ctx)
        {
            ctx.Response.StatusCode = 400;
            ctx.Response.ContentType = "text/plain";
            await ctx.Response.Send(Encoding.UTF8.GetBytes("Bad request"));
        }
    }
}
