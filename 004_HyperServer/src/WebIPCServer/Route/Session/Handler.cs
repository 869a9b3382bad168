/*
 * Handles a POST that acknowledges a notification mask for a client session. The session uid and
 * the integer mask both come from the query string; other methods get 405.
 */
using System;
using System.Threading.Tasks;

using Newtonsoft.Json.Linq;

using AxWebServer;
using HyperServer.Service.Others;

namespace HyperServer.WebIPCServer.Route.Session {
    class Handler {
        public static async Task Route_AckNotifyMask(HttpContext ctx) {
            if (ctx.Request.Method != HttpMethod.POST) {
                ctx.Response.StatusCode = 405;
                await ctx.Response.Send("MethodNotAllowed");
                return;
            }

            try {
                string uid = ctx.Request.QuerystringEntries["uid"];
                int mask = int.Parse( ctx.Request.QuerystringEntries["mask"] );
                ClientSessionPool.GetInstance().ACKNotifyMask( uid, mask );
            }
            catch {

            }

            ctx.Response.StatusCode = 200;
            await ctx.Response.Send();
        }
    }
}
