/*
 * Data holders for a DLP policy and a zone, with defaults set in their constructors. DlpPolicyInfo
 * keeps each switch as a string defaulting to "0", starts OutFile and Apps as new empty objects
 * and sets BackupSize to 100. ZoneData starts Valid at 1.
 */
using System.Collections.Generic;
using NSEC.Core.Models.Security;

namespace NSEC.Core.Models.DLP
{
    public class DlpPolicyInfo
    {
        /// <summary>
        /// ProcessDecrypt is the one member left unset, so it stays null until assigned.
        /// </summary>
        public DlpPolicyInfo()
        {
            OutFile = new OutFileData();
            Apps = new List<DlpRuleTreeData>();
            ApplyDecrypt = "0";
            DirectDecrypt = "0";
            BackupDecrypt = "0";
            IsBackUp = "0";
            IsSpecifiedSize = "0";
            BackupSize = 100;
            ApplyOutfile = "0";
            DirectOutfile = "0";
            BackupOutfile = "0";
            Delete = "0";
            FromNetwork = "0";
            Network = "0";
            Rar = "0";
            Closeapp = "0";
            AgentAdmin = "0";
            Print = "0";
            Shot = "0";
            Clipboard = "0";
            Net = "0";
        }

        public OutFileData OutFile { get; set; }
        /// <summary>
        /// Uses the same node type that DLPRuleTree builds for its software tree.
        /// </summary>
        public List<DlpRuleTreeData> Apps { get; set; }
        public string ApplyDecrypt { get; set; }
        public string DirectDecrypt { get; set; }
        public string ProcessDecrypt { get; set; }
        public string BackupDecrypt { get; set; }
        public string IsBackUp { get; set; }
        public string IsSpecifiedSize { get; set; }
        public decimal BackupSize { get; set; }
        public string ApplyOutfile { get; set; }
        public string DirectOutfile { get; set; }
        public string BackupOutfile { get; set; }
        public string Delete { get; set; }
        public string FromNetwork { get; set; }
        public string Network { get; set; }
        public string Rar { get; set; }
        public string Closeapp { get; set; }
        public string AgentAdmin { get; set; }
        public string Print { get; set; }
        public string Shot { get; set; }
        public string Clipboard { get; set; }
        public string Net { get; set; }
    }

    public class ZoneData
    {
        public ZoneData()
        {
            Valid = 1;
        }
        public int PolicyId { get; set; }
        public string Guid { get; set; }
        public string Name { get; set; }
        public string Des { get; set; }
        public string Parameter { get; set; }
        public int Valid { get; set; }
    }
}
