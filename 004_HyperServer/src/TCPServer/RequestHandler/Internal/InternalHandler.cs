/*
 * Handles three internal request kinds, each returning a ResponseInfo whose error field reflects
 * the outcome. SaveInternalHandler turns an <internal><item/> XML body into InternalLogData and
 * stores it. NativeReportInternalInfo base64-decodes the body into XML, re-encodes its key and
 * device attributes, and writes them to config. TrialInfoHandler checks that a trial element
 * carries integer attributes. The last two catch every exception as TS_ERROR_EXCEPTION, while
 * SaveInternalHandler lets XML and parse errors reach its caller.
 */
using System;
using System.Xml;
using System.IO;
using ServerCore.PO;
using HyperServer.Service.Monitor32;
using Common.Service;
using NSEC.Util;

namespace HyperServer.TCPServer.RequestHandler.Internal
{
    internal static class InternalHandler
    {
        //保存从监控界面发来的客户端日志信息
        public static ResponseInfo SaveInternalHandler(RequestInfo req)
        {
            // The error is set to success only when the insert reports more than zero rows.
            // Missing nodes, missing attributes or zero rows leave it unchanged.
            var serverResponse = new ResponseInfo();
            var body = new XmlDocument();
            body.Load(req.body);

            var internalNode = body.SelectSingleNode("internal") as XmlElement;
            if (internalNode != null && internalNode.HasChildNodes)
            {
                var item = internalNode.SelectSingleNode("item") as XmlElement;
                if (item != null && item.HasAttributes)
                {
                    // An absent attribute makes GetAttribute return an empty string, so int.Parse
                    // throws and the exception propagates; the enum cast does not check that the
                    // number is a defined value.
                    var data = new InternalLogData
                    {
                        Uid = item.GetAttribute("uid"),
                        Type = (InternalType)int.Parse(item.GetAttribute("type")),
                        Message = item.GetAttribute("message"),
                        Time = item.GetAttribute("time"),
                        Additional = item.GetAttribute("additional")
                    };
                    var ret = InternalDao.SaveInternalLog(data);
                    if (ret > 0)
                    {
                        serverResponse.error = TSError.TS_ERROR_SUCCESS;
                    }
                }
            }
            return serverResponse;
        }
        //处理服务器内部间相互通知事件
        public static ResponseInfo NativeReportInternalInfo(RequestInfo req)
        {
            var serverResponse = new ResponseInfo();
            StreamReader reader = null;

            try
            {
                //body=base64(xml)
                reader = new StreamReader(req.body);
                var data = reader.ReadToEnd();
                // The body is read as text and base64-decoded as UTF-8 before it is parsed as XML.
                data = Base64Ex.Base64DecodeExUTF8(data);

                var xml = new XmlDocument();
                xml.LoadXml(data);
                // If an element is missing, the lookup yields null and the next attribute read
                // throws, which the catch below reports as TS_ERROR_EXCEPTION.
                var info = xml.SelectSingleNode("server_internal") as XmlElement;
                var key = info.SelectSingleNode("key") as XmlElement;
                var extra = info.SelectSingleNode("info") as XmlElement;
                string key1 = key.GetAttribute("key1");
                string key2 = key.GetAttribute("key2");
                string mac = extra.GetAttribute("mac");
                string os = extra.GetAttribute("os");
                string cpu = extra.GetAttribute("cpu");
                // The values are stored in base64 form, so config readers must decode them.
                key1 = Base64Ex.Base64EncodeExUTF8(key1);
                key2 = Base64Ex.Base64EncodeExUTF8(key2);
                bool ret1 = Config.UpdateConfigData("client", "rts_comunication_port", key1);
                bool ret2 = Config.UpdateConfigData("server", "clean_exchanging", key2);
                // For example, mac=A, os=B, cpu=C gives "mac=A&os=B&cpu=C" before encoding. The
                // result of the device_sig write is not checked; only the two key writes decide
                // success or TS_ERROR_DATABASE.
                var sig = string.Format("mac={0}&os={1}&cpu={2}", mac, os, cpu);
                sig = Base64Ex.Base64EncodeExUTF8(sig);
                Config.UpdateConfigData("server", "device_sig", sig);
                if (ret1 && ret2)
                {
                    serverResponse.error = TSError.TS_ERROR_SUCCESS;
                }
                else
                {
                    serverResponse.error = TSError.TS_ERROR_DATABASE;
                }
                
            }
            catch
            {
                serverResponse.error = TSError.TS_ERROR_EXCEPTION;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return serverResponse;
        }

        public static ResponseInfo TrialInfoHandler(RequestInfo req)
        {
            var serverResponse = new ResponseInfo();
            try
            {
                var body = new XmlDocument();
                body.Load(req.body);
                var item = body.SelectSingleNode("trial") as XmlElement;
                int left;
                int net;
                // Success means both attributes parsed as integers; a missing or non-numeric value
                // gives TS_ERROR_EXCEPTION.
                net = int.Parse(item.GetAttribute("net")); //0 代表有网 1 代表无网
                left = int.Parse(item.GetAttribute("left")); //天数
                serverResponse.error = TSError.TS_ERROR_SUCCESS;
            }
            catch
            {
                serverResponse.error = TSError.TS_ERROR_EXCEPTION;
            }
            return serverResponse;
        }
    }
}
