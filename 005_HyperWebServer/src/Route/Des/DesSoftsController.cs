using AxWebServer;
using HyperWebServer.Dal.Des;
using HyperWebServer.Model.Des;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Xml;


namespace HyperWebServer.Route.Des
{
    class DesSoftsController
    {
        public static async Task Route_GetDesSofts(HttpContext ctx)
        {
            List<DesSoftsModel> desSoftsModels = new List<DesSoftsModel>();
            desSoftsModels = DesSoftsDal.GetDesSoftsData();

            XmlDocument xDocument = new XmlDocument();

            if (DesSoftsDal.BuildDesSoftsWithXml(desSoftsModels, "DESSofts", ref xDocument))
            {

                ctx.Response.StatusCode = 200;
                ctx.Response.ContentType = "text/xml";
                await ctx.Response.Send(Encoding.UTF8.GetBytes(xDocument.InnerXml));
            }
            else
            {
                ctx.Response.StatusCode = 500;
                await ctx.Response.Send();
            }
        }
    }
}
