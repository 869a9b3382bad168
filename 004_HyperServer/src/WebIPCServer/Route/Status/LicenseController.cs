/*
 * Serves GET requests with the plain-text result of probing Monitor1, answering 200 when the probe
 * succeeds and 405 for other methods.
 */
using System;
using System.Net;
using System.Threading.Tasks;

using Newtonsoft.Json.Linq;

using AxWebServer;

using HyperServer.Service.Monitor32;

namespace HyperServer.WebIPCServer.Route.Status {
    class LicenseController {
        public static async Task SimpleLicenseInfo(HttpContext ctx) {
            if (ctx.Request.Method != HttpMethod.GET) {
                ctx.Response.StatusCode = 405;
                await ctx.Response.Send("MethodNotAllowed");
                return;
            }
            string ret = string.Empty;
            HttpStatusCode code = HttpStatusCode.InternalServerError;

            try {
                ret = Monitor1.ProbeMonitor1();
                code = HttpStatusCode.OK;
            }
            catch (Exception) {
                code = HttpStatusCode.InternalServerError;
            }

            ctx.Response.StatusCode = (int)code;
            ctx.Response.ContentType = "text/plain";

            await ctx.Response.Send(ret);
        }
    }
}
