using System;
using System.Linq;
using System.Text;

using System.Threading.Tasks;
using AxWebServer;

namespace HyperServer.WebIPCServer {
    class WebIPCServer {
        private Server _server;
        bool IsStarted = false;

        public void Start(){
            if( IsStarted == true ){
                return;
            }

            // Shutdown disposes and nulls the server, so the next Start builds a fresh instance.
            if( _server == null ){
                _server = new Server("127.0.0.1", 
                    Common.ServerProfile.IPCWebServerPort, 
                    false, 
                    new Func<HttpContext, Task>(DefaultRoute));
            }

            // Because Start returns early while started, routes are added once per server
            // instance, never twice on the same one.
            this.AddRoutes();
            IsStarted = true;
        }

        public void Shutdown() {
            if( IsStarted == true ){
                _server.Dispose();
                _server = null;
                IsStarted = false;
            }
        }

        private void AddRoutes() {
            _server.StaticRoutes.Add(HttpMethod.POST, "/session/ack_notify_mask", Route.Session.Handler.Route_AckNotifyMask);

            _server.StaticRoutes.Add(HttpMethod.GET, "/status/simple_license_info", Route.Status.LicenseController.SimpleLicenseInfo);
        }

        private static async Task DefaultRoute(HttpContext ctx) {
            ctx.Response.StatusCode = 400;
            ctx.Response.ContentType = "text/plain";
            await ctx.Response.Send(Encoding.UTF8.GetBytes("Hello from the default route!"));
        }
    }
}
