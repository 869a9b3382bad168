using AxWebServer;
using HyperWebServer.Dal.Assets;
using HyperWebServer.Model.Assets;
using HyperWebServer.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml;

namespace HyperWebServer.Route.Assets
{
    class CrackSoftwareController
    {
        public static async Task Route_SaveCreateSoftwareData(HttpContext ctx)
        {
            HttpStatusCode statusCode;
            var vAssetestDt = new XmlDocument();
            vAssetestDt.XmlResolver = null;
            string uid = ctx.Request.Headers["NSEC-UID"];

            try
            {
                byte[] buffer = Helper.StreamToBytes(ctx.Request.Data);
                string strXml = Encoding.UTF8.GetString(buffer).TrimStart('\uFEFF');

                vAssetestDt.LoadXml(strXml);
                XmlElement vElement = (XmlElement)vAssetestDt.SelectSingleNode("CrackSoftware");

                var vSoftwares = new List<CrackSoftwareModel>();
                if (vElement != null && vElement.HasChildNodes)
                {
                    foreach (XmlElement chEle in vElement.SelectNodes("item"))
                    {
                        if (chEle != null && chEle.HasAttributes)
                        {
                            vSoftwares.Add(new CrackSoftwareModel
                            {
                                Uid = uid,
                                Sha256 = chEle.GetAttribute("Sha256"),
                                Name = chEle.GetAttribute("Name"),
                                Publisher = chEle.GetAttribute("Publisher"),
                                Version = chEle.GetAttribute("Version"),
                                Path = chEle.GetAttribute("Path"),
                                InstalledTime = chEle.GetAttribute("InstalledTime"),
                                State = 1,
                                Catalog = chEle.GetAttribute("Catalog")
                            });
                        }
                    }
                }

                // 当前数据库数据

                var vDataBs = CrackSoftwareDal.GetCrackSoftwareData(uid);

                // 数据 差集

                var vDiffs = vDataBs.Select(s => s.Sha256).Except(vSoftwares.Select(s => s.Sha256)).ToList();
                if (vDiffs.Count > 0)
                {
                    CrackSoftwareDal.UpdateCrackSoftwareDatas(vDiffs, uid);
                }

                CrackSoftwareDal.SaveCrackSoftwareData(vSoftwares);
                statusCode = HttpStatusCode.OK;
            }
            catch
            {
                statusCode = HttpStatusCode.InternalServerError;
            }

            ctx.Response.StatusCode = (int)statusCode;
            await ctx.Response.Send();
        }
    }
}
