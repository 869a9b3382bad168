using System;
using DevExpress.XtraTreeList.Nodes;

namespace NSEC.Controls
{
    /// <summary>
    /// The terminal or department an event of the terminal tree is about.
    /// </summary>
    public class TreeEventArgs : EventArgs
    {
        public TreeEventArgs()
        {
        }

        public TreeEventArgs(string uid)
        {
            Uid = uid;
        }

        /// <summary>
        /// Takes the row values of a tree node (UID, DivID, DivName, FieldName, OnlineState).
        /// </summary>
        public TreeEventArgs(TreeListNode node)
        {
            Uid = Convert.ToString(node.GetValue("UID"));
            DivId = Convert.ToString(node.GetValue("DivID"));
            DivName = Convert.ToString(node.GetValue("DivName"));
            UserName = Convert.ToString(node.GetValue("FieldName"));
            var state = node.GetValue("OnlineState");
            OnlineState = state == null ? 0 : Convert.ToInt32(state);
        }

        public TreeEventArgs(string uid, string divId, string name, int onlineState) : this(uid, divId, name)
        {
            OnlineState = onlineState;
        }

        public TreeEventArgs(string uid, string divId, string name)
        {
            Uid = uid;
            DivId = divId;
            UserName = name;
        }

        public TreeEventArgs(string uid, int state)
        {
            Uid = uid;
            OnlineState = state;
        }

        public string Uid { get; set; }
        public string UserName { get; set; }
        public string DivId { get; set; }
        public string DivName { get; set; }
        public int OnlineState { get; set; }
    }
}
