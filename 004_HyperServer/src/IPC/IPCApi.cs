/*
 * Asks the local web server, on ServerProfile.WebServerPort, to refresh its policy pool by sending
 * GET /policy/refresh with a fixed NSEC-UID header. It returns true only for an HTTP 200 answer,
 * and false for any other status or any exception.
 */
using System.Net;
using Common;
using NSEC.Util;

namespace HyperServer.IPC
{
    class IPCApi
    {
        public static bool RefreshPolicyPool()
        {
            bool ret = false;
            string url = string.Format("http://127.0.0.1:{0}/policy/refresh", ServerProfile.WebServerPort);
            try
            {
                RequestItem item = new RequestItem();
                item.URL = url;
                item.Method = "GET";
                item.Header["NSEC-UID"] = "EEEEEEEE-EEEE-EEEE-EEEE-EEEEEEEEEEEE";

                HttpHelper helper = new HttpHelper();
                if (helper.Request(item).StatusCode == HttpStatusCode.OK)
                {
                    ret = true;
                }
            }
            catch
            {
            }

            return ret;
        }
    }
}
