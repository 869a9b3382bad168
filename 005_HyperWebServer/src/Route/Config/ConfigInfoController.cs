using AxWebServer;
using HyperWebServer.IPC;
using Common.Service;
using System.Text;
using System.Threading.Tasks;

namespace HyperWebServer.Route.Config
{
    class ConfigInfoController
    {
        public static async Task Route_GetConfigData(HttpContext ctx)
        {
            string uid = ctx.Request.Headers["NSEC-UID"];
            
            IPCApi.PolicyMaskInform(uid, 9);
            var xmlConfigDoc = Common.Service.Config.GetInstance().GetConfigXmlData();
            if (xmlConfigDoc != null)
            {
                ctx.Response.StatusCode = 200;
                ctx.Response.ContentType = "text/xml";
                await ctx.Response.Send(Encoding.UTF8.GetBytes(xmlConfigDoc.InnerXml));
            }
            else
            {
                ctx.Response.StatusCode = 500;
                await ctx.Response.Send();
            }
        }
    }
}
