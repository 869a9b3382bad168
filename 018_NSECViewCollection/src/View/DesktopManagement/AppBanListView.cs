/*
 * Shows a checkable tree of software entries loaded from SoftBanListData, checks the entries whose
 * itemid is in a stored ID list, and raises AfterCheckNodeEvent with item details when the user
 * changes checks. Callers call SetIds and then DrawTreeList, because the tree's NodesReloaded
 * handler applies the stored IDs after the data is rebound. Parent check states are recomputed by
 * hand when a node is checked from code. A user check on a type 1 or type 2 node reports each type
 * 3 node beneath it.
 */
using DevExpress.XtraTreeList.Nodes;
using NSEC.Controls;
using NSEC.Core.Models.DesktopManagement;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NSEC.View.Collection.View.DesktopManagement
{
    public partial class AppBanListView : BaseModule
    {

        public AppBanListView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// IDs to check on every reload; it starts empty, so a reload before SetIds checks nothing.
        /// </summary>
        List<string> _idFlg = new List<string>();
        /// <summary>
        /// Treeを描画します。
        /// </summary>
        public void DrawTreeList()
        {
            tlSoftBan.DataSource = null;
            tlSoftBan.DataSource = new SoftBanListData().GetDataSource();
        }
        /// <summary>
        /// チェックをつけるIDを設定します。
        /// </summary>
        /// <param name="idflg">チェックをつけるIDのリスト</param>
        public void SetIds(List<string> idflg)
        {
            // The list is copied, so later changes to the caller's list do not change the stored
            // IDs; a null argument throws.
            this._idFlg = new List<string>(idflg.ToArray());
        }

        private void tlSoftBan_NodesReloaded(object sender, EventArgs e)
        {
            foreach (TreeListNode stLite in this.tlSoftBan.Nodes)
            {
                stLite.Expanded = true;
            }
            foreach (string stID in this._idFlg)
            {
                // A flag of 0 checks the node and updates its ancestors.
                this.SetCheckNode(stID, 0);

            }
        }
        /// <summary>
        /// ツリーのノードにチェックを入れます
        /// </summary>
        /// <param name="softId">カテゴリーID</param>
        /// <param name="flg">チェックをつけるかのフラグ</param>
        public void SetCheckNode(string softId, int flg)
        {
            // Only nodes below the top level are compared with softId, so a matching top-level
            // node is never checked or unchecked.
            foreach (TreeListNode node in this.tlSoftBan.Nodes)
            {
                this.NavigateTreeNode(node, softId, flg);
            }
        }

        private void NavigateTreeNode(TreeListNode treenode, string softId, int flg)
        {

            foreach (TreeListNode node in treenode.Nodes)
            {
                this.NavigateTreeNode(node, softId, flg);
                // Children are searched before the node itself is compared. The return stops at
                // the first match among these siblings, but subtrees of earlier siblings have
                // already been searched. The comparison is true only when the value is a string
                // with the same text.
                if (softId.Equals(node.GetValue("itemid")))
                {
                    // A flag other than 0 or 1 leaves the matched node unchanged.
                    if (flg == 0)
                    {
                        node.Checked = true;
                        this.SetCheckedParentNodes(node, CheckState.Checked);
                    }
                    else if (flg == 1)
                    {
                        node.Checked = false;
                        this.SetCheckedParentNodes(node, CheckState.Unchecked);
                    }

                    return;
                }
            }
        }

        /// <summary>
        ///  親ノードの階層をたどり、状態を更新する
        /// </summary>
        private void SetCheckedParentNodes(TreeListNode node, CheckState check)
        {
            if (node.ParentNode != null)
            {
                bool b = false;
                for (int i = 0; i < node.ParentNode.Nodes.Count; i++)
                {
                    // For example, with check = Checked and children in the states Checked,
                    // Checked and Unchecked, the third child differs, so the parent becomes
                    // Indeterminate.
                    CheckState state = (CheckState)node.ParentNode.Nodes[i].CheckState;
                    if (!check.Equals(state))
                    {
                        b = !b;
                        break;
                    }
                }
                node.ParentNode.CheckState = b ? CheckState.Indeterminate : check;
                // The same target state is passed upward, so an Indeterminate parent also makes
                // its own parent Indeterminate.
                this.SetCheckedParentNodes(node.ParentNode, check);
            }
        }

        /// <summary>
        ///  再帰的にチェック
        /// </summary>
        private void CheckRecursion(TreeListNode node)
        {
            foreach (TreeListNode nd in node.Nodes)
            {
                // Type 3 nodes are reported with their current Checked value, and their children
                // are not visited; nodes of any other type are searched further.
                if (Convert.ToInt32(nd.GetValue("type")) == 3)
                {
                    SoftBanTreeEventArgs ee = new SoftBanTreeEventArgs
                    {
                        Cat = nd.GetValue("cat").ToString(),
                        ItemId = nd.GetValue("itemid").ToString(),
                        Name = nd.GetValue("name").ToString(),
                        Sig = nd.GetValue("sig").ToString(),
                        Softtype = nd.GetValue("softtype").ToString(),
                        Check = nd.Checked
                    };
                    if (AfterCheckNodeEvent != null)
                    {
                        this.AfterCheckNodeEvent(this, ee);
                    }
                }
                else
                {
                    this.CheckRecursion(nd);
                }
            }
        }

        /// <summary>
        ///  チェック状態変更時
        /// </summary>
        private void tlSoftBan_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // With no subscriber, nothing is done at all, not even the walk through the children.
            if (this.AfterCheckNodeEvent == null)
            {
                return;
            }

            int type = Convert.ToInt32(e.Node.GetValue("type"));

            // Types 1 and 2 are handled the same way; any other type value raises no event.
            if (type == 1)
            {
                // 「全て」が選ばれた場合、子ノードのチェック状態も変更する。
                CheckRecursion(e.Node);

            }
            else if (type == 2)
            {
                // 「種類」が選ばれた場合、子ノードのチェック状態も変更する。
                CheckRecursion(e.Node);

            }
            else if (type == 3)
            {

                // ToString throws if any of these fields is null.
                SoftBanTreeEventArgs ee = new SoftBanTreeEventArgs
                {
                    Cat = e.Node.GetValue("cat").ToString(),
                    ItemId = e.Node.GetValue("itemid").ToString(),
                    Name = e.Node.GetValue("name").ToString(),
                    Sig = e.Node.GetValue("sig").ToString(),
                    Softtype = e.Node.GetValue("softtype").ToString(),
                    Check = e.Node.Checked
                };
                this.AfterCheckNodeEvent(this, ee);
            }

        }

        public delegate void AfterCheckNodeEventHandler(object sender, SoftBanTreeEventArgs e);
        /// <summary>
        /// A single check on a type 1 or type 2 node raises this event once for each type 3 node
        /// beneath it.
        /// </summary>
        public event AfterCheckNodeEventHandler AfterCheckNodeEvent;
    }
}
