/*
 * Posts a registration or apply request on a background thread, and callers poll the outcome
 * through GetResult. InitData stores the URL, payload and mode in static fields and starts the
 * thread. The thread RSA-encrypts the payload with the cloud public key, posts it, maps the JSON
 * reply to a RegisterResult, then clears _thread so a later InitData can start a new request.
 * GetAdditional builds the base64 XML payload from a RegisterInfo.
 */
using NSEC.Common;
using NSEC.Core;
using NSEC.Core.Services;
using NSEC.Core2.Views.HTTP;
using NSEC.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace NSEC.Core2.Views.Other
{
    public class RegisterData
    {
        /// <summary>
        /// Acts as the busy marker: it is non-null from InitData until the worker finishes.
        /// </summary>
        static Thread _thread = null;
        /// <summary>
        /// Written by the worker thread and read by callers through GetResult.
        /// </summary>
        private static RegisterResult _result = RegisterResult.none;
        static string _url = "";
        static string _additional = "";
        static bool _register = false;

        public static RegisterResult GetResult()
        {
            return _result;
        }

        /// <summary>
        /// The parameter _register hides the static field of the same name, so the field is set
        /// through RegisterData._register.
        /// </summary>
        public static void InitData(string url, string additional, bool _register)
        {
            if (_thread != null)
            {
                return;
            }
            _url = url;
            _additional = additional;
            RegisterData._register = _register;
            if (_thread == null)
            {
                // A new thread is only created when none is stored. A second call while a request
                // is still running returns without changing the stored request.
                _thread = new Thread(GetHttpPostResult);
                _thread.IsBackground = true;
            }
            _thread.Start();
        }

        /// <summary>
        /// 获取http请求的反馈
        /// </summary>
        private static void GetHttpPostResult()
        {
            // The stored payload is replaced by its encrypted form; this step runs before the try
            // block.
            _additional = RSAHelper.RSAEncryptEx(CommonProfile.CloudPublicKey, _additional);
            try
            {
                // Reset to none before posting, so pollers see none while the request is in
                // flight.
                _result = RegisterResult.none;
                ResponseItem item = HttpResponseData.GetHttpResponse(_url, _additional, "Post", "utf-8", 3000);
                if (item != null && item.StatusCode == HttpStatusCode.OK && !string.IsNullOrEmpty(item.Html))
                {
                    JObject json = (JObject)JsonConvert.DeserializeObject(item.Html);
                    if (_register)
                    {
                        if (json.Property("verification_state") != null)
                        {
                            // In register mode, a verification_state of "0" gives ProductErr and
                            // any other value gives Flg. A reply without that property leaves the
                            // result at none.
                            _result = (json.Property("verification_state").Value.ToString().Equals("0"))? RegisterResult.ProductErr: RegisterResult.Flg;
                        }
                    }
                    else if (json.Property("sms_code") != null)
                    {
                        // In apply mode, an sms_code of "0" gives Success and any other value
                        // gives ApplyErr.
                        _result = (json.Property("sms_code").Value.ToString().Equals("0")) ? RegisterResult.Success : RegisterResult.ApplyErr;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the post or the JSON handling, including a reply that is not a
                // JSON object, ends as Neterror and is logged.
                _result = RegisterResult.Neterror;
                Logger.Log(LOG_LEVEL.ERROR, "HTTP_POST_ERROR", ex.Message);
            }
            // Clearing _thread lets the next InitData call create and start a new thread.
            _thread = null;
        }

        public static string GetAdditional(RegisterInfo info)
        {
            // Returns an empty string for null info. Otherwise it builds a <customer> element with
            // one attribute per field plus vesion_type, the product type written as an Int16
            // string, and returns that XML as UTF-8 base64.
            string text = "";
            if (info != null)
            {
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("customer");
                doc.AppendChild(root);
                root.SetAttribute("id", info.id);
                root.SetAttribute("corporate_name", info.corporate_name);
                root.SetAttribute("corporate_size", info.corporate_size);
                root.SetAttribute("country", info.country);
                root.SetAttribute("contact_name", info.contact_name);
                root.SetAttribute("contact_phone", info.contact_phone);
                root.SetAttribute("verification_id", info.verification_id);
                root.SetAttribute("vesion_type", Convert.ToInt16(AppProfile.GetInstance().ProductType).ToString());
                text = Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.InnerXml));
            }
            return text;
        }
    }
    public class RegisterInfo
    {
        public string id { get; set; }
        public string corporate_name { get; set; }
        public string corporate_size { get; set; }
        public string country { get; set; }
        public string contact_name { get; set; }
        public string contact_phone { get; set; }
        public string verification_id { get; set; }
    }
}
