/*
 * Tells the server, off the caller's thread, to mark alerts as read or to delete them, then stores
 * the unread count it reports back. AlertThread queues a MessageTranInfo on the thread pool and
 * PushMessage unpacks it. SendReadMsg then builds the request XML, sends it over NSTP and reads
 * the reply into GlobalState.
 */
using NSEC.Core.Services;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;

namespace NSEC.Core.Models.Operations
{
    public class MessageCenterData
    {
        /// <summary>
        /// Builds an XML body whose root name comes from the command: 43 gives DeleteAlerts, and 39
        /// or any other value gives MarkReaded. For command 39 with ids 5 and 7 and all false, the
        /// body is a MarkReaded root with all="False" and two item children with ids 5 and 7.
        /// </summary>
        private static void SendReadMsg(int command, List<int> idsList, bool all)
        {
            string xml = string.Empty;
            string nodename = "MarkReaded";
            switch (command)
            {
                //已读
                case 39://set_message_readed     
                    nodename = "MarkReaded";
                    break;
                case 43://delete_message            
                    nodename = "DeleteAlerts";
                    break;
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                //获取要删除或要设为已读的消息id
                XmlElement root = doc.CreateElement(nodename);
                root.SetAttribute("all", all.ToString());
                doc.AppendChild(root);

                foreach (int id in idsList)
                {
                    XmlElement node = doc.CreateElement("item");
                    node.SetAttribute("id", id.ToString());
                    root.AppendChild(node);
                }

                NSTPResponse info = NSTP.TSSendRequest(new NSTPRequest()
                {
                    cmd = command,
                    para = { encode = true },
                    stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml))
                });
                // Only a successful reply with a buffer is parsed. Send errors are logged and
                // leave the unread count untouched.
                if (info.error == NSTPError.TS_ERROR_SUCCESS && info.buffer != null)
                {
                    xml = Encoding.UTF8.GetString(info.buffer);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, "MESSAGE_GET_ERROR!!", ex.Message);
            }
            //数据解析并刷新主界面信息数目
            if (!string.IsNullOrEmpty(xml))
            {
                doc = new XmlDocument();
                try
                {
                    doc.LoadXml(xml);
                    var nodeu = (XmlElement)doc.SelectSingleNode("UnReaded");
                    if (nodeu != null)
                    {
                        // A missing or empty count attribute sets the unread count to 0. A
                        // non-numeric one throws into the catch below, and the old count is kept.
                        GlobalState.GetInstance().UnreadAlert = string.IsNullOrEmpty(nodeu.GetAttribute("count")) ? 0 : int.Parse(nodeu.GetAttribute("count"));
                    }
                }
                catch
                {
                    Logger.Log(LOG_LEVEL.ERROR, "MESSAGE_ANALYSIS_ERROR!!");
                }
            }
        }

        public static void AlertThread(MessageTranInfo info)
        {
            // The request runs on a thread-pool thread, so the caller returns at once and gets no
            // result.
            ThreadPool.QueueUserWorkItem(new WaitCallback(PushMessage), info);
        }

        private static void PushMessage(object obj)
        {
            var info = obj as MessageTranInfo;
            if (info == null) return;
            SendReadMsg(info.cmd, info.ids, info.selectall);
        }
    }

    public class MessageTranInfo
    {
        /// <summary>
        /// 命令id
        /// </summary>
        public int cmd;

        /// <summary>
        /// 是否为删除/已读所有消息
        /// </summary>
        public bool selectall;

        /// <summary>
        /// 删除/已读所选中的数据
        /// </summary>
        public List<int> ids = new List<int>();
    }
}
