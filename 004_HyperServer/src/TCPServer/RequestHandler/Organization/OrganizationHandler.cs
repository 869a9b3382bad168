/*
 * Builds the organization and terminal XML replies for management clients and applies department
 * moves. Both listing methods write the departments from a fresh
 * OrganizationDao.GetAllOrganizations read as item elements under Organizations.
 * GetOrganizationAndTerminals also refreshes TerminalPool and joins each terminal with its
 * ClientSession and with the session table from OSDao, writing the results under Terminals.
 * ModifyTerminalsOrganization parses a target department and a list of uids and passes them to
 * OrganizationDao.ModifyTerminalDept. Exceptions become TS_ERROR_EXCEPTION, and a failed
 * SessionManager check returns TS_ERROR_ACCESSDENIED before any work.
 */
using HyperServer.TCPServer.RequestHandler.Organization.PO;
using HyperServer.Service.Organization;
using HyperServer.Service.Others;
using HyperServer.TCPServer.RequestHandler.OS;
using HyperServer.PO;
using NSEC.Util;
using ServerCore;
using ServerCore.PO;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Collections;

namespace HyperServer.TCPServer.RequestHandler.Organization
{
    static class OrganizationHandler
    {
        public static ResponseInfo GetOrganizationAndTerminals(RequestInfo req)
        {
            ResponseInfo resp = new ResponseInfo();

            // An invalid session stops here, with no stream and no database access.
            if (!SessionManager.GetInstance().VerifySession(req.session))
            {
                resp.error = TSError.TS_ERROR_ACCESSDENIED;
                return resp;
            }

            try
            {
                XmlDocument doc = new XmlDocument();
                //根元素 OrganizationInfo
                XmlElement eleResult = doc.CreateElement("OrganizationInfo");
                doc.AppendChild(eleResult);
                //OrganizationInfo 的子元素 Organizations
                XmlElement eleOrganizations = doc.CreateElement("Organizations");
                eleResult.AppendChild(eleOrganizations);
                //Organizations的子元素
                List<OrganizationInfo> orgs = OrganizationDao.GetAllOrganizations();

                foreach (OrganizationInfo organizationInfo in orgs)
                {
                    XmlElement ele = doc.CreateElement("item");
                    ele.SetAttribute("ID", organizationInfo.id);
                    ele.SetAttribute("Parent", organizationInfo.parent);
                    ele.SetAttribute("Name", organizationInfo.name);
                    ele.SetAttribute("Additional", organizationInfo.additional);
                    eleOrganizations.AppendChild(ele);
                }

                //OrganizationInfo 的子元素 Terminals
                XmlElement eleTerminals = doc.CreateElement("Terminals");
                eleResult.AppendChild(eleTerminals);
                //Terminals的子元素
                TerminalPool.GetInstance().Refresh();

                // The session table is read once for all terminals and then looked up by uid
                // inside the loop.
                Hashtable tbWinSessions = OSDao.GetWinSessionInfo();
                foreach (Terminal t in TerminalPool.GetInstance().GetTerminals())
                {
                    // 正在删除的终端不添加到信息回复包中
                    if (t.IsDeleting())
                    {
                        continue;
                    }

                    ClientSession session = ClientSessionPool.GetInstance().GetSession(t.uid);
                    // A terminal with no live session gets a placeholder whose updateTime is now.
                    // offline_time then shows the moment of this request, and the other session
                    // fields keep their defaults.
                    if (session == null)
                    {
                        session = new ClientSession
                        {
                            updateTime = DateTime.Now
                        };
                    }
                    string strName = t.userName;
                    // The display name uses a non-empty custom_en from detailInfo when present and
                    // falls back to userName otherwise.
                    if (t.detailInfo != null && !string.IsNullOrEmpty(t.detailInfo.custom_en))
                    {
                        strName = t.detailInfo.custom_en;
                    }
                    XmlElement ele = doc.CreateElement("item");
                    ele.SetAttribute("uid", t.uid);
                    ele.SetAttribute("ip", t.ip);
                    ele.SetAttribute("mark", t.mark.ToString());
                    ele.SetAttribute("offline_time", session.updateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    ele.SetAttribute("status", session.activeStatus.ToString());
                    ele.SetAttribute("system_port", session.servPort.ToString());
                    ele.SetAttribute("user_port", session.userPort.ToString());
                    ele.SetAttribute("connection_type", session.connectionType.ToString());
                    ele.SetAttribute("name", strName);
                    ele.SetAttribute("version", t.version);
                    ele.SetAttribute("parent_id", t.dept);
                    ele.SetAttribute("device_name", t.pcName);
                    ele.SetAttribute("additional", t.additional);
                    // NTServer is written only when detailInfo exists, so clients must handle an
                    // item without it.
                    if (t.detailInfo != null)
                    {
                        ele.SetAttribute("NTServer", t.detailInfo.ntServer.ToString());
                    }
                    //RDP连接者信息
                    t.winSessions = tbWinSessions[t.uid] as TerminalWinSessions;
                    XmlElement eleWS = doc.CreateElement("win_sessions");

                    if (t.winSessions != null)
                    {
                        
                        foreach (WinSession ws in t.winSessions.lstWinSessions)
                        {
                            XmlElement eleItem = doc.CreateElement("session");
                            eleItem.SetAttribute("session_id", ws.session_id.ToString());
                            eleItem.SetAttribute("agent_port", ws.agent_port.ToString());
                            eleWS.AppendChild(eleItem);
                        }
                    }
                    // win_sessions is appended even when it is empty, so every terminal item has
                    // one.
                    ele.AppendChild(eleWS);

                    eleTerminals.AppendChild(ele);
                }

                resp.stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml));
                resp.error = TSError.TS_ERROR_SUCCESS;
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "GetOrganizationAndTerminals");
                // Any exception drops the partly built document: no stream is set and the code is
                // TS_ERROR_EXCEPTION.
                resp.error = TSError.TS_ERROR_EXCEPTION;
            }

