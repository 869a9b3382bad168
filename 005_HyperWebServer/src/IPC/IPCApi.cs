/*
 * Sends a policy mask notification to the IPC web server on the loopback address, at the port
 * taken from ServerProfile.
 */
using Common;
using NSEC.Util;
using System.Net;

namespace HyperWebServer.IPC
{
    class IPCApi
    {
        /// <summary>
        /// 策略同步信号发送
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="mask"></param>
        /// <returns></returns>
        public static bool PolicyMaskInform(string uid, int mask)
        {
            bool bRes = false;
            // uid and mask travel both in the query string and in a form-style POST body. The
            // result is true only for an HTTP 200 reply; any exception or other status gives
            // false.
            string url = string.Format("http://127.0.0.1:{0}/session/ack_notify_mask?uid={1}&mask={2}", ServerProfile.IPCWebServerPort, uid, mask);

            try
            {
                RequestItem item = new RequestItem();
                item.URL = url;
                item.Method = "POST";
                item.Postdata = string.Format("uid={0}&mask={1}", uid, mask);
                HttpHelper helper = new HttpHelper();
                ResponseItem ritem = helper.Request(item);
                if (ritem.StatusCode == HttpStatusCode.OK)
                {
                    bRes = true;
                }
            }
            catch
            {
            }

            return bRes;
        }
    }
}
