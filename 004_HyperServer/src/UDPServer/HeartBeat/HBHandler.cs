/*
 * Parses one UDP heartbeat XML packet whose root is HB and builds the server's reply. The
 * constructor reads the type attribute and hands the packet to either the client parser or the
 * console parser. That parser stores uid or sessionID in fields and pushes the decoded data into
 * the terminal, session, traffic, IM and stat pools. GenerateResponse must then be called on the
 * same instance; it reads those fields and the pools back to build the reply. A packet whose root
 * is not HB sets unSupport, and malformed XML makes LoadXml throw out of the constructor.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml;
// ReSharper disable StringLiteralTypo

namespace HyperServer.UDPServer.HeartBeat
{
    internal class HBHandler
    {
        /// <summary>
        /// Set by whichever parser runs; GenerateResponseToClient looks the session and terminal up
        /// by it.
        /// </summary>
        private string uid;
        private readonly string type;

        public HBHandler(string packet, IPEndPoint remotePoint)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(packet);
            // SelectSingleNode on the document matches only a root element named HB, so a packet
            // with any other root leaves hb null.
            XmlElement hb = doc.SelectSingleNode("HB") as XmlElement;
            if (hb != null)
            {
                type = hb.GetAttribute("type");
                // An empty or missing type counts as a client heartbeat, so no type and type="1"
                // behave alike; any other value, such as "3", parses nothing, and GenerateResponse
                // later returns an empty string for it.
                if (string.IsNullOrEmpty(type) || type.Equals("1"))
                {
                    ParseClientHeartBeat(packet, remotePoint);
                }
                else if (type.Equals("2"))
                {
                    ParseConsoleHeartBeat(packet, remotePoint);
                }
            }
            else
                unSupport = true;
        }

        private void ParseClientHeartBeat(string packet, IPEndPoint remotePoint)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(packet);
            XmlElement hb = doc.SelectSingleNode("HB") as XmlElement;
            uid = hb.GetAttribute("uid");

            // An unknown uid gets a fresh Terminal, which UpdateComputer below stores under that
            // uid so the response step can find it.
            var computer = Service.Organization.TerminalPool.GetInstance().GetComputer(uid);
            if (computer == null)
            {
                computer = new PO.Terminal();
            }

            computer.uid = uid = hb.GetAttribute("uid");
            computer.ip = hb.GetAttribute("ip");

            // Convert.ToInt64 and ToInt32 receive an empty string when up, down, sport or uport is
            // missing and throw FormatException, so such a packet throws out of the constructor.
            // agePresent is true for age "1" or no age, and false for a value such as "0".
            PO.ClientSession session = new PO.ClientSession
            {
                remotePoint = remotePoint,
                uid = uid,
                ip = hb.GetAttribute("ip"),
                sendSize = Convert.ToInt64(hb.GetAttribute("up")),
                recvSize = Convert.ToInt64(hb.GetAttribute("down")),
                servPort = Convert.ToInt32(hb.GetAttribute("sport")),
                userPort = Convert.ToInt32(hb.GetAttribute("uport")),
                agePresent = hb.GetAttribute("age").Equals("1") || string.IsNullOrEmpty(hb.GetAttribute("age")),
                updateTime = DateTime.Now,
                activeStatus = 1
            };

            Service.Organization.TerminalPool.GetInstance().UpdateComputer(uid, computer);
            Service.Others.ClientSessionPool.GetInstance().UpdateSessionByHB(uid, session);

            // Traffic is recorded with the same up/down figures just stored in the session.
            Service.Net.TrafficStat.GetInstance().RecordTraffic(uid, session.sendSize, session.recvSize);

            XmlElement more = (XmlElement) hb.SelectSingleNode("More");
            if (more != null) //正确的话，必须含有
            {
                XmlElement ele = (XmlElement) more.SelectSingleNode("QQ");
                if (ele != null)
                {
                    string subQQ = ele.GetAttribute("logon");
                    if (!string.IsNullOrEmpty(subQQ))
                    {
                        // Splitting "a;;b;" gives "a", "", "b", ""; empty pieces are dropped, so
                        // only "a" and "b" reach UpdateQQ.
                        string[] qqs = subQQ.Split(';');
                        var lstQQ = new List<string>();
                        foreach (string v in qqs)
                        {
                            if (!string.IsNullOrEmpty(v)) lstQQ.Add(v);
                        }

                        Service.Others.IMPool.GetInstance().UpdateQQ(computer.uid, lstQQ);
                    }
                }

                XmlElement st = (XmlElement) more.SelectSingleNode("Stat");
                if (st != null)
                {
                    // Each counter is parsed by StringHelper with 0 passed as the fallback value.
                    Service.Others.BasicStat stat = new Service.Others.BasicStat
                    {
                        bNew = true,
                        uid = uid,
                        im = (NSEC.Util.StringHelper.StringToInt(st.GetAttribute("IM"), 0)),
                        web = (NSEC.Util.StringHelper.StringToInt(st.GetAttribute("Web"), 0)),
                        activeSessionIdle =
                            (NSEC.Util.StringHelper.StringToInt(st.GetAttribute("Idle"), 0)),
                        running = (NSEC.Util.StringHelper.StringToInt(st.GetAttribute("Running"), 0))
                    };

                    Service.Others.StatService.GetInstance().UpdateStatInfo(uid, stat);
                }
            }
        }

        //Server->Client, HeartBeat
        private string GenerateResponseToClient()
        {
            // Runs after the parse step has stored the session and terminal, so both are read back
            // from the pools by uid.
            var session = Service.Others.ClientSessionPool.GetInstance().GetSession(uid);
            var computer = Service.Organization.TerminalPool.GetInstance().GetComputer(uid);

            XmlDocument document = new XmlDocument();

            XmlElement responseElement = document.CreateElement("Response");
            document.AppendChild(responseElement);
            XmlElement info = document.CreateElement("Info");
            responseElement.AppendChild(info);

            // The same values are written twice, under long names (NotifyMask, PCMask,
            // OnlineCount, ServerType, FIXIT) and short ones (NM, PM, OC, ST, FV); WC and TWC
            // exist only in short form.
            info.SetAttribute("NotifyMask", session.GetMark().ToString());
            info.SetAttribute("PCMask", computer.mark.ToString());
            info.SetAttribute("OnlineCount", Service.Others.ClientSessionPool.GetInstance().OnlineCount.ToString());
            info.SetAttribute("ServerType", "2");
            info.SetAttribute("FIXIT", Common.ServerProfile.FixitVersion);

            info.SetAttribute("NM", session.GetMark().ToString());
            info.SetAttribute("PM", computer.mark.ToString());
            info.SetAttribute("OC", Service.Others.ClientSessionPool.GetInstance().OnlineCount.ToString());
            info.SetAttribute("WC", ServerPerfMonitor.GetInstance().GetWorkerCount().ToString());
            info.SetAttribute("TWC", ServerPerfMonitor.GetInstance().GetTaskWorkerCount().ToString());
            info.SetAttribute("ST", "2");
            info.SetAttribute("FV", Common.ServerProfile.FixitVersion);
            // DESK carries the DES key only while DESAuth is set; otherwise it is the literal "0".
            info.SetAttribute("DESK", HyperServerProfile.ActivationState.DESAuth
                ? HyperServerProfile.ActivationState.DESKey
                : "0");
            return document.InnerXml;
        }

        //Console -> Server, HeartBeat
        private void ParseConsoleHeartBeat(string packet, IPEndPoint remotePoint)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(packet);

            XmlElement hb = doc.SelectSingleNode("HB") as XmlElement;

            uid = hb.GetAttribute("uid");

            PO.ConsoleSession session = new PO.ConsoleSession
            {
                id = hb.GetAttribute("id"),
                uid = uid,
                remotePoint = remotePoint
            };

            // Kept for GenerateResponseToConsole, which looks the console session up by this id
            // rather than by uid.
            sessionID = session.id;

            // Console sessions are keyed by the packet's id attribute, not by uid.
            Service.Others.ConsoleSessionPool.GetInstance().UpdateSession(session.id, session);
        }

        //Server->Console, HeartBeat
        private string GenerateResponseToConsole()
        {
            PO.ConsoleSession session = Service.Others.ConsoleSessionPool.GetInstance().GetSession(sessionID);

            XmlDocument document = new XmlDocument();
            XmlElement responseElement = document.CreateElement("Response");
            // The reply is one Response element with attributes only: the console's mark plus the
            // send and receive sizes NetTraffic reports for one second.
            responseElement.SetAttribute("NotifyMask", session.consoleMark.ToString());
            responseElement.SetAttribute("send",
                Service.Net.NetTraffic.GetInstance().GetSendPacketSizeIn1Sec().ToString());
            responseElement.SetAttribute("recv",
                Service.Net.NetTraffic.GetInstance().GetRecvPacketSizeIn1Sec().ToString());
            document.AppendChild(responseElement);
            return document.InnerXml;
        }

        private string sessionID;
        private bool unSupport;

        /// <summary>
        /// Returns null for a packet without an HB root, an empty string for an unrecognized type,
        /// and the XML reply otherwise; the type checks repeat the constructor's routing so the
        /// reply matches the parser that ran.
        /// </summary>
        public string GenerateResponse()
        {
            if (unSupport)
                return null;

            if (string.IsNullOrEmpty(type) || type.Equals("1"))
                return GenerateResponseToClient();
            if (type.Equals("2"))
                return GenerateResponseToConsole();
            return "";
        }
    }
}
