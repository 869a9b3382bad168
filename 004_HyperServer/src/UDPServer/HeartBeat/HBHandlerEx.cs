/*
 * Handles the extended HBEX heartbeat packet and returns the reply text. Handle reads the header
 * attributes into an NSEC.Common.HBEX object and dispatches on CMD: 1 and 2 go to the client path,
 * 6 gets an empty string, and any other value yields null. The client path updates the terminal,
 * session and traffic pools, and for CMD 2 also the IM and stat pools. It then reads the pooled
 * session and terminal back and writes an HBEX reply with CMD 3. Handle swallows every exception,
 * from bad XML to a missing element, and turns it into a null reply.
 */
using System;
using System.Net;
using System.Xml;
using HyperServer.PO;
using HyperServer.Service.Net;
using HyperServer.Service.Organization;
using HyperServer.Service.Others;
using NSEC.Util;

// ReSharper disable StringLiteralTypo

namespace HyperServer.UDPServer.HeartBeat
{
    internal static class HBHandlerEx
    {
        public static string Handle(string packet, IPEndPoint remotePoint)
        {
            string strRet = null;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(packet);
                // Only a root element named HBEX matches; any other root leaves hbex null, the
                // next statement throws, and the catch returns null.
                XmlElement hbex = doc.SelectSingleNode("HBEX") as XmlElement;
                // CMD, Type and RType go through int.Parse, so a missing or non-numeric value
                // throws and the packet gets no reply; CType instead goes through StringHelper
                // with 0 as its fallback.
                NSEC.Common.HBEX hdr = new NSEC.Common.HBEX
                {
                    CMD = int.Parse(hbex.GetAttribute("CMD")),
                    Type = (NSEC.Common.HB_Type)int.Parse(hbex.GetAttribute("Type")),
                    RType = (NSEC.Common.HB_Type)int.Parse(hbex.GetAttribute("RType")),
                    CType = (NSEC.Common.C_Type)StringHelper.StringToInt(hbex.GetAttribute("CType"), 0),

                    WID = hbex.GetAttribute("WID"),
                    UID = hbex.GetAttribute("UID"),
                    IP = hbex.GetAttribute("IP")
                };

                if ((hdr.CMD == 1) || (hdr.CMD == 2))
                {
                    //正常的客户端心跳+APP统计
                    strRet = HandleClientHB(hdr, packet, remotePoint);
                }
                else if (hdr.CMD == 6) //标识对NAC的支持
                {
                    strRet = HandleNACHB(hdr, packet, remotePoint);
                }
            }
            catch
            {
                strRet = null;
            }
            // Null covers bad packets and unlisted CMD values; an empty string comes only from CMD
            // 6.
            return strRet;
        }

        //处理NAC-》Server的心跳
        private static string HandleNACHB(NSEC.Common.HBEX header, string packet, IPEndPoint remotePoint)
        {
            //对于服务端，NAC的身份是控制台。HB目前不处理之
            return "";
        }

        //处理客户端发送过来的心跳，返回客户端期望的应答
        private static string HandleClientHB(NSEC.Common.HBEX header, string packet, IPEndPoint remotePoint)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(packet);
            XmlElement hbex = doc.SelectSingleNode("HBEX") as XmlElement;
            // The Info child is required: without it info is null, the first GetAttribute throws,
            // and Handle's catch returns null.
            XmlElement info = (XmlElement)hbex.SelectSingleNode("Info");

            // An unknown UID gets a fresh Terminal, stored by UpdateComputer below so the lookup
            // after the updates finds it.
            Terminal computer = TerminalPool.GetInstance().GetComputer(header.UID) ?? new Terminal();
            computer.uid = header.UID;
            computer.ip = header.IP;

            // Counters are read from Info under send/recv rather than up/down, each parsed by
            // StringHelper with fallback 0, and the session is flagged bHBEX.
            ClientSession session = new ClientSession
            {
                remotePoint = remotePoint,
                uid = header.UID,
                ip = header.IP,
                sendSize = StringHelper.StringToInt64(info.GetAttribute("send"), 0),
                recvSize = StringHelper.StringToInt64(info.GetAttribute("recv"), 0),
                servPort = StringHelper.StringToInt(info.GetAttribute("sport"), 0),
                userPort = StringHelper.StringToInt(info.GetAttribute("uport"), 0),
                agePresent = info.GetAttribute("age").Equals("1") || string.IsNullOrEmpty(info.GetAttribute("age")),
                bHBEX = true,
                connectionType = StringHelper.StringToInt(hbex.GetAttribute("CType"), 0), //用以标识访问种类。0 Inner；1 Inter；2 Proxy
                updateTime = DateTime.Now,
                activeStatus = 1
            };

