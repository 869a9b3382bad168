/*
 * Software-tree node that also carries per-application flags. Deriving from EventArgs lets an
 * instance be passed as event data, and Flg marks it as an insert or a delete.
 */
using System;

namespace NSEC.Core.Models.DLP
{
    public class DlpRuleTreeData : EventArgs
    {
        public enum OperationType
        {
            insert,
            delete
        }

        public DlpRuleTreeData()
        {
            Mode = "0";
            Print = "0";
            Shot = "0";
            ClipBoard = "0";
            Net = "0";
        }
        /// <summary>
        /// The guid becomes ItemId; tree fields stay unset.
        /// </summary>
        public DlpRuleTreeData(string guid, string mode, string print, string shot, string clipboard, string net)
        {
            ItemId = guid;
            Mode = mode;
            Print = print;
            Shot = shot;
            ClipBoard = clipboard;
            Net = net;
        }
        public int ImageIndex { get; set; }
        public string ItemId { get; set; }
        public string ParentId { get; set; }
        /// <summary>
        /// DLPRuleTree sets 1 for the root, 2 for a category and 3 for a software leaf.
        /// </summary>
        public int Type { get; set; }
        public string Name { get; set; }
        public string Mode { get; set; }
        public string Print { get; set; }
        public string Shot { get; set; }
        public string ClipBoard { get; set; }
        public string Net { get; set; }
        public OperationType Flg { get; set; }
    }
}
