/*
 * Describes one software rule: its identity, old and new versions, icon data and permission, plus
 * lists of crypt suffixes, sub-applications and two sets of AppRuleData entries, Apps and r3Apps,
 * each paired with its own sub-app list. All five lists start empty, and the other members keep
 * their type defaults until assigned.
 */
using System;
using System.Collections.Generic;

namespace NSEC.Core.Models.DLP
{
    public class SoftRuleData
    {
        public System.Collections.Generic.List<string> CryptSuffix = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<string> SubApps = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<AppRuleData> Apps = new System.Collections.Generic.List<AppRuleData>();
        public System.Collections.Generic.List<AppRuleData> r3Apps = new System.Collections.Generic.List<AppRuleData>();
        public System.Collections.Generic.List<string> R3SubApps = new System.Collections.Generic.List<string>();
        public string Guid { get; set; }
        public string Name { get; set; }
        public string Des { get; set; }
        public string Type { get; set; }
        public string Icon16 { get; set; }
        public int Official { get; set; }
        public string Version { get; set; }
        public string VersionOld { get; set; }
        public byte[] Icon { get; set; }
        public string OfficialImg { get; set; }  //   软件配置是否官方

        public RulePermission Permission;
    }
}