            return resp;
        }

        public static ResponseInfo GetOrganization(RequestInfo req)
        {
            ResponseInfo resp = new ResponseInfo();

            try
            {
                XmlDocument doc = new XmlDocument();
                //根元素 OrganizationInfo
                XmlElement eleResult = doc.CreateElement("OrganizationInfo");
                doc.AppendChild(eleResult);
                //OrganizationInfo 的子元素 Organizations
                XmlElement eleOrganizations = doc.CreateElement("Organizations");
                eleResult.AppendChild(eleOrganizations);
                //Organizations的子元素
                List<OrganizationInfo> lstOrgs = OrganizationDao.GetAllOrganizations();
                foreach (OrganizationInfo organizationInfo in lstOrgs)
                {
                    XmlElement ele = doc.CreateElement("item");
                    ele.SetAttribute("ID", organizationInfo.id);
                    ele.SetAttribute("Parent", organizationInfo.parent);
                    ele.SetAttribute("Name", organizationInfo.name);
                    ele.SetAttribute("Additional", organizationInfo.additional);
                    eleOrganizations.AppendChild(ele);
                }

                resp.stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml));
                resp.error = TSError.TS_ERROR_SUCCESS;
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "GetOrganizationAndTerminals");
                resp.error = TSError.TS_ERROR_EXCEPTION;
            }

            return resp;
        }

        /// <summary>
        /// 修改终端列表所有分组
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static ResponseInfo ModifyTerminalsOrganization(RequestInfo req)
        {
            ResponseInfo resp = new ResponseInfo();

            if (!SessionManager.GetInstance().VerifySession(req.session))
            {
                resp.error = TSError.TS_ERROR_ACCESSDENIED;
                return resp;
            }

            try
            {
                XmlDocument doc = new XmlDocument();
                // The body root holds deptId and one child element per terminal with a uid
                // attribute. A non-element child fails the cast and ends in the catch.
                doc.Load(req.body);
                XmlElement xe = doc.DocumentElement;
                List<string> lstUIDs = new List<string>();
                string newDeptId = xe.GetAttribute("deptId");
                foreach (XmlNode node in xe.ChildNodes)
                {
                    string uid = ((XmlElement)node).GetAttribute("uid");
                    lstUIDs.Add(uid);
                }
                // Zero rows updated maps to TS_ERROR_DATABASE. That includes an empty uid list and
                // a database error that was logged.
                resp.error = OrganizationDao.ModifyTerminalDept(lstUIDs, newDeptId) ? TSError.TS_ERROR_SUCCESS : TSError.TS_ERROR_DATABASE;
            }
            catch
            {
                resp.error = TSError.TS_ERROR_EXCEPTION;
            }

            return resp;
        }
    }
}
