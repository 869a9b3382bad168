/*
 * A dialog that edits or creates one policy record holding a set of storage keys with per-key
 * access levels and a set of target terminals. Passing a non-null item to the constructor puts it
 * in edit mode: the terminal picker is hidden and the name is locked. The Load handler then fills
 * the grid and re-selects the keys already stored on the item. Selected rows are turned into the
 * record's Additional text by GetAdditional. The OK handler either updates the existing record or
 * inserts a new one, first taking the chosen terminals away from the other policies in the shared
 * table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.DesktopManagement;
using NSEC.Core.Models.Operations;
using NSEC.Core.Models.Organization;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.MP.Common;

namespace NSEC.View.Policy.Views.DesktopManagement
{
    public partial class UDriverEncForm : XtraForm
    {
        /// <summary>
        /// Policy id stamped on every record this form inserts.
        /// </summary>
        private const int PolicyId = 42;

        /// <summary>
        /// Table of existing policies supplied by the caller; its Policy2Datas values are changed
        /// in place when terminals move to a new policy.
        /// </summary>
        private readonly Hashtable _htItem;

        /// <summary>
        /// Null when creating a new policy; otherwise the record being edited, and every later
        /// branch keys off this.
        /// </summary>
        private readonly Policy2Datas _item;

        /// <summary>
        /// Terminals targeted by the policy; passed by ref to the picker dialog, which may replace
        /// the list.
        /// </summary>
        private List<UserConBasic> _userConBasic = new List<UserConBasic>();

        private List<StorageKeyData> _keys = new List<StorageKeyData>();

        #region Method

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="htitem">策略</param>
        /// <param name="item">当前策略</param>
        public UDriverEncForm(Hashtable htitem, Policy2Datas item)
        {
            this.InitializeComponent();
            this._htItem = htitem;
            this._item = item;
            // In edit mode the terminal set cannot be changed here, so the picker panel is hidden
            // and only the key selection is editable.
            if (this._item != null)
            {
                this.pcUser.Visible = false;
                this.teName.ReadOnly = true;
                this.teName.Text = item.Name;
                this.InitUsers(this._item.Uid);
            }
        }

        /// <summary>
        /// UDriverEncForm_Load
        /// </summary>
        /// <param name="sender">UDriverEncForm</param>
        /// <param name="e">事件参数</param>
        private void UDriverEncForm_Load(object sender, EventArgs e)
        {
            List<StorageKeyData> keys;
            this.gcDetail.DataSource = keys = StorageKeyInfo.GetKeys();
            // With no keys the empty area turns transparent so the grid's centred background image
            // can show through.
            this.gvDetail.Appearance.Empty.BackColor = keys.Count <= 0 ? System.Drawing.Color.Transparent : System.Drawing.Color.White;
            // The note text and position change with whether any key exists, e.g. an empty list
            // shows the longer prompt at x 549.
            this.lcNote.Text = keys.Count > 0 ? "*" + TextResources.StorageKey015 : "*" + TextResources.StorageKey014 + "。";
            this.lcNote.Location = keys.Count > 0 ? new System.Drawing.Point(681, 63) : new System.Drawing.Point(549, 63);

            if (this._item != null)
            {
                var hsDetals = StorageKeyInfo.GetDetails(this._item.Additional);
                // Restores the saved state: each row whose id appears in the stored details gets
                // its saved auth value and is ticked, which fires SelectionChanged and enables OK.
                for (var i = 0; i < this.gvDetail.RowCount; i++)
                {
                    if (hsDetals.ContainsKey(this.gvDetail.GetRowCellDisplayText(i, "id")))
                    {
                        this.gvDetail.SetRowCellValue(i, "auth", Convert.ToInt16(hsDetals[keys[i].id]));
                        this.gvDetail.SelectRow(i);
                    }
                }
            }
        }

        /// <summary>
        /// 初始化已选终端
        /// </summary>
        private void InitUsers(string user)
        {
            // A null or empty uid string leaves the list empty. "*" means every normal terminal.
            // Anything else is a ';'-separated uid list, where unknown uids are skipped, e.g.
            // "a;;b;" yields a and b.
            if (!string.IsNullOrEmpty(user))
            {
                if (user.Equals("*"))
                {
                    this.slSelectUser.Text = TextResources.AllUserNote;
                    foreach (Terminal computer in TerminalPool.GetInstance().GetNormalComputers())
                    {
                        this._userConBasic.Add(new UserConBasic(computer.uid, computer.userName, computer.deptName, computer.ip));
                    }
                }
                else
                {
                    var selUser = user.Split(';');
                    foreach (var u in selUser)
                    {
                        if (!string.IsNullOrEmpty(u))
                        {
                            var computer = TerminalPool.GetInstance().GetComputer(u);
                            if (computer != null)
                            {
                                this._userConBasic.Add(new UserConBasic(u, computer.userName, computer.deptName, computer.ip));
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Event

        /// <summary>
        /// 选择终端
        /// </summary>
        /// <param name="sender">选择</param>
        /// <param name="e">OpenLink参数</param>
        private void slSelectUser_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Gathers the uids already assigned to every policy in the table and passes them to
            // the picker.
            var uids = new List<string>();
            foreach (DictionaryEntry info in this._htItem)
            {
                var policy = info.Value as Policy2Datas;
                if (policy != null)
                {
                    uids.AddRange(policy.UidList);
                }
            }

            var frm = new Controls.Views.UserPolicyForm(ref this._userConBasic, uids, UserType.Terminal);
            frm.ShowDialog();

            if (this._userConBasic.Count > 0)
            {
                // Selecting at least as many terminals as the pool's normal computers is shown as
                // all; sbOk_Click later reads that label to store "*".
                if (this._userConBasic.Count >= TerminalPool.GetInstance().GetNormalComputers().Count)
                {
                    this.slSelectUser.Text = TextResources.AllUserNote;
                    this.slSelectUser.Width = 92;
                }
                else
                {
                    this.slSelectUser.Text = string.Format(TextResources.UserSelect, this._userConBasic.Count);
                    this.slSelectUser.Width = 140;
                }
            }
            else
            {
                // An empty selection restores the prompt text and the narrower width.
                this.slSelectUser.Text = TextResources.UserSelect1;
                this.slSelectUser.Width = 92;
            }
        }

        /// <summary>
        /// 获取详情
        /// </summary>
        /// <returns>可操作的详情</returns>
        private string GetAdditional()
        {
            string datas = "";
            List<StorageKeyData> result = new List<StorageKeyData>();
            // Only ticked rows count, and each contributes just its id and auth, so display-only
            // columns never reach the stored XML.
            var rows = this.gvDetail.GetSelectedRows();
            foreach (var row in rows)
            {
                var keyData = this.gvDetail.GetRow(row) as StorageKeyData;
                if (keyData != null)
                {
                    result.Add(new StorageKeyData() { id = keyData.id, auth = keyData.auth });
                }
            }
            // No selected rows gives an empty string rather than an empty XML document.
            if (result.Count > 0)
            {
                datas = StorageKeyInfo.CreateXml(result);
            }
            return datas;
        }

        /// <summary>
        /// SelectionChanged
        /// </summary>
        /// <param name="sender">gvDetail</param>
        /// <param name="e">事件参数</param>
        private void gvDetail_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // OK stays disabled until at least one key row is ticked.
            this.sbOk.Enabled = this.gvDetail.SelectedRowsCount > 0;
        }

        /// <summary>
        /// 保存策略
        /// </summary>
        private void sbOk_Click(object sender, EventArgs e)
        {
            var userIds = this._userConBasic.Select(basic => basic.Uid).ToList();
            string strDetails = this.GetAdditional();
            var result = 0;
            if (this._item != null)
            {
                // Edits save only when the serialized key set differs from the stored one;
                // otherwise result stays 0 and no notification is pushed.
                if (!this._item.Additional.Equals(strDetails))
                {
                    this._item.Additional = strDetails;
                    result = CommonMonitorPolicyData.Policy2_UpdateById(this._item);
                }
            }
            else
            {
                // The button's DialogResult is OK, so resetting it to None keeps the dialog open
                // while the link flags that no terminal is chosen.
                if (this._userConBasic.Count <= 0)
                {
                    this.slSelectUser.LinkTick();
                    this.DialogResult = DialogResult.None;
                    return;
                }

                Hashtable htItem = new Hashtable();

                var uid = string.Empty;
                // The decision between all terminals and an explicit list comes from the link
                // label set by InitUsers or the picker, not from the list size.
                if (this.slSelectUser.Text.Equals(TextResources.AllUserNote))
                {
                    uid = "*";
                    foreach (DictionaryEntry htItemValue in this._htItem)
                    {
                        var policy = htItemValue.Value as Policy2Datas;
                        if (policy != null)
                        {
                            policy.UidModify = string.Empty;

                            if (!policy.Uid.Equals(policy.UidModify))
                            {
                                policy.Uid = policy.UidModify;
                                htItem[htItemValue.Key] = policy;
                            }
                        }
                    }
                }
                else
                {
                    // Builds a trailing-semicolon list, e.g. uids a and b give "a;b;".
                    uid = userIds.Aggregate(uid, (current, uid1) => current + string.Format("{0};", uid1));

                    foreach (DictionaryEntry htItemValue in this._htItem)
                    {
                        var policy = htItemValue.Value as Policy2Datas;

                        if (policy != null)
                        {
                            var oldLen = policy.UidList.Count;
                            // Moves the chosen terminals out of every other policy. For example,
                            // UidList a,b,c minus b leaves a,c, rewritten as "a;c;". Only policies
                            // that actually lost a terminal go into htItem.
                            policy.UidList = policy.UidList.Except(userIds).ToList();
                            if (policy.UidList.Count < oldLen)
                            {
                                policy.UidModify = string.Empty;
                                foreach (string id in policy.UidList)
                                {
                                    policy.UidModify += string.Format("{0};", id);
                                }

                                policy.Uid = policy.UidModify;
                                htItem[htItemValue.Key] = policy;
                            }
                        }
                    }
                }

                // The new record is flagged for insertion; an empty name falls back to the text
                // box's Tag.
                Policy2Datas driverPolicy2Datas = new Policy2Datas
                {
                    PolicyId = PolicyId,
                    Flg = Policy2Flg.Insert,
                    Name = string.IsNullOrEmpty(this.teName.Text)
                               ? this.teName.Tag.ToString()
                               : this.teName.Text.Trim(),
                    State = 1,
                    Uid = uid,
                    Additional = strDetails
                };

                // The new policy sits under key 0 beside the modified policies, which keep their
                // original keys, so UpdatePolicy saves them all in one call.
                htItem[0] = driverPolicy2Datas;

                result = CommonMonitorPolicyData.UpdatePolicy(htItem, null, null);
            }

            // Terminals are notified only after a successful save with at least one target uid.
            if (result > 0 && userIds.Count > 0)
            {
                ClientNotify.PushClientNotify(1, userIds);
            }
        }
        #endregion

        /// <summary>
        /// ESC关闭
        /// </summary>
        /// <param name="msg">Windows 消息</param>
        /// <param name="keyData">要处理的按键</param>
        /// <returns>始终为 false。</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only key-down messages are checked, so Esc closes the form whether or not a system
            // key accompanies it.
            const int WM_KEYDOWN = 0x100;
            const int WM_SYSKEYDOWN = 0x104;

            if (((msg.Msg == WM_KEYDOWN)
                || (msg.Msg == WM_SYSKEYDOWN)))
            {
                // Esc关闭
                if (keyData == Keys.Escape)
                {
                    this.Close();
                }
            }
            // Returning false lets every key, Esc included, continue through normal processing.
            return false;
        }
    }
}
