using AxWebServer;
using HyperWebServer.Dal.Dlp.OutFile;
using HyperWebServer.IPC;
using HyperWebServer.Model.Dlp.OutFile;
using System;
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using HyperWebServer.Util;

namespace HyperWebServer.Route.Dlp
{
    class OutFileApprovalController
    {
        public static async Task Route_OutdocApprovalData(HttpContext ctx)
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
                byte[] buffer = Helper.StreamToBytes(ctx.Request.Data);
                string strXml = Encoding.UTF8.GetString(buffer);

                strXml = Encoding.UTF8.GetString(Convert.FromBase64String(strXml));
                string clientUid = ctx.Request.Headers["NSEC-UID"];
                OmApprovalModel vApprovalModel = OmApprovalDal.JsonConvertModel(strXml, clientUid);
                Debugger.Log(0, null, "JsonConvertModel:");
                bRet = OmApprovalDal.InsertOmApprovalData(vApprovalModel);
            }
            catch (Exception)
            {
            }

            ctx.Response.StatusCode = bRet ? (int)HttpStatusCode.OK : (int)HttpStatusCode.InternalServerError;
            await ctx.Response.Send();
        }

        public static async Task Route_GetOutdocApprovalResultData(HttpContext ctx)
        {
            if (ctx.Request.Method != HttpMethod.GET)
            {
                ctx.Response.StatusCode = 405;
                await ctx.Response.Send();
                return;
            }
            bool bRet = false;
            string clientUid = ctx.Request.Headers["NSEC-UID"];
            var Modellist = OmApprovalDal.GetOmApprovalDataByUid(clientUid);

            XmlDocument xdoc = new XmlDocument();
            try
            {
                XmlNode xDecl = xdoc.CreateXmlDeclaration("1.0", "UTF-8", null);

                XmlElement element = xdoc.CreateElement("Approval");
                xdoc.AppendChild(element);
                foreach (var item in Modellist)
                {
                    XmlElement elementSon = xdoc.CreateElement("item");
                    elementSon.SetAttribute("ApplicationReason", item.ApplicationReason);
                    elementSon.SetAttribute("FileCount", item.FileCount.ToString());
                    elementSon.SetAttribute("ApplicationTime", item.ApplicationTime);
                    elementSon.SetAttribute("State", item.State.ToString());
                    elementSon.SetAttribute("Result", item.Result);
                    string Additional = Convert.ToBase64String(Encoding.UTF8.GetBytes(item.Additional));
                    elementSon.SetAttribute("Additional", Additional);
                    element.AppendChild(elementSon);
                }
                xdoc.InsertBefore(xDecl, xdoc.DocumentElement);
                IPCApi.PolicyMaskInform(clientUid, 12);

                ctx.Response.StatusCode = 200;
                ctx.Response.ContentType = "text/xml";
                await ctx.Response.Send(Encoding.UTF8.GetBytes(xdoc.InnerXml));
                bRet = true;
            }
            catch
            {
                ctx.Response.StatusCode = 500;
            }
            if (!bRet)
            {
                await ctx.Response.Send();
            }
        }
    }
}
