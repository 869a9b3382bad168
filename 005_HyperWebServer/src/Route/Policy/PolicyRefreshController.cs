/*
 * Forces the shared PolicyPool to refresh, logs this at verbose level, and replies with an empty
 * 200 response whatever the request holds.
 */
using AxWebServer;
using HyperWebServer.Cache.Policy;
using NSEC.Util;
using System.Threading.Tasks;

namespace HyperWebServer.Route.Policy {
    class PolicyRefreshController {
        public static async Task Route_GetPolicyRefreshData(HttpContext ctx) {
            // 刷新策略库
            PolicyPool.GetInstance().Refresh(true);

            Logger.Log(LOG_LEVEL.VERBOSE_L1, "IPC!Policy pool refreshed.");

            ctx.Response.StatusCode = 200;
            await ctx.Response.Send();
        }
    }
}
