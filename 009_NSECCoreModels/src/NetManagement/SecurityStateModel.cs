using NSEC.Core.PO;
using NSEC.Core.Services;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using NSEC.Core.Util;
using NSEC.Util;

namespace NSEC.Core.Models.NetManagement
{
    /// <summary>
    /// 反病毒软件信息
    /// </summary>
    public class AntiVirusInfo
    {
        public string Name { get; set; }    //杀毒软件名称
        public int State { get; set; }      //杀毒软件状态(0未启动,1启动)
    }
    /// <summary>
    /// 安全状态信息
    /// </summary>
    public class SecurityStateDao : ICloneable
    {
        public string DeptName { get; set; }
        public string UserName { get; set; }
        public string Timestemp { get; set; } // 时间
        public string Name { get; set; } //名称
        public string Number { get; set; } //计算机数量
        public int count { get; set; } //计算机总数
        public int FirewallState { get; set; } //防火墙状态(0关闭,1开启)
        public int AntiVirus { get; set; }     //是否安装杀毒软件(0未安装,1安装)
        public List<AntiVirusInfo> lstAntiVirus = new List<AntiVirusInfo>(); //反病毒软件信息
        public string AntiVirusState { get; set; }   //杀毒软件状态(0停止,1运行)
        public int Multiuser { get; set; }   //多用户是否在使用
        public int Guest { get; set; }    //guest账户是否启用
        public int Proxy { get; set; }    //Internet代理是否启用

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
    public class SecurityStateModel
    {
        /// <summary>
        /// 得到全部
        /// </summary>
        /// <param name="id">0防火墙 1杀毒软件 2来宾用户 3多用户 4internet代理</param>
        public static List<SecurityStateDao> GetAllSecurityState(int id)
        {
            List<SecurityStateDao> lstData = new List<SecurityStateDao>();
            List<Terminal> tList = TerminalPool.GetInstance().GetNormalComputers();
            foreach (Terminal node in tList)
            {
                if (string.IsNullOrEmpty(node.additional))
                {
                    continue;
                }
                XmlDocument doc = new XmlDocument();
                string strXML = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(node.additional));
                doc.LoadXml(strXML);
                XmlElement root = (XmlElement)doc.SelectSingleNode("DetailInfo");
                if (root != null)
                {
                    SecurityStateDao dao = new SecurityStateDao();
                    dao.DeptName = node.deptName;
                    dao.UserName = node.userName;
                    dao.Timestemp = root.GetAttribute("UpdateTime");
                    XmlElement eleSecurityState = (XmlElement)root.SelectSingleNode("SecurityState");
                    if (eleSecurityState != null)
                    {
                        dao.FirewallState = Util.CommonUtil.AttributesZero(eleSecurityState.Attributes["Firewall"]);
                        dao.Multiuser = Util.CommonUtil.AttributesZero(eleSecurityState.Attributes["Multiuser"]);
                        dao.Guest = Util.CommonUtil.AttributesZero(eleSecurityState.Attributes["Guest"]);
                        dao.Proxy = Util.CommonUtil.AttributesZero(eleSecurityState.Attributes["Proxy"]);
                        XmlElement eleAV_Info = (XmlElement)eleSecurityState.SelectSingleNode("AV_Info");
                        if (eleAV_Info != null)
                        {
                            dao.AntiVirus = Util.CommonUtil.AttributesZero(eleAV_Info.Attributes["install"]);
                            foreach (XmlElement item in eleAV_Info)
                            {
                                AntiVirusInfo anVirus = new AntiVirusInfo();
                                anVirus.Name = item.Attributes["name"].Value.ToString();
                                anVirus.State = Util.CommonUtil.AttributesZero(item.Attributes["running"]);
                                dao.lstAntiVirus.Add(anVirus);
                            }
                        }
                    }

                    if (id == 0)
                    {
                        dao.Name = "防火墙";//名称
                        dao.Number = dao.FirewallState == 0 ? "关闭" : "开启";
                        lstData.Add(dao);
                    }
                    else if (id == 1)
                    {
                        dao.Name = "杀毒软件";//名称
                        if (dao.lstAntiVirus.Count == 0 || dao.AntiVirus == 0)
                        {
                            dao.Number = "未安装";
                            dao.AntiVirusState = "-";
                            lstData.Add(dao);
                        }
                        else
                        {
                            foreach (var item in dao.lstAntiVirus)
                            {
                                SecurityStateDao data = new SecurityStateDao();
                                data.DeptName = dao.DeptName;
                                data.UserName = dao.UserName;
                                data.Number = dao.AntiVirus == 0 ? "未安装" : item.Name;
                                data.AntiVirusState = item.State == 0 ? "停止" : "运行";
                                lstData.Add(data);
                            }
                        }
                    }
                    else if (id == 2)
                    {
                        dao.Name = "来宾用户";
                        dao.Number = dao.Guest == 0 ? "关闭" : "开启";
                        lstData.Add(dao);
                    }
                    else if (id == 3)
                    {
                        dao.Name = "多用户";
                        dao.Number = dao.Multiuser == 0 ? "关闭" : "开启";
                        lstData.Add(dao);
                    }
                    else if (id == 4)
                    {
                        dao.Name = "Internet 代理";
                        dao.Number = dao.Proxy == 0 ? "关闭" : "开启";
                        lstData.Add(dao);
                    }
                }
            }
            return lstData;
        }
    }
}
