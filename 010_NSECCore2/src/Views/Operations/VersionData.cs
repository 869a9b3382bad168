/*
 * Groups PC terminals by client version for display. The first pass finds the five highest
 * distinct parseable Rts values. The second pass builds one VersionInfo per terminal: terminals on
 * one of those versions are labelled with their version and listed first, in input order. All
 * others, including those with empty or unparseable values, follow with the label "其他".
 */
using System.Collections.Generic;
using NSEC.Core.Models.Common;
using System.Linq;
using NSEC.Core.Models.Organization;
using System;
using NSEC.Core.PO; 

namespace NSEC.Core2.Views.Operations
{
    /// <summary>
    /// 版本信息处理类
    /// </summary>
    public class VersionData
    {
        /// <summary>
        /// 处理版本新信息
        /// </summary>
        /// <returns></returns>
        public static List<VersionInfo> version()
        {
            List<VersionInfo> versionInfoList = new List<VersionInfo>();
            // Only terminals of type PC are read, and both passes below work on this same list.
            List<TerminalInfoData> terminalInfoList = PCsInfo.GetSeniorPcs(UserType.PC);

            List<VersionInfo> version = new List<VersionInfo>();
            List<VersionInfo> vertionrts = new List<VersionInfo>();
            foreach (TerminalInfoData terminalInfo in terminalInfoList)
            {
                VersionInfo versionInfo = new VersionInfo();
                Version parsed;
                // Rts values containing "-", empty ones and ones that are not a dotted version of
                // numbers are left out of the ranking.
                if (!string.IsNullOrEmpty(terminalInfo.Rts) && !terminalInfo.Rts.Contains("-") && Version.TryParse(terminalInfo.Rts, out parsed))
                {
                    versionInfo.Rts = terminalInfo.Rts;
                    vertionrts.Add(versionInfo);
                }
            }
            // The five highest distinct versions, compared part by part, are kept; each terminal
            // on one of them is listed under its own version.
            List<string> mylist = (from v in (from x in vertionrts
                                              group x by x.Rts into y
                                              select new VersionInfo { Rts = y.Key })
                                   orderby Version.Parse(v.Rts) descending
                                   select v).Take(5).Select(versionInfo => versionInfo.Rts).ToList();
            foreach (TerminalInfoData terminalInfo in terminalInfoList)
            {
                VersionInfo versionInfo = new VersionInfo();
                versionInfo.uid = terminalInfo.Uid;
                versionInfo.username = terminalInfo.UnameN;
                versionInfo.ip = terminalInfo.Ip;
                versionInfo.deptname = terminalInfo.DeptN;
                versionInfo.Rts = terminalInfo.Rts;
                // A null, empty or excluded Rts is never in mylist, so that terminal falls into
                // the second check and is labelled as other.
                if (mylist.Contains(terminalInfo.Rts))
                {
                    versionInfo.message = terminalInfo.Rts;
                    versionInfoList.Add(versionInfo);
                }
                if (!mylist.Contains(terminalInfo.Rts))
                {
                    versionInfo.message = "其他";
                    version.Add(versionInfo);
                }
            }
            // The top-five group comes first and the other terminals are appended after it, so
            // each terminal appears exactly once.
            versionInfoList.AddRange(version);
            return versionInfoList;
        }
    }
}
