namespace NSEC.Util
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;

    public enum ResultType
    {
        String,
        Byte,
    }

    public class RequestItem
    {
        public string URL;
        public string Method = "GET";
        public string Postdata;
        public string ContentType;
        public Encoding Encoding = Encoding.UTF8;
        public int Timeout = 100000;
        public ResultType ResultType = ResultType.String;
        public WebHeaderCollection Header = new WebHeaderCollection();
    }

    public class ResponseItem
    {
        public HttpStatusCode StatusCode;
        public string Html;
        public byte[] ResultByte;
    }

    /// <summary>
    /// Plain HTTP requests over HttpWebRequest.
    /// </summary>
    public class HttpHelper
    {
        public ResponseItem Request(RequestItem item)
        {
            ResponseItem result = new ResponseItem();
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(item.URL);
            request.Method = item.Method.ToUpperInvariant();
            request.Timeout = item.Timeout;
            request.Headers.Add(item.Header);
            if (item.ContentType != null)
            {
                request.ContentType = item.ContentType;
            }
            HttpWebResponse response;
            try
            {
                if (item.Postdata != null)
                {
                    byte[] body = item.Encoding.GetBytes(item.Postdata);
                    request.ContentLength = body.Length;
                    using (Stream s = request.GetRequestStream())
                    {
                        s.Write(body, 0, body.Length);
                    }
                }
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                response = ex.Response as HttpWebResponse;
                if (response == null)
                {
                    result.Html = ex.Message;
                    return result;
                }
            }
            using (response)
            {
                result.StatusCode = response.StatusCode;
                MemoryStream ms = new MemoryStream();
                response.GetResponseStream().CopyTo(ms);
                result.ResultByte = ms.ToArray();
                if (item.ResultType == ResultType.String)
                {
                    result.Html = item.Encoding.GetString(result.ResultByte);
                }
            }
            return result;
        }

        public static bool DownloadFile(string url, string path)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(url, path);
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "HttpHelper!DownloadFile " + url);
                return false;
            }
        }
    }
}
