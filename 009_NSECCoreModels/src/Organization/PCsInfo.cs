/*
 * Builds the rows of the computer list from TerminalPool. GetSeniorPcs picks a set of Terminal
 * objects by user type, copies their identity fields, and builds a license description from the
 * NIS, DES and DTS checks. When a terminal carries additional data, GetAdditioanl decodes it from
 * Base64-encoded UTF-8 XML to fill the detail columns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Linq;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.Util;


namespace NSEC.Core.Models.Organization
{
    public class PCsInfo
    {
        /// <summary>
        /// 获取包括continuum及nis的pc
        /// </summary>
        public static List<TerminalInfoData> GetSeniorPcs(Models.Common.UserType type = Models.Common.UserType.Nis)
        {
            List<TerminalInfoData> pcsInfo = new List<TerminalInfoData>();
            List<Terminal> oPcs;
            // Both takes every computer whose uid does not contain NAC_; any value without its own
            // case falls back to the same list as Nis.
            switch (type)
            {
                case Models.Common.UserType.Both:// continuum + nis
                    oPcs = TerminalPool.GetInstance().GetAllComputers().Where(pc => !pc.uid.Contains("NAC_")).ToList();
                    break;
                case Models.Common.UserType.Nis:
                    oPcs = TerminalPool.GetInstance().GetNormalComputers();
                    break;
                case Models.Common.UserType.Des:
                    oPcs = TerminalPool.GetInstance().GetDesComputers();
                    break;
                default:
                    oPcs = TerminalPool.GetInstance().GetNormalComputers();
                    break;
            }

            foreach (var item in oPcs)
            {
                // Uname/UnameN and Dept/DeptN start equal; BatchModifyUsers treats a row as edited
                // only when one of the N copies has been changed to differ from its original.
                TerminalInfoData temp = new TerminalInfoData()
                {
                    Uid = item.uid,
                    Uname = item.userName,
                    UnameN = item.userName,
                    Dept = item.deptName,
                    DeptN = item.deptName,
                    Ip = item.ip
                };

                // The description joins the granted kinds with spaces and ends with 授权. NIS plus
                // DTS gives the PcInfo008 text, a space, RTS, then 授权; a terminal with none of
                // them gives 无授权.
                if (item.IsNISAuth())
                    temp.licenseDes = NSEC.MP.Common.TextResources.PcInfo008;
                if (item.IsDESAuth())
                {
                    if (!string.IsNullOrEmpty(temp.licenseDes))
                        temp.licenseDes += " ";
                    temp.licenseDes += NSEC.MP.Common.TextResources.PcInfo009;
                }
                if (item.IsDTSAuth())
                {
                    if (!string.IsNullOrEmpty(temp.licenseDes))
                        temp.licenseDes += " ";
                    temp.licenseDes += "RTS";
                }
                if (string.IsNullOrEmpty(temp.licenseDes))
                    temp.licenseDes += "无";
                temp.licenseDes += "授权";

                if (!string.IsNullOrEmpty(item.additional))
                {
                    TerminalInfoData tempinfo = GetAdditioanl(item.additional);
                    temp.Pc = tempinfo.Pc;
                    temp.Mac = tempinfo.Mac;
                    temp.Dtc = tempinfo.Dtc;
                    temp.Rts = tempinfo.Rts;
                    temp.Age = tempinfo.Age;
                    temp.Pf = tempinfo.Pf;
                    temp.Fs = tempinfo.Fs;
                    temp.Comment = tempinfo.Pc;
                }

                pcsInfo.Add(temp);
            }

            return pcsInfo;
        }

        /// <summary>
        /// Decodes a terminal's additional string and reads the attributes of the DetailInfo
        /// element, using - for any that are missing. Any failure, including bad Base64 or a
        /// missing DetailInfo element, is logged, and the item is returned with only the fields set
        /// before the failure.
        /// </summary>
        public static TerminalInfoData GetAdditioanl(string additional)
        {
            TerminalInfoData item = new TerminalInfoData();
            XmlDocument xd = new XmlDocument();
            try
            {
                string strXml = Encoding.UTF8.GetString(Convert.FromBase64String(additional));
                xd.LoadXml(strXml);
                XmlElement xe = (XmlElement)xd.SelectSingleNode("DetailInfo");

                item.Pc = CommonUtil.IsNullAttributes(xe.Attributes["pcname"], "-");
                item.Mac = CommonUtil.IsNullAttributes(xe.Attributes["mac"], "-");
                item.Dtc = CommonUtil.IsNullAttributes(xe.Attributes["DTC"], "-");
                item.Rts = CommonUtil.IsNullAttributes(xe.Attributes["RTS"], "-");
                item.Age = CommonUtil.IsNullAttributes(xe.Attributes["AGE"], "-");

                // PF and FS map the value 1 to one label and any other present value to the other.
                if (xe.Attributes["PF"] == null)
                    item.Pf = "-";
                else
                    item.Pf = xe.Attributes["PF"].Value.Equals("1") ? "开启" : "关闭";

                if (xe.Attributes["FS"] == null)
                    item.Fs = "-";
                else
                    item.Fs = xe.Attributes["FS"].Value.Equals("1") ? "开启" : "关闭";
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, "PCINFO_GET_ERROR!!" + ex.Message);
            }
            return item;
        }
    }
}
