/*
 * Handles terminal requests. Each public method reads a RequestInfo's uid or XML/JSON body, writes
 * through TerminalDao, EndUserDao or SessionDao, mirrors the change into TerminalPool or
 * ClientSessionPool, and returns a ResponseInfo with an error code. Read methods also attach a
 * UTF-8 XML stream to the response. SetTerminalMark, SetUserName and SetUserInfo touch the cached
 * Terminal only after their DAO call returns true. The delete paths also drop the terminal from
 * IMTaskService and pass uids to AuthService.UnAuthPCs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

using HyperServer.Dao;
using HyperServer.PO;
using HyperServer.IPC;

using HyperServer.Service.Monitor32;
using HyperServer.Service.Operations;
using HyperServer.Service.Others;
using HyperServer.Service.Organization;
using NSEC.Util;
using ServerCore.PO;
using System.Xml;
using Common;
using Common.Service;
using Newtonsoft.Json;

namespace HyperServer.TCPServer.RequestHandler.Organization
{
    internal static class TerminalHandler
    {
        /// <summary>
        /// Builds a computerDto XML document from the stored terminal, its live session and, when
        /// one exists, its EndUser profile. Any exception is logged with the uid and returned as
        /// TS_ERROR_EXCEPTION with no stream.
        /// </summary>
        public static ResponseInfo GetTerminal(RequestInfo req)
        {
            ResponseInfo result = new ResponseInfo();
            try
            {
                Terminal terminal = TerminalDao.GetTerminal(req.uid);

                ClientSession session = ClientSessionPool.GetInstance().GetSession(terminal.uid);

                // With no live session, a blank session stamped with the current time is used.
                // OtherInfo then shows now as offline_time and the session defaults for status and
                // ports.
                if (session == null)
                    session = new ClientSession() { updateTime = DateTime.Now };

                XmlDocument xml = new XmlDocument();

                XmlElement xmlRoot = xml.CreateElement("computerDto");
                xmlRoot.SetAttribute("uid", terminal.uid);
                xmlRoot.SetAttribute("user_name", terminal.userName);
                xmlRoot.SetAttribute("mark", terminal.mark.ToString());
                xml.AppendChild(xmlRoot);

                //system information .
                XmlElement xmlSysInfo = xml.CreateElement("SysInfo");
                xmlSysInfo.SetAttribute("cpu", terminal.cpu);
                xmlSysInfo.SetAttribute("ram", terminal.memory);
                xmlSysInfo.SetAttribute("os", terminal.osName);
                xmlSysInfo.SetAttribute("pc_name", terminal.pcName);
                xmlSysInfo.SetAttribute("ip", terminal.ip);
                xmlRoot.AppendChild(xmlSysInfo);

                //other information.
                XmlElement xmlOtherInfo = xml.CreateElement("OtherInfo");
                // Uses a 24-hour yyyy-MM-dd HH:mm:ss format.
                xmlOtherInfo.SetAttribute("offline_time", session.updateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                xmlOtherInfo.SetAttribute("active_status", session.activeStatus.ToString());
                xmlOtherInfo.SetAttribute("user_port", session.userPort.ToString());
                xmlOtherInfo.SetAttribute("serv_port", session.servPort.ToString());
                xmlOtherInfo.SetAttribute("version", terminal.version);
                xmlRoot.AppendChild(xmlOtherInfo);

                EndUser user = EndUserDao.GetEndUser(terminal.uid);

                // The four profile sections (UserbasicInfo, CompanyInfo, Communication, MoreInfo)
                // appear only when a user profile is found. Without one, the document holds just
                // SysInfo and OtherInfo.
                if (user != null)
                {
                    XmlElement xmlUserbasicInfo = xml.CreateElement("UserbasicInfo");
                    xmlUserbasicInfo.SetAttribute("id_card", user.IdCard);
                    xmlUserbasicInfo.SetAttribute("birthday", user.Birthday);
                    xmlUserbasicInfo.SetAttribute("sex", user.Sex);
                    xmlUserbasicInfo.SetAttribute("blood_type", user.BloodType);
                    xmlUserbasicInfo.SetAttribute("image", user.Headportrait);
                    xmlRoot.AppendChild(xmlUserbasicInfo);

                    XmlElement xmlCompanyInfo = xml.CreateElement("CompanyInfo");
                    // The department comes from the terminal record, while the other company
                    // fields come from the user profile.
                    xmlCompanyInfo.SetAttribute("dept", terminal.dept);
                    xmlCompanyInfo.SetAttribute("leader", user.Leader);
                    xmlCompanyInfo.SetAttribute("position", user.Position);
                    xmlCompanyInfo.SetAttribute("hiredate", user.HireDate);
                    xmlCompanyInfo.SetAttribute("worklife", user.Worklife);
                    xmlCompanyInfo.SetAttribute("incumbency", user.Incumbency);
                    xmlCompanyInfo.SetAttribute("departuretime", user.DepartureTime);
                    xmlRoot.AppendChild(xmlCompanyInfo);

                    XmlElement xmlCommunication = xml.CreateElement("Communication");
                    xmlCommunication.SetAttribute("wechat", user.Wechat);
                    xmlCommunication.SetAttribute("qq", user.Qq);
                    xmlCommunication.SetAttribute("email", user.Email);
                    xmlCommunication.SetAttribute("mobile", user.Mobile);
                    xmlCommunication.SetAttribute("tel", user.Tel);
                    xmlCommunication.SetAttribute("address", user.Address);
                    xmlRoot.AppendChild(xmlCommunication);

                    XmlElement xmlMoreInfo = xml.CreateElement("MoreInfo");
                    xmlMoreInfo.SetAttribute("school", user.School);
                    xmlMoreInfo.SetAttribute("major", user.Major);
                    xmlMoreInfo.SetAttribute("education", user.Education);
                    xmlMoreInfo.SetAttribute("emergency_contact", user.EmergencyContact);
                    xmlMoreInfo.SetAttribute("emergency_phone", user.EmergencyPhone);
                    xmlMoreInfo.SetAttribute("memo", user.Memo);
                    xmlRoot.AppendChild(xmlMoreInfo);
                }

                // No XML declaration was added, so the stream holds only the computerDto element
                // tree.
                result.stream = new MemoryStream(Encoding.UTF8.GetBytes(xml.InnerXml));
                result.error = TSError.TS_ERROR_SUCCESS;
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, string.Format("TerminalHandler!UID:{0}", req.uid));
                result.error = TSError.TS_ERROR_EXCEPTION;
            }
            return result;
        }

        /// <summary>
        /// Expects a body like &lt;PCMask mask="n" uid="..."/&gt;. The uid comes from the body, not
        /// from req.uid. The reply is success whenever the method returns, even if an attribute is
        /// missing or the database update fails. A non-numeric mask makes int.Parse throw out of
        /// the method.
        /// </summary>
        public static ResponseInfo SetTerminalMark(RequestInfo req)
        {
            ResponseInfo result = new ResponseInfo();

            XmlDocument xml = new XmlDocument();

            xml.Load(req.body);

            XmlElement root = (XmlElement)xml.SelectSingleNode("PCMask");

            string strMask = root.GetAttribute("mask");

            string uid = root.GetAttribute("uid");

            if (!string.IsNullOrEmpty(uid) && !string.IsNullOrEmpty(strMask))
            {
                int mark = int.Parse(strMask);

                // The cached terminal changes only after the database write succeeds. The updated
                // object is then handed back through UpdateComputer.
                if (TerminalDao.UpdateMark(uid, mark))
                {
                    Terminal terminal = TerminalPool.GetInstance().GetComputer(uid);
                    if (terminal != null)
                    {
                        terminal.mark = mark;

                        TerminalPool.GetInstance().UpdateComputer(uid, terminal);
                    }
                }
            }

            result.error = TSError.TS_ERROR_SUCCESS;

            return result;
        }

        /// <summary>
        /// Renames the terminal sending the request, reading the new name from &lt;setname
        /// name="..."/&gt;. The reply is success only when TerminalDao.SetUserName returns true.
        /// Otherwise it keeps the error ResponseInfo starts with.
        /// </summary>
        public static ResponseInfo SetUserName(RequestInfo req)
        {
            ResponseInfo result = new ResponseInfo();

            XmlDocument xml = new XmlDocument();

            xml.Load(req.body);

            string name = ((XmlElement)xml.SelectSingleNode("setname")).GetAttribute("name");

            string uid = req.uid;

            if (!string.IsNullOrEmpty(uid) && !string.IsNullOrEmpty(name))
            {
                Terminal pc = TerminalPool.GetInstance().GetComputer(uid);

                // Passes the cached terminal's current dept along with the name. When the terminal
                // is not cached, a fixed GUID string is passed instead.
                string dept = pc == null ? "00000000-0000-0000-0000-000000000000" : pc.dept;

                if (TerminalDao.SetUserName(uid, name, dept))
                {
                    Terminal terminal = TerminalPool.GetInstance().GetComputer(uid);

                    // Only pcName is changed on the cached object, and no UpdateComputer call
                    // follows.
                    if (terminal != null)
                        terminal.pcName = name;

                    result.error = TSError.TS_ERROR_SUCCESS;
                }
            }

            return result;
        }

        /// <summary>
        /// The body is a JSON EndUser. The full profile is saved first and that result is not
        /// checked. Success depends only on the following name and dept update. JSON or database
        /// exceptions are caught, leaving the initial error code.
        /// </summary>
        public static ResponseInfo SetUserInfo(RequestInfo req)
        {
            ResponseInfo result = new ResponseInfo();
            if (req.body != null)
            {
                try
                {
                    StreamReader sr = new StreamReader(req.body);
                    string json_user = sr.ReadToEnd();

                    if (!string.IsNullOrEmpty(json_user))
                    {
                        EndUser user = JsonConvert.DeserializeObject<EndUser>(json_user);
                        if (user != null)
                        {
                            EndUserDao.SetUserInfo(user);
                            // The cached terminal takes both the new name and dept, so later
                            // GetTerminal replies show the new dept.
                            if (TerminalDao.SetUserName(user.UID, user.Uname, user.Dept))
                            {
                                Terminal terminal = TerminalPool.GetInstance().GetComputer(user.UID);

                                if (terminal != null)
                                {
                                    terminal.pcName = user.Uname;
                                    terminal.dept = user.Dept;
                                }

                                result.error = TSError.TS_ERROR_SUCCESS;
                            }

                        }
                    }
                }
                catch
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Acknowledges notify mask 0x00000002 on the caller's session, then returns the stored
        /// mark as element text. For example, mark 5 gives
        /// &lt;computerDto&gt;&lt;mark&gt;5&lt;/mark&gt;&lt;/computerDto&gt;. GetTerminal returns
        /// the same value as an attribute instead.
        /// </summary>
        public static ResponseInfo GetTerminalMark(RequestInfo req)
        {
            ResponseInfo result = new ResponseInfo();

            ClientSessionPool.GetInstance().ACKNotifyMask(req.uid, 0x00000002);

            Terminal terminal = TerminalDao.GetTerminal(req.uid);

            XmlDocument xml = new XmlDocument();

            XmlElement xmlRoot = xml.CreateElement("computerDto");
            xml.AppendChild(xmlRoot);

            XmlElement xmlRootMask = xml.CreateElement("mark");
            xmlRootMask.InnerText = terminal.mark.ToString();
            xmlRoot.AppendChild(xmlRootMask);

            result.stream = new MemoryStream(Encoding.UTF8.GetBytes(xml.InnerXml));
            result.error = TSError.TS_ERROR_SUCCESS;

            return result;
        }

        /// <summary>
        /// Expects &lt;terminals mask="n"&gt; with child elements carrying uid and mask. The root
        /// mask may first trigger a server-side refresh. Each child mask is then applied to that
        /// terminal's live session, and all touched sessions are saved in a single
        /// SessionDao.UpdateSession call.
        /// </summary>
        public static ResponseInfo PushNotifyToTerminal(RequestInfo req)
        {
            ResponseInfo result = new ResponseInfo();

            XmlDocument xml = new XmlDocument();
            xml.Load(req.body);

            string strMask = ((XmlElement)xml.SelectSingleNode("terminals")).GetAttribute("mask");

            // Math.Pow gives doubles, cast to 1 (2^0) and 512 (2^9). The tests are equality
            // checks, so a combined mask such as 513 matches neither branch and only the
            // per-terminal masks are applied.
            if (int.Parse(strMask) == (int)System.Math.Pow(2, 0))
            {
                // The IPC result is only logged. The local PolicyPool refresh runs whether it
                // succeeded or not.
                bool bRet = IPCApi.RefreshPolicyPool();

                Logger.Log(LOG_LEVEL.INFO, "IPC!Refresh policy pool result:" + bRet.ToString());

                PolicyPool.GetInstance().Refresh(true);
            }
            else if (int.Parse(strMask) == (int)System.Math.Pow(2, 9))
            {
                Config.GetInstance().Refresh();
            }

            List<ClientSession> lstSessions = new List<ClientSession>();

            foreach (XmlNode item in xml.SelectSingleNode("terminals").ChildNodes)
            {
                string uid = ((XmlElement)item).GetAttribute("uid");

                string strUserMask = ((XmlElement)item).GetAttribute("mask");

                ClientSession session = ClientSessionPool.GetInstance().GetSession(uid);

                // Uids with no live session are skipped and are not part of the saved list.
                if (session != null)
                {
                    session.SetMark(int.Parse(strUserMask));

                    lstSessions.Add(session);
                }
            }

            SessionDao.UpdateSession(lstSessions);
            result.error = TSError.TS_ERROR_SUCCESS;

            return result;
        }

        /// <summary>
        /// Splits the uid attribute on ';', so "a;b" yields "a" and "b". If parsing fails, the list
        /// stays empty, nothing is deleted and the initial error code is returned. Any state
        /// attribute with text takes the forced path: the mark step is skipped and every uid is
        /// removed.
        /// </summary>
        public static ResponseInfo DeleteTerminal_New(RequestInfo req)
        {
            ResponseInfo result = new ResponseInfo();

            List<string> lstTempUid = new List<string>();
            string deleteState = string.Empty;
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(req.body);

                XmlElement root = (XmlElement)xml.SelectSingleNode("terminal");

                lstTempUid = root.GetAttribute("uid").Split(';').ToList();
                deleteState = root.HasAttribute("state") ? root.GetAttribute("state") : string.Empty;
            }
            catch
            {
            }

            foreach (string uid in lstTempUid)
            {
                Terminal pc = TerminalPool.GetInstance().GetComputer(uid);

                // Without a state, the terminal gets SetMark(1) saved to the database. It is
                // removed below only when it has no session or its activeStatus is 0.
                if (pc != null && string.IsNullOrEmpty(deleteState))
                {
                    pc.SetMark(1);
                    TerminalDao.UpdateMark(uid, pc.mark);
                }

                ClientSession session = ClientSessionPool.GetInstance().GetSession(uid);

                if (!string.IsNullOrEmpty(deleteState) || session == null || session.activeStatus == 0)
                {
                    Logger.Log(LOG_LEVEL.WARN, "DELETE USER!!");
                    TerminalPool.GetInstance().Remove(uid);
                    ClientSessionPool.GetInstance().RemoveSession(uid);
                    IMTaskService.GetInstance().DeletePC(uid);
                    // Unauthorises this one uid with an empty second list. It runs inside the
                    // loop, so each removed uid triggers its own call.
                    AuthService.GetInstance().UnAuthPCs(new List<string> { uid }, new List<string>(),true);
                }

                // Set for every uid processed, whether or not it was removed.
                result.error = TSError.TS_ERROR_SUCCESS;
            }
            return result;
        }

        /// <summary>
        /// Removes only terminals that are cached and whose SetMark(0) mark is saved successfully.
        /// Success is reported if at least one was removed.
        /// </summary>
        public static ResponseInfo DeleteTerminal(RequestInfo req)
        {
            ResponseInfo result = new ResponseInfo();

            List<string> lstTempUid = new List<string>();

            try
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(req.body);

                XmlElement root = (XmlElement)xml.SelectSingleNode("terminal");

                lstTempUid = root.GetAttribute("uid").Split(';').ToList();

            }
            catch
            {
            }

            foreach (string uid in lstTempUid)
            {
                Terminal pc = TerminalPool.GetInstance().GetComputer(uid);

                if (pc != null)
                {
                    pc.SetMark(0);

                    if (TerminalDao.UpdateMark(uid, pc.mark))
                    {
                        TerminalPool.GetInstance().Remove(uid);
                        ClientSessionPool.GetInstance().RemoveSession(uid);
                        IMTaskService.GetInstance().DeletePC(uid);
                        result.error = TSError.TS_ERROR_SUCCESS;
                    }
                }
            }


            // Receives every parsed uid, including ones that were not cached or whose database
            // update failed.
            AuthService.GetInstance().UnAuthPCs(lstTempUid, new List<string>(), true);

            return result;
        }

        /// <summary>
        /// Each &lt;auth&gt; child has uid, nis and des attributes. nis="1" calls SetMark(7); any
        /// other value calls ResetMark(7) and adds the uid to l. des works the same way with 8 and
        /// de. For example, nis="0" des="1" puts the uid in l only. The mark is saved per item.
        /// </summary>
        public static ResponseInfo TerminalAuthSetting(RequestInfo req)
        {
            ResponseInfo result = new ResponseInfo();

            XmlDocument xml = new XmlDocument();

            xml.Load(req.body);

            List<string> l = new List<string>();
            List<string> de = new List<string>();

            foreach (XmlNode item in xml.SelectSingleNode("auth").ChildNodes)
            {
                try
                {
                    string uid = ((XmlElement)item).GetAttribute("uid");

                    Terminal pc = TerminalPool.GetInstance().GetComputer(uid);

                    // A missing terminal or a non-numeric attribute throws here or further down.
                    // The catch skips that item and the loop carries on. A uid already added to l
                    // stays there even if a later step for that item fails.
                    if (int.Parse(((XmlElement)item).GetAttribute("nis")) == 1)
                    {
                        pc.SetMark(7);
                    }
                    else
                    {
                        l.Add(pc.uid);
                        pc.ResetMark(7);
                    }

                    if (int.Parse(((XmlElement)item).GetAttribute("des")) == 1)
                    {
                        pc.SetMark(8);
                    }
                    else
                    {
                        de.Add(pc.uid);
                        pc.ResetMark(8);
                    }

                    TerminalDao.UpdateMark(uid, pc.mark);
                }
                catch (Exception)
                { }
            }

            // Unlike the delete paths, this passes false as the third argument, along with the
            // uids switched off for each setting.
            AuthService.GetInstance().UnAuthPCs(l, de, false);

            result.error = TSError.TS_ERROR_SUCCESS;

            return result;
        }
    }
}
