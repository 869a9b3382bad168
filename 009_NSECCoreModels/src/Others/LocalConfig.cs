/*
 * Holds the client's local settings in one eagerly created instance, which is loaded from an
 * encrypted XML file and written back to it. The constructor first runs Parse, which reads the
 * older flat layout: the server address on the root element and a single login on the logon
 * element. It then runs Parse2, which reads the newer layout of server elements with admin
 * children under logon and overrides the address and login fields from the selected entries. Save
 * and SaveLogon write the flat layout and SaveLogon2 writes the server-list layout, each rewriting
 * the whole file. The Modify and Delete helpers only change ServerList in memory. GetServInfo
 * turns the chosen address into AppProfile and NSTP connection values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.Util;
using ValueType = NSEC.Core.Services.ValueType;

namespace NSEC.Core.Models.Others
{
    public class LocalConfig
    {

        /// <summary>
        /// Built by the static initializer, so the two parse passes run once, on first use of the
        /// class; GetInstance always returns this same object.
        /// </summary>
        private static readonly LocalConfig instance = new LocalConfig();
        /// <summary>
        /// Application base directory with any trailing slash removed, then \Config\config.cfg
        /// appended; as an instance field initializer it is set before the constructor body calls
        /// Parse.
        /// </summary>
        private readonly string configFile =
            AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/')
            + "\\Config\\config.cfg";

        /// <summary>
        /// An IP literal or a host name depending on IPorType; both are set by Parse and then
        /// replaced by the selected server in Parse2.
        /// </summary>
        public string IPorWID = "127.0.0.1";
        public IPServerType IPorType;

        public bool CloseExit = false;
        public bool CloseTip = true;
        public string SkinName = "Office 2013";
        public int Exp = 0;
        public string Language = "zh-CN";
        public int DPI = 1;

        public bool RtsNote = true;

        /// <summary>
        /// Parse fills these from the logon element's attributes; Parse2 replaces them with the
        /// selected admin's values and uses them as defaults for admins that lack an attribute.
        /// </summary>
        public bool LogonSavePsw = false;
        public bool LogonAuto = false;
        public string LogonUserName = "";
        public string LogonPassword = "";

        public bool MailTip = true;
        public UserSorting UserSort = UserSorting.Name;
        public int SwitchProductType = 1;

        public bool AgentAdmin = false;

        /// <summary>
        /// 0代表管理员登录,1代表二级管理员自动登录
        /// </summary>
        public int LogonType = 1;

        /// <summary>
        /// Filled by Parse2, which adds one selected entry built from IPorWID and IPorType when the
        /// file yields no server elements.
        /// </summary>
        public List<ServerDao> ServerList = new List<ServerDao>();

        public static LocalConfig GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Order matters: Parse2 reuses what Parse set, such as the flat login fields as per-admin
        /// defaults and IPorWID and IPorType for the fallback server entry.
        /// </summary>
        private LocalConfig()
        {
            Parse();
            Parse2();
        }

        /// <summary>
        /// A missing or unreadable file makes GetXml throw, and any failure is logged as
        /// CONFIG_FILE_MISSING; settings read before the failure keep their new values, and the
        /// rest keep their defaults.
        /// </summary>
        private void Parse()
        {
            try
            {
                var xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(GetXml());
                var configNode = (XmlElement)xmlDoc.SelectSingleNode("config");
                if (configNode == null)
                    return;
                IPorWID = StringDefaultValue(ValueType.NullOrEmpty, configNode.GetAttribute("ServIP"), "127.0.0.1");
                if (configNode.Attributes["ServType"] == null)
                {
                    IPAddress address;
                    IPorType = IPAddress.TryParse(IPorWID, out address)
                        ? IPServerType.IP
                        : IPServerType.PublicDomain;
                }
                else
                {
                    IPorType = (IPServerType)int.Parse(configNode.GetAttribute("ServType"));
                }
                CloseExit = StringToBool(configNode.GetAttribute("CloseExit"), CloseExit);
                CloseTip = StringToBool(configNode.GetAttribute("CloseTip"), CloseTip);
                RtsNote = StringToBool(configNode.GetAttribute("RtsNote"), RtsNote);
                SkinName = StringDefaultValue(ValueType.NullOrEmpty, configNode.GetAttribute("SkinName"), SkinName);
                Exp = StringToInt(configNode.GetAttribute("Exp"), Exp);
                // Language falls back to zh-CN when empty, and the check below also maps any value
                // other than zh-CN or en-US to zh-CN.
                Language = StringDefaultValue(ValueType.NullOrEmpty, configNode.GetAttribute("Language"), "zh-CN");
                DPI = StringToInt(configNode.GetAttribute("DPI"), DPI);
                if (!Language.Equals("zh-CN") && !Language.Equals("en-US"))
                {
                    Language = "zh-CN";
                }

                // GetAttribute returns an empty string for an absent attribute, so each helper
                // below then keeps the current field value.
                var logonNode = (XmlElement)configNode.SelectSingleNode("logon");
                if (logonNode != null)
                {
                    LogonSavePsw = StringToBool(logonNode.GetAttribute("LogonSavePsw"), LogonSavePsw);
                    LogonAuto = StringToBool(logonNode.GetAttribute("LogonAuto"), LogonAuto);
                    LogonUserName = StringDefaultValue(ValueType.NullOrEmpty, logonNode.GetAttribute("LogonUserName"),
                        LogonUserName);
                    LogonPassword = StringDefaultValue(ValueType.NullOrEmpty, logonNode.GetAttribute("LogonPassword"),
                        LogonPassword);
                }
                var monitorNode = (XmlElement)configNode.SelectSingleNode("monitor");
                if (monitorNode != null)
                {
                    MailTip = StringToBool(monitorNode.GetAttribute("MailTip"), MailTip);
                }
                var userNode = (XmlElement)configNode.SelectSingleNode("user");
                if (userNode != null)
                {
                    // A missing or non-numeric sort attribute makes Convert.ToInt16 throw, which
                    // skips the SwitchProductType read below.
                    UserSort = (UserSorting)Convert.ToInt16(userNode.GetAttribute("sort"));
                }

                var SwitchProductTypeNode = (XmlElement)configNode.SelectSingleNode("SwitchProductType");
                if (SwitchProductTypeNode != null)
                {
                    // SwitchProductType is stored as element text, not as an attribute.
                    SwitchProductType = Convert.ToInt32(SwitchProductTypeNode.InnerText);
                }
            }
            catch
            {
                Logger.Log(LOG_LEVEL.Error, "CONFIG_FILE_MISSING!!");
            }
        }

        /// <summary>
        /// Alias for SaveLogon, so it writes the flat layout without ServerList.
        /// </summary>
        public bool Save()
        {
            return SaveLogon();
        }

        /// <summary>
        /// Writes every field in the flat layout, encrypts the XML with DesMethod and overwrites
        /// the file; any failure returns false without logging. No server elements are written, so
        /// a later load rebuilds ServerList from the root ServIP alone.
        /// </summary>
        public bool SaveLogon()
        {
            var rtnFlag = false;
            try
            {
                var doc = new XmlDocument();

                var configNode = doc.CreateElement("config");
                configNode.SetAttribute("ServIP", IPorWID);
                // The enum is stored as its integer, which Parse reads back with int.Parse; bools
                // are written as True or False, which Boolean.Parse accepts.
                configNode.SetAttribute("ServType", ((int)IPorType).ToString());
                configNode.SetAttribute("CloseExit", CloseExit.ToString());
                configNode.SetAttribute("CloseTip", CloseTip.ToString());
                configNode.SetAttribute("RtsNote", RtsNote.ToString());
                configNode.SetAttribute("SkinName", SkinName);
                configNode.SetAttribute("Exp", Exp.ToString());
                configNode.SetAttribute("Language", Language);
                configNode.SetAttribute("DPI", DPI.ToString());
                doc.AppendChild(configNode);

                var logonNode = doc.CreateElement("logon");
                logonNode.SetAttribute("LogonSavePsw", LogonSavePsw.ToString());
                logonNode.SetAttribute("LogonAuto", LogonAuto.ToString());
                logonNode.SetAttribute("LogonUserName", LogonUserName);
                logonNode.SetAttribute("LogonPassword", LogonPassword);
                configNode.AppendChild(logonNode);

                var monitorNode = doc.CreateElement("monitor");
                monitorNode.SetAttribute("MailTip", MailTip.ToString());
                configNode.AppendChild(monitorNode);

                var userNode = doc.CreateElement("user");
                userNode.SetAttribute("sort", ((int)UserSort).ToString());
                configNode.AppendChild(userNode);

                var SwitchProductTypeNode = doc.CreateElement("SwitchProductType");
                SwitchProductTypeNode.InnerText = (SwitchProductType).ToString();
                configNode.AppendChild(SwitchProductTypeNode);

                SaveXml(DesMethod.Encrypt(doc.InnerXml));
                rtnFlag = true;
            }
            catch
            {
            }

            return rtnFlag;
        }

        /// <summary>
        /// Returns the decrypted file text. When decryption yields null or empty, the raw file text
        /// is returned instead, so a plain XML file also loads. Any failure is rethrown as a bare
        /// Exception, which the parse methods catch.
        /// </summary>
        private string GetXml()
        {
            try
            {
                var cipher = DesMethod.GetDesAppsByFile(configFile);
                var re = DesMethod.Decrypt(cipher);
                return string.IsNullOrEmpty(re) ? cipher : re;
            }
            catch
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Overwrites the whole file with the encrypted text; failures such as a missing Config
        /// directory surface as a bare Exception, which the save methods turn into a false return.
        /// </summary>
        private void SaveXml(string des)
        {
            try
            {
                using (var reader = new StreamWriter(configFile))
                {
                    reader.Write(des);
                    reader.Flush();
                    reader.Close();
                }
            }
            catch
            {
                throw new Exception();
            }
        }

        private void Parse2()
        {
            try
            {
                var xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(GetXml());
                var configNode = (XmlElement)xmlDoc.SelectSingleNode("config");
                if (configNode == null)
                    return;
                CloseExit = StringToBool(configNode.GetAttribute("CloseExit"), CloseExit);
                CloseTip = StringToBool(configNode.GetAttribute("CloseTip"), CloseTip);
                RtsNote = StringToBool(configNode.GetAttribute("RtsNote"), RtsNote);
                SkinName = StringDefaultValue(ValueType.NullOrEmpty, configNode.GetAttribute("SkinName"), SkinName);
                Exp = StringToInt(configNode.GetAttribute("Exp"), Exp);
                Language = StringDefaultValue(ValueType.NullOrEmpty, configNode.GetAttribute("Language"), "zh-CN");
                DPI = StringToInt(configNode.GetAttribute("DPI"), DPI);
                if (!Language.Equals("zh-CN") && !Language.Equals("en-US"))
                {
                    Language = "zh-CN";
                }

                var logonNode = (XmlElement)configNode.SelectSingleNode("logon");
                if (logonNode != null)
                {
                    // Each child of logon is treated as a server element, and each child of a
                    // server as an admin element.
                    foreach (XmlElement serverNode in logonNode)
                    {
                        //解析ServerNode
                        var serverDao = new ServerDao();
                        serverDao.IPorWID = StringDefaultValue(ValueType.NullOrEmpty, serverNode.GetAttribute("ServIP"),
                            "127.0.0.1");
                        if (serverNode.Attributes["ServType"] == null)
                        {
                            IPAddress address;
                            serverDao.IPorType = IPAddress.TryParse(serverDao.IPorWID, out address)
                                ? IPServerType.IP
                                : IPServerType.PublicDomain;
                        }
                        else
                        {
                            serverDao.IPorType = (IPServerType)int.Parse(serverNode.GetAttribute("ServType"));
                        }
                        serverDao.selected = StringToBool(serverNode.GetAttribute("Selected"), serverDao.selected);
                        foreach (XmlElement logonAdmin in serverNode)
                        {
                            //解析AdminNode
                            var adminUserDao = new AdminUserDao();
                            // Missing admin attributes default to the flat login fields. A
                            // selected admin overwrites those fields below, so admins read after
                            // it inherit its values for any attribute they lack.
                            adminUserDao.LogonSavePsw = StringToBool(logonAdmin.GetAttribute("LogonSavePsw"),
                                LogonSavePsw);
                            adminUserDao.LogonAuto = StringToBool(logonAdmin.GetAttribute("LogonAuto"), LogonAuto);
                            adminUserDao.LogonUserName = StringDefaultValue(ValueType.NullOrEmpty,
                                logonAdmin.GetAttribute("LogonUserName"), LogonUserName);
                            adminUserDao.LogonPassword = StringDefaultValue(ValueType.NullOrEmpty,
                                logonAdmin.GetAttribute("LogonPassword"), LogonPassword);
                            adminUserDao.LogonSelected = StringToBool(logonAdmin.GetAttribute("Selected"),
                                adminUserDao.LogonSelected);
                            serverDao.admins.Add(adminUserDao);
                            // If several admins are marked selected, the last one read wins for
                            // the flat login fields.
                            if (adminUserDao.LogonSelected)
                            {
                                LogonSavePsw = adminUserDao.LogonSavePsw;
                                LogonAuto = adminUserDao.LogonAuto;
                                LogonUserName = adminUserDao.LogonUserName;
                                LogonPassword = adminUserDao.LogonPassword;
                            }
                        }

                        // Likewise the last selected server sets the address GetServInfo uses;
                        // with none selected, the values from Parse stay.
                        if (serverDao.selected)
                        {
                            IPorWID = serverDao.IPorWID;
                            IPorType = serverDao.IPorType;
                        }
                        ServerList.Add(serverDao);
                    }
                }

                if (ServerList.Count <= 0)
                {
                    ServerList.Add(new ServerDao()
                    {
                        IPorType = IPorType,
                        IPorWID = IPorWID,
                        selected = true,
                    });
                }

                var monitorNode = (XmlElement)configNode.SelectSingleNode("monitor");
                if (monitorNode != null)
                {
                    MailTip = StringToBool(monitorNode.GetAttribute("MailTip"), MailTip);
                }
                var userNode = (XmlElement)configNode.SelectSingleNode("user");
                if (userNode != null)
                {
                    UserSort = (UserSorting)Convert.ToInt16(userNode.GetAttribute("sort"));
                }
                var SwitchProductTypeNode = (XmlElement)configNode.SelectSingleNode("SwitchProductType");
                if (SwitchProductTypeNode != null)
                {
                    SwitchProductType = Convert.ToInt32(SwitchProductTypeNode.InnerText);
                }
            }
            catch
            {
                Logger.Log(LOG_LEVEL.Error, "CONFIG_FILE_MISSING!!");
            }
        }

        /// <summary>
        /// Writes the server-list layout: the root keeps display settings but no ServIP or
        /// ServType, and each ServerList entry becomes a server element under logon, with one admin
        /// element per saved login. The flat Logon fields are not written; Parse2 rebuilds them
        /// from the selected admin on the next load. Returns false on any failure.
        /// </summary>
        public bool SaveLogon2()
        {
            var rtnFlag = false;
            try
            {
                var doc = new XmlDocument();

                var configNode = doc.CreateElement("config");
                configNode.SetAttribute("CloseExit", CloseExit.ToString());
                configNode.SetAttribute("CloseTip", CloseTip.ToString());
                configNode.SetAttribute("RtsNote", RtsNote.ToString());
                configNode.SetAttribute("SkinName", SkinName);
                configNode.SetAttribute("Exp", Exp.ToString());
                configNode.SetAttribute("Language", Language);
                configNode.SetAttribute("DPI", DPI.ToString());
                doc.AppendChild(configNode);

                var logonNode = doc.CreateElement("logon");
                configNode.AppendChild(logonNode);
                //保存ServerNode
                foreach (var server in ServerList)
                {
                    var serverNode = doc.CreateElement("server");
                    serverNode.SetAttribute("ServIP", server.IPorWID);
                    serverNode.SetAttribute("ServType", ((int)server.IPorType).ToString());
                    serverNode.SetAttribute("Selected", server.selected.ToString());
                    logonNode.AppendChild(serverNode);
                    //保存AdminNode
                    foreach (var admin in server.admins)
                    {
                        var adminNode = doc.CreateElement("admin");
                        adminNode.SetAttribute("LogonSavePsw", admin.LogonSavePsw.ToString());
                        adminNode.SetAttribute("LogonAuto", admin.LogonAuto.ToString());
                        adminNode.SetAttribute("LogonUserName", admin.LogonUserName);
                        adminNode.SetAttribute("LogonPassword", admin.LogonPassword);
                        adminNode.SetAttribute("Selected", admin.LogonSelected.ToString());
                        serverNode.AppendChild(adminNode);
                    }
                }

                var monitorNode = doc.CreateElement("monitor");
                monitorNode.SetAttribute("MailTip", MailTip.ToString());
                configNode.AppendChild(monitorNode);

                var userNode = doc.CreateElement("user");
                userNode.SetAttribute("sort", ((int)UserSort).ToString());
                configNode.AppendChild(userNode);

                var SwitchProductTypeNode = doc.CreateElement("SwitchProductType");
                SwitchProductTypeNode.InnerText = (SwitchProductType).ToString();
                configNode.AppendChild(SwitchProductTypeNode);

                SaveXml(DesMethod.Encrypt(doc.InnerXml));
                rtnFlag = true;
            }
            catch
            {
            }

            return rtnFlag;
        }

        /// <summary>
        /// Resolves IPorWID into AppProfile.ServIP according to IPorType and returns false when
        /// that fails. NSTP.IP and NSTP.PORT are copied from AppProfile after the switch in every
        /// case, so after a failure they carry whatever AppProfile already held.
        /// </summary>
        public bool GetServInfo()
        {
            bool flags = true;
            try
            {
                switch (IPorType)
                {
                    case IPServerType.IP:
                        //如果是直接输入内网IP地址,则直接赋值连接
                        IPAddress address;
                        // The IP type needs a literal address; a host name here returns false
                        // without any lookup.
                        if (IPAddress.TryParse(IPorWID, out address))
                        {
                            AppProfile.ServIP = IPorWID;
                        }
                        else
                        {
                            flags = false;
                        }
                        break;
                    case IPServerType.PrivateDomain:
                        //如果是内网域名,则每次均重新获取内网IP
                        var tempString = WebAPI.GetNDNS(IPorWID);
                        // The lookup runs on every call rather than being cached, and an empty
                        // reply returns false.
                        if (!string.IsNullOrEmpty(tempString))
                        {
                            //如: ip=10.100.4.80&saas=1&port_master=7788&port_transit=8088&port_hb=8288&db_name=DF64A5A8154D5E641CF1E
                            var array = tempString.Split('&').Where(s => !string.IsNullOrEmpty(s)).ToArray();
                            foreach (var s in array)
                            {
                                var index = s.IndexOf('=') + 1;
                                if (s.Contains("ip"))
                                {
                                    AppProfile.ServIP = s.Substring(index);
                                }
                                else if (s.Contains("saas"))
                                {
                                    // SaaSMode changes only when a saas pair is present; otherwise
                                    // it keeps its earlier value.
                                    AppProfile.SaaSMode = (s.Substring(index).Equals("1"));
                                }
                            }
                            //是否为SaaS模式
                            if (AppProfile.SaaSMode)
                            {
                                // Ports are taken only in SaaS mode; a non-numeric port makes
                                // Convert.ToInt32 throw, which returns false through the catch.
                                foreach (var s in array)
                                {
                                    var index = s.IndexOf('=') + 1;
                                    if (s.Contains("port_hb"))
                                    {
                                        AppProfile.HBPort = Convert.ToInt32(s.Substring(index));
                                    }
                                    else if (s.Contains("port_master"))
                                    {
                                        AppProfile.MasterPort = Convert.ToInt32(s.Substring(index));
                                    }
                                    else if (s.Contains("port_transit"))
                                    {
                                        AppProfile.TransitPort = Convert.ToInt32(s.Substring(index));
                                    }
                                }
                            }
                        }
                        else
                        {
                            flags = false;
                        }
                        break;
                    case IPServerType.PublicDomain:
                        // Uses the first address DNS returns; a lookup failure or an empty list
                        // throws into the catch.
                        AppProfile.ServIP = Dns.GetHostEntry(IPorWID).AddressList[0].ToString();
                        break;
                }
            }
            catch (Exception e)
            {
                flags = false;
                Logger.Log(LOG_LEVEL.Error, "IP_GET_ERROR!!" + e.Message);
            }
            NSTP.IP = AppProfile.ServIP;
            NSTP.PORT = AppProfile.MasterPort;
            return flags;
        }

        /// <summary>
        /// Returns repValue when rawString meets the condition chosen by type. With NullOrEmpty
        /// both null and "" are replaced, so "" with default "zh-CN" gives "zh-CN", while "en-US"
        /// is kept.
        /// </summary>
        private string StringDefaultValue(ValueType type, string rawString, string repValue)

        {
            if (type == ValueType.Null && rawString == null)
            {
                return repValue;
            }
            if (type == ValueType.Empty && rawString == string.Empty)
            {
                return repValue;
            }
            if (type == ValueType.NullOrEmpty && string.IsNullOrEmpty(rawString))
            {
                return repValue;
            }
            return rawString;
        }

        /// <summary>
        /// Returns repValue when rawString is empty or unparsable: "96" gives 96, while "abc" or ""
        /// gives repValue.
        /// </summary>
        private int StringToInt(string rawString, int repValue)
        {
            try
            {
                if (!string.IsNullOrEmpty(rawString))
                {
                    return int.Parse(rawString);
                }
            }
            catch
            {
            }
            return repValue;
        }

        /// <summary>
        /// Boolean.Parse accepts True or False in any letter case, so "true" gives true; "1", "yes"
        /// or an empty string give repValue.
        /// </summary>
        private bool StringToBool(string rawString, bool repValue)
        {
            try
            {
                if (!string.IsNullOrEmpty(rawString))
                {
                    return Boolean.Parse(rawString);
                }
            }
            catch
            {
            }
            return repValue;
        }

        /// <summary>
        /// Removes the first entry equal to server; ServerDao does not override Equals, so only
        /// that same object matches. Selection is not reassigned, and nothing is saved.
        /// </summary>
        public void DeleteServer(ServerDao server)
        {
            ServerList.Remove(server);
        }

        /// <summary>
        /// Selects every entry whose IPorWID equals the given one and updates its type; all other
        /// entries are deselected. With no match, a new selected entry with no admins is appended.
        /// For example, with A selected and B listed, passing B's address selects B and clears A.
        /// Changes stay in memory until SaveLogon2.
        /// </summary>
        public void ModifyServer(ServerDao server)
        {
            bool insert = false;

            foreach (var serverDao in ServerList)
            {
                if (serverDao.IPorWID == server.IPorWID)
                {
                    insert = true;
                    serverDao.IPorType = server.IPorType;
                    serverDao.selected = true;
                }
                else
                {
                    serverDao.selected = false;
                }
            }
            if (!insert)
            {
                ServerList.Add(new ServerDao()
                {
                    IPorWID = server.IPorWID,
                    IPorType = server.IPorType,
                    selected = true
                });
            }
        }

        /// <summary>
        /// Removes admin only from the first selected server, matching by object reference; if no
        /// server is selected, nothing changes.
        /// </summary>
        public void DeleteAdmin(AdminUserDao admin)
        {
            foreach (var serverDao in ServerList)
            {
                if (serverDao.selected)
                {
                    serverDao.admins.Remove(admin);
                    break;
                }
            }
        }

        /// <summary>
        /// Works on the first selected server only. The admin whose LogonUserName matches is
        /// updated and selected, every other admin there is deselected, and an unknown user name is
        /// appended as a new selected admin. The flat Logon fields are not changed here, and with
        /// no selected server the call does nothing.
        /// </summary>
        public void ModifyAdmin(AdminUserDao admin)
        {
            bool insert = false;

            foreach (var serverDao in ServerList)
            {
                if (serverDao.selected)
                {
                    foreach (var adminUserDao in serverDao.admins)
                    {
                        if (adminUserDao.LogonUserName == admin.LogonUserName)
                        {
                            insert = true;
                            adminUserDao.LogonSelected = true;
                            adminUserDao.LogonAuto = admin.LogonAuto;
                            adminUserDao.LogonSavePsw = admin.LogonSavePsw;
                            adminUserDao.LogonPassword = admin.LogonPassword;
                        }
                        else
                        {
                            adminUserDao.LogonSelected = false;
                        }
                    }
                    if (!insert)
                    {
                        var newAdmin = new AdminUserDao()
                        {
                            LogonSelected = true,
                            LogonAuto = admin.LogonAuto,
                            LogonUserName = admin.LogonUserName,
                            LogonSavePsw = admin.LogonSavePsw,
                            LogonPassword = admin.LogonPassword
                        };
                        serverDao.admins.Add(newAdmin);
                    }
                    break;
                }

            }
        }
    }
}