            TerminalPool.GetInstance().UpdateComputer(header.UID, computer);
            ClientSessionPool.GetInstance().UpdateSessionByHB(header.UID, session);

            TrafficStat.GetInstance().RecordTraffic(header.UID, session.sendSize, session.recvSize);

            if (header.CMD == 2) //更多的一段心跳
            {
                // A CMD 2 packet must carry More; without it more is null and the next line
                // throws, so the heartbeat, already written to the pools, gets a null reply.
                XmlElement more = (XmlElement)hbex.SelectSingleNode("More");
                XmlElement ele = (XmlElement)more.SelectSingleNode("QQ");
                if (ele != null)
                {
                    string subQQ = ele.GetAttribute("logon");
                    if (!string.IsNullOrEmpty(subQQ))
                    {
                        // Empty pieces from doubled or trailing semicolons are skipped, so "a;b;"
                        // passes just "a" and "b".
                        string[] qqs = subQQ.Split(';');
                        var qqList = new System.Collections.Generic.List<string>();
                        foreach (string v in qqs)
                        {
                            if (!string.IsNullOrEmpty(v)) qqList.Add(v);
                        }

                        IMPool.GetInstance().UpdateQQ(header.UID, qqList);
                    }
                }

                XmlElement st = (XmlElement)more.SelectSingleNode("Stat");
                if (st != null)
                {
                    BasicStat stat = new BasicStat
                    {
                        bNew = true,
                        uid = header.UID,
                        im = (StringHelper.StringToInt(st.GetAttribute("IM"), 0)),
                        web = (StringHelper.StringToInt(st.GetAttribute("Web"), 0)),
                        activeSessionIdle = (StringHelper.StringToInt(st.GetAttribute("Idle"), 0)),
                        running = (StringHelper.StringToInt(st.GetAttribute("Running"), 0))
                    };

                    StatService.GetInstance().UpdateStatInfo(header.UID, stat);
                }
            }

            // The objects are read back from the pools rather than taken from the local variables,
            // so the reply's marks come from what the pools hold after the update.
            session = ClientSessionPool.GetInstance().GetSession(header.UID);
            computer = TerminalPool.GetInstance().GetComputer(header.UID);

            //Response ...
            header.Type = NSEC.Common.HB_Type.S2C;
            // The header object is reused for the reply: Type and RType switch to a
            // server-to-client response, while CType, WID, UID and IP are echoed back unchanged.
            header.RType = NSEC.Common.HB_Type.HBResponse;

            XmlDocument document = new XmlDocument();

            XmlElement responseElement = document.CreateElement("HBEX");
            // CMD 3 marks a reply, distinct from the 1, 2 and 6 that Handle accepts.
            responseElement.SetAttribute("CMD", 3.ToString());
            responseElement.SetAttribute("Type", ((int)header.Type).ToString());
            responseElement.SetAttribute("RType", ((int)header.RType).ToString());
            responseElement.SetAttribute("CType", ((int)header.CType).ToString());

            responseElement.SetAttribute("WID", header.WID);
            responseElement.SetAttribute("UID", header.UID);
            responseElement.SetAttribute("IP", header.IP);

            document.AppendChild(responseElement);

            XmlElement rspInfo = document.CreateElement("Info");
            responseElement.AppendChild(rspInfo);

            rspInfo.SetAttribute("NM", session.GetMark().ToString());
            rspInfo.SetAttribute("PM", computer.mark.ToString());
            rspInfo.SetAttribute("OC", ClientSessionPool.GetInstance().OnlineCount.ToString());
            rspInfo.SetAttribute("WC", ServerPerfMonitor.GetInstance().GetWorkerCount().ToString());
            rspInfo.SetAttribute("TWC",
                ServerPerfMonitor.GetInstance().GetTaskWorkerCount().ToString());
            rspInfo.SetAttribute("ST", "2");
            rspInfo.SetAttribute("FV", Common.ServerProfile.FixitVersion);
            // NED is "1" when GetDiskFreeSpace returns less than 5; for example, 4 gives "1" and 5
            // gives "0".
            rspInfo.SetAttribute("NED", ServerPerfMonitor.GetInstance().GetDiskFreeSpace() < 5 ? "1" : "0");
            rspInfo.SetAttribute("DESK",
                HyperServerProfile.ActivationState.DESAuth ? HyperServerProfile.ActivationState.DESKey : "0");

            return document.InnerXml;
        }
    }
}
