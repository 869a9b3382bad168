/*
 * Sends HttpHelper requests. HttpDownLoadFile fetches a backup file by id from the configured
 * server and writes it to disk, and HttpResponseData.GetHttpResponse sends a general request built
 * from optional settings. Both catch exceptions, log them, and return false or null instead of
 * throwing.
 */
using System;
using System.Xml;
using NSEC.Core;
using System.Net;
using NSEC.Util;
using System.Text;
using System.IO;

namespace NSEC.Core2.Views.HTTP
{
    /// <summary>
    /// 通过HTTP,下载文件
    /// </summary>
    public  class HttpDownLoad
    {
        /// <summary>
        /// HTTP服务 文件下载
        /// </summary>
        /// <param name="file"></param>
        /// <param name="dst"></param>
        /// <param name="id">下载文件id</param>
        /// <returns></returns>
        public static bool HttpDownLoadFile(string file,string dst, int id)
        {
            bool isSuccess = false;

            try
            {
                // Host and port come from AppProfile.ServIP and SVPort; with id 42 the query ends
                // in "backupfile?id=42".
                string url = string.Format("http://{0}:{1}/download/backupfile?id={2}", AppProfile.ServIP, AppProfile.SVPort, id);

                RequestItem request = new RequestItem { URL = url, ResultType = ResultType.Byte };
                request.Header.Add("NSEC-UID", AppProfile.Token.ID);
                var response = new HttpHelper().Request(request);
                // The body is written before the status is checked, so dst is created or
                // overwritten even when the request fails; a null body writes an empty file.
                File.WriteAllBytes(dst, response.ResultByte ?? new byte[0]);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    isSuccess = true;
                }
                else
                {
                    // After a non-OK status only an empty file is removed; a non-empty error body
                    // stays at dst while the method returns false.
                    if (File.Exists(dst) && new FileInfo(dst).Length <= 0)
                    {
                        File.Delete(dst);
                    }
                }


            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.Error, "HTTP_DOWNLOAD_ERROR" + ex.Message);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// 获取下载url
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private static string GetUrl(string url)
        {
            string urlstr = "";
            if (!string.IsNullOrEmpty(url))
            {
                XmlDocument xmlDoc = new XmlDocument();
                XmlElement root = xmlDoc.CreateElement("download");
                xmlDoc.AppendChild(root);

                root.SetAttribute("file", url);
                // The url goes into the file attribute of a <download> element, and the XML is
                // returned as Base64 of its UTF-8 bytes; empty input gives an empty string.
                urlstr = Convert.ToBase64String(Encoding.UTF8.GetBytes(xmlDoc.InnerXml));
            }
            return urlstr;
        }
    }

    /// <summary>
    /// 返回请求数据结果集
    /// </summary>
    public class HttpResponseData
    {
        public static ResponseItem GetHttpResponse(string url, string postData = "", string method = "", string contentType = "", int timeOut = 0)
        {
            RequestItem requestItem = new RequestItem
            {
                URL = url
            };
            // Method, content type, body and timeout are set only when given, so empty strings or
            // a zero timeout leave RequestItem's own defaults.
            if (!string.IsNullOrEmpty(method))
            {
                requestItem.Method = method;
            }
            if (!string.IsNullOrEmpty(contentType))
            {
                requestItem.ContentType = contentType;
            }
            if (!string.IsNullOrEmpty(postData))
            {
                requestItem.Postdata = postData;
            }
            if (timeOut != 0)
            {
                requestItem.Timeout = timeOut;
            }
            ResponseItem response = null;
            try
            {
                HttpHelper hplper = new HttpHelper();
                response = hplper.Request(requestItem);
                // Reading StatusCode makes a null response throw inside the try, so that case is
                // logged and returns null like any other failure.
                var status = response.StatusCode;
            }
            catch (Exception ex)
            {
                response = null;
                Logger.Log(LOG_LEVEL.Error, "HTTPREQUEST_ERROR", ex.Message);
            }
            return response;
        }
    }
}
