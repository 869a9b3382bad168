/*
 * Accepts an uploaded XML icon set and turns each item that has attributes under the IconSet root
 * into an AppIconModel flagged as not uploaded. It hands the batch to AppIconDal, and only the
 * status code reports the outcome.
 */
using AxWebServer;
using HyperWebServer.Dal.Others;
using HyperWebServer.Model.Others;
using HyperWebServer.Util;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Xml;

namespace HyperWebServer.Route.Others {
    class AppIconController {
        public static async Task Route_SaveAppIconData(HttpContext ctx) {
            bool ret = false;

            // 1. 解析客户端上报的数据
            XmlDocument doc = new XmlDocument();
            // With no resolver, the parser does not fetch external DTDs or entities referenced by
            // the uploaded XML.
            doc.XmlResolver = null;
            try {
                byte[] data = Helper.StreamToBytes(ctx.Request.Data);
                // LoadXml rejects a leading byte order mark character, so one decoded from the raw
                // bytes is stripped first.
                string xml = Encoding.UTF8.GetString(data).TrimStart('\uFEFF');

                doc.LoadXml(xml);
                // This is selected from the document node, so only a root named IconSet matches;
                // any other root, or an IconSet with no children, ends in 500.
                XmlElement eleList = (XmlElement)doc.SelectSingleNode("IconSet");
                if (eleList != null && eleList.HasChildNodes) {
                    XmlNodeList nodeList = eleList.SelectNodes("item");

                    List<AppIconModel> icons = new List<AppIconModel>();
                    foreach (XmlElement ele in nodeList) {
                        if (ele != null && ele.HasAttributes) {
                            //<item sha256="xxxxxx" icon16_base64="black" icon32_base64="">
                            icons.Add(new AppIconModel() {
                                Sha256 = ele.GetAttribute("sha256"),
                                Icon16 = ele.GetAttribute("icon16_base64"),
                                Icon32 = ele.GetAttribute("icon32_base64"),
                                Upload = 0 // 服务端数据缓存中，未上传到云端
                            });
                        }
                    }

                    if (icons.Count > 0) {
                        AppIconDal.SaveAppIconData(icons);
                    }

                    ret = true;
                }
            } catch  { }

            ctx.Response.StatusCode = ret ? 200 : 500;
            await ctx.Response.Send();
        }
    }
}
