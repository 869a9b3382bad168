using AxWebServer;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Xml;
using Common;

namespace HyperWebServer.Route.DownLoad
{
    class FileController
    {
        public static async Task Route_FileDownloadData(HttpContext ctx)
        {
            
            if (ctx.Request.Method != HttpMethod.GET)
            {
                ctx.Response.StatusCode = 405;
                await ctx.Response.Send();
                return;
            }

            bool bRet = false;
            ctx.Response.StatusCode = 400;
            string strFilePath = ServerProfile.TSData;   
            
            for(int i = 2;i<ctx.Request.RawUrlEntries.Count; i ++){

                strFilePath = string.Format("{0}\\{1}",strFilePath,ctx.Request.RawUrlEntries[i]);
            }

            if (!IsInsideFolder(ServerProfile.TSData, strFilePath) || !File.Exists(strFilePath))
            {
                ctx.Response.StatusCode = 404;
                await ctx.Response.Send();
                return;
            }

            FileStream fs = null;
            try
            {
                fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
                long contentLen = new FileInfo(strFilePath).Length;
                ctx.Response.StatusCode = 200;
                ctx.Response.ContentType = "application/octet-stream";
                await ctx.Response.Send(contentLen, fs);
                bRet = true;
               
            }
            catch(Exception)
            {
                ctx.Response.StatusCode = 500;
            }
            finally
            {
                if (fs != null) fs.Dispose();
            }

            if (!bRet)
            {
                await ctx.Response.Send();
            }

        }

        private static bool IsInsideFolder(string strBaseFolder, string strPath)
        {
            try
            {
                string strBase = Path.GetFullPath(string.Format("{0}\\", strBaseFolder));
                string strFull = Path.GetFullPath(strPath);
                return strFull.StartsWith(strBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static string AnalysisXml(string strXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            string strFileName = string.Empty;
            try
            {
                doc.LoadXml(strXml);
                strFileName = ((XmlElement)doc.SelectSingleNode("download")).GetAttribute("file");
            }
            catch (Exception)
            {
            	
            }
            return strFileName;
        }

    }
}
