/*
 * Runs the toolbar commands and tree interactions of the user tree. It sets which commands are
 * visible from permission checks, renames terminals and departments in place, creates and deletes
 * departments, and passes user, licence and power commands to subscribed handlers or data calls.
 * Most commands then rebuild the tree with RefreshTreeList. The shared field iFlg picks the edit
 * mode that StartEditing and tlUser_HiddenEditor follow, and timer is stopped when an edit starts
 * and restarted when the editor closes. Expand state kept in companyFlg and expandFlg is reapplied
 * by ExpandeNode after each rebind, and SetCheckNode propagates check state while tracking uids in
 * _selectedUids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using NSEC.Controls.Models;
using NSEC.Core;
using NSEC.Core.Models.Operations;
using NSEC.Core.Models.Organization;
using NSEC.Core.Models.Others;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.MP.Common;
using NSEC.Util;
using NSEC.Common;

namespace NSEC.Controls
{
    public partial class UserTreelist : BaseModule
    {
        #region 权限设置
        /// <summary>
        /// 权限设置
        /// </summary>
        /// <param name="flg"></param>
        private void IsShowUserPm(bool flg)
        {
            // When flg is false, only the terminal authorization command is shown and the
            // user-management commands are hidden. Otherwise visibility follows the token flags
            // and button checks below.
            if (!flg)
            {
                bbiTerminalAuth.Visibility = BarItemVisibility.Always;

                bbiOffSetting.Visibility = BarItemVisibility.Never;
                bbiLock.Visibility = BarItemVisibility.Never;
                bbiSendMsg.Visibility = BarItemVisibility.Never;
                bbiDistribution.Visibility = BarItemVisibility.Never;
                bbiUserTo.Visibility = BarItemVisibility.Never;
                bbiUserInfo.Visibility = BarItemVisibility.Never;
            }
            else
            {
                // The offline-setting and lock commands are shown only when the token has the
                // super-admin or the setting flag.
                var isMenuCmd = AppProfile.Token.SuperAdmin || AppProfile.Token.Setting;
                bbiTerminalAuth.Visibility = BarItemVisibility.Never;
                bbiOffSetting.Visibility = isMenuCmd ? BarItemVisibility.Always : BarItemVisibility.Never;
                bbiLock.Visibility = isMenuCmd ? BarItemVisibility.Always : BarItemVisibility.Never;

                // Send-message visibility comes from a per-button availability check keyed by a
                // fixed identifier.
                var isAllow = ModuleCheckInfo.IsButtonAvilable("5C5869E2-5FB4-4D1F-BA1F-D6A107F436CA");
                bbiSendMsg.Visibility = isAllow ? BarItemVisibility.Always : BarItemVisibility.Never;

                bbiUserTo.Visibility = BarItemVisibility.Always;
                bbiUserInfo.Visibility = BarItemVisibility.Always;

                // The distribution command takes back a visibility stored earlier in its Tag. With
                // no Tag, its current visibility is left as it is.
                if (bbiDistribution.Tag != null)
                {
                    // The Tag must hold a BarItemVisibility value for this cast to succeed.
                    bbiDistribution.Visibility = (BarItemVisibility)bbiDistribution.Tag;
                }
            }
            // Delete is hidden whenever the activation state is Actived, whatever flg is.
            bbiDelete.Visibility = AppProfile.ActivationState.State == ActivationState.Actived ? BarItemVisibility.Never : BarItemVisibility.Always;
        }
        #endregion

        #region 组织结构设置
        /// <summary>
        /// 编辑模式
        /// </summary>
        internal void StartEditing()
        {
            // With no focused node nothing is edited and the tree stays read-only.
            if (tlUser.FocusedNode == null) return;
            tlUser.OptionsBehavior.Editable = true;
            // The first visible column is made focusable and focused so that ShowEditor opens on
            // it.
            tlUser.VisibleColumns[0].OptionsColumn.AllowFocus = true;
            tlUser.FocusedColumn = tlUser.VisibleColumns[0];
            // Mode 0 copies FieldName into FieldIP and mode 1 copies DivName into both display
            // columns, so the editor starts from the current name. Modes 2 and 3, used for new
            // departments, keep the values that CreateNewFolder put in the row.
            switch (iFlg)
            {
                case 0:
                    tlUser.FocusedNode.SetValue("FieldIP", tlUser.FocusedNode.GetValue("FieldName"));
                    break;
                case 1:
                    tlUser.FocusedNode.SetValue("FieldName", tlUser.FocusedNode.GetValue("DivName"));
                    tlUser.FocusedNode.SetValue("FieldIP", tlUser.FocusedNode.GetValue("DivName"));
                    break;
            }
            tlUser.ShowEditor();
        }

        /// <summary>
        /// 编辑掉
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlUser_HiddenEditor(object sender, EventArgs e)
        {
            // For terminal renames, the edited text is read from column 1 when bbiIp is down and
            // from column 0 otherwise, then passed to PCNameInfo.CheckNameRule. A true result
            // shows a message and reopens the editor, and the save below is skipped.
            if (iFlg == 0)
            {
                if (PCNameInfo.CheckNameRule(bbiIp.Down ? tlUser.FocusedNode[1].ToString() : tlUser.FocusedNode[0].ToString()))
                {
                    XtraMessageBox.Show(TextResources.IUserInfoSetting003, TextResources.AlertNote007, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    StartEditing();
                    return;
                }
            }
            // num stays -1 if the save throws, which stops the refresh in finally.
            var num = -1;
            tlUser.OptionsBehavior.Editable = false;
            tlUser.VisibleColumns[0].OptionsColumn.AllowFocus = false;
            try
            {
                // Mode 0 saves the terminal name by UID. Every other mode updates the department
                // by DivID, which also gives departments inserted by bbiDivAdd and bbiSubDiv the
                // name typed into the new node.
                if (iFlg == 0)
                {
                    var name = bbiIp.Down ? tlUser.FocusedNode[1].ToString() : tlUser.FocusedNode[0].ToString();
                    num = DataOperate.SetUserInfo(tlUser.FocusedNode.GetValue("UID").ToString(), name);
                }
                else
                {
                    var divName = bbiIp.Down ? tlUser.FocusedNode[1].ToString() : tlUser.FocusedNode[0].ToString();
                    num = DataOperate.TblDeptUpdate(tlUser.FocusedNode.GetValue("DivID").ToString(), divName);
                }
                tlUser.ClearFocusedColumn();
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, "EDITOR_ERROR!!" + ex.Message);
            }
            finally
            {
                // The tree reloads only when the save reports a positive count. The timer restarts
                // in every case, matching the Stop done by the click handlers that began the edit.
                if (num > 0)
                {
                    RefreshTreeList(false);
                }
                timer.Start();
            }
        }

        #region 组织架构
        /// <summary>
        /// 终端名称设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbiUserInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The timer stays stopped until tlUser_HiddenEditor restarts it when the editor
            // closes.
            iFlg = 0;
            StartEditing();
            timer.Stop();
        }

        private void bbiComputerName_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Renaming is disabled while the computer-name button is down.
            bbiUserInfo.Enabled = !bbiComputerName.Down;
            if (this.DeviceNameEvent != null)
            {
                // The subscriber gets "1" when the button is down and "0" otherwise. The tree is
                // refreshed only when a subscriber exists.
                string setType = bbiComputerName.Down == true ? "1" : "0";
                DeviceNameEvent(setType);
                RefreshTreeList(false);

            }
        }

        /// <summary>
        /// 部门编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbiDiv_ItemClick(object sender, ItemClickEventArgs e)
        {
            iFlg = 1;
            StartEditing();
            timer.Stop();
        }

        private void bbiDivAdd_ItemClick(object sender, ItemClickEventArgs e)
        {

            // Mode 2 makes CreateNewFolder move focus to the first node, so the new department is
            // added under that node.
            iFlg = 2;
            timer.Stop();
            // The new id is an uppercase GUID in hyphenated "D" format. It is used both as the
            // node's value and as the database key.
            var divid = Guid.NewGuid().ToString("D").ToUpper();
            // The node is added and its editor opened before the row is inserted with an empty
            // parent. The typed name is stored later by TblDeptUpdate when the editor closes.
            CreateNewFolder(divid);
            DataOperate.TblDeptInsert(divid, "");
        }

        internal void CreateNewFolder(string deptId)
        {
            if (tlUser.FocusedNode == null) return;
            if (iFlg == 2)
            {
                tlUser.MoveFirst();
            }

            // The values are positional and must follow the tree's column order. deptId fills both
            // the second and fifth columns, and a placeholder caption fills the name until it is
            // edited.
            var node = tlUser.FocusedNode.Nodes.Add(new object[] { 1, deptId, "新建部门", 1025, deptId, 1, 1 });
            // Focusing the new node makes StartEditing open the editor on it.
            tlUser.FocusedNode = node;
            StartEditing();

        }

        private void bbiSubDiv_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Mode 3 keeps the current focus, so the subdepartment is added under the focused node
            // and inserted with that node's DivID as parent.
            iFlg = 3;
            timer.Stop();
            var parentDivId = tlUser.FocusedNode.GetValue("DivID").ToString();
            var deptId = Guid.NewGuid().ToString("D").ToUpper();
            CreateNewFolder(deptId);
            DataOperate.TblDeptInsert(deptId, parentDivId);
        }

        /// <summary>
        /// 删除部门
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbiDivDel_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Deletion requires a focused node that carries a DivID.
            if (this.tlUser.FocusedNode == null || this.tlUser.FocusedNode.GetValue("DivID") == null) return;
            // userInOrg is rebuilt on each delete. It starts with the selected department, and
            // SubDivRecursion adds every descendant department and user.
            userInOrg = new UserInOrg();
            userInOrg.Orgs.Add(tlUser.FocusedNode.GetValue("DivID").ToString());
            SubDivRecursion(tlUser.FocusedNode);

            // Confirmation is asked only when there is more than one department or at least one
            // user. For example, a single empty department is deleted without a prompt.
            if (userInOrg.Orgs.Count > 1 || userInOrg.Users.Count > 0)
            {
                if (XtraMessageBox.Show(GetSubNote(), @"删除部门", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
            }
            // The tree is refreshed only when the delete reports a positive count.
            if (DataOperate.DeptDelete(userInOrg) > 0)
            {
                RefreshTreeList(false);
            }
        }

        /// <summary>
        /// Builds the confirmation text from userInOrg as filled by bbiDivDel_ItemClick. The
        /// wording depends on whether subdepartments exist. With users, it names only the first
        /// collected user plus the total, e.g. three users give " &lt;first name&gt; 等3人". The
        /// destination department name is read from htDept under a fixed key.
        /// </summary>
        string GetSubNote()
        {
            string text;
            if (userInOrg.Orgs.Count > 1)
            {
                text = "选定的部门及其下子部门将被删除，部门中的员工\n\n";
            }
            else
            {
                text = "选定的部门将被删除，部门中的员工\n\n";
            }
            if (userInOrg.Users.Count > 0)
            {
                text = text + " " + userInOrg.Users[0].UserName + " 等" + userInOrg.Users.Count + "人";
            }
            text = text + "将被移至\"" + htDept["00000000-0000-0000-0000-000000000000"].Name + "\"。\n\n您确定要删除该部门吗？";
            return text;
        }

        /// <summary>
        /// Walks all descendants depth-first. Type 3 nodes are recorded as users with UID and
        /// FieldName, every other node adds its DivID, and the walk recurses into each child,
        /// including user nodes.
        /// </summary>
        void SubDivRecursion(TreeListNode node)
        {
            foreach (TreeListNode tn in node.Nodes)
            {
                if (Convert.ToInt32(tn.GetValue("type")) == 3)
                {
                    userInOrg.Users.Add(new TreeEventArgs
                    {
                        Uid = tn.GetValue("UID").ToString(),
                        UserName = tn.GetValue("FieldName").ToString()
                    });
                }
                else
                {
                    userInOrg.Orgs.Add(tn.GetValue("DivID").ToString());
                }
                SubDivRecursion(tn);
            }
        }

        private void bbiSendMsg_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Without a subscriber the click does nothing. Otherwise the focused node is wrapped
            // and passed on.
            if (this.SendMessageEvent == null) return;
            SendMessageEvent(this, new TreeEventArgs(tlUser.FocusedNode));

        }

        private void bbiDistribution_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.DistributionEvent == null) return;
            this.DistributionEvent(this, new TreeEventArgs(tlUser.FocusedNode));

        }

        private void bbiTerminalAuth_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Authorization needs both a subscriber and a UID on the focused node. Only the uid
            // string is passed, and the tree is rebuilt after the handler returns.
            if (this.AuthEvent == null) return;
            if (tlUser.FocusedNode.GetValue("UID") == null) return;
            this.AuthEvent(sender, new TreeEventArgs(tlUser.FocusedNode.GetValue("UID").ToString()));
            RefreshTreeList(false);
        }

        private void bsiUserMove_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The target department id comes from the Tag of the clicked submenu item. The user
            // keeps its current name and only its department changes.
            var uid = tlUser.FocusedNode.GetValue("UID").ToString();
            var divid = e.Item.Tag.ToString();
            var name = tlUser.FocusedNode.GetValue("FieldName").ToString();
            if (UserInfoSettingData.SetUserInfo(uid, name, divid) > 0)
            {
                RefreshTreeList(false);
            }
        }

        private void bbiUserTo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Moving needs a subscriber and more than two entries in htDept. The subscriber gets
            // the whole htDept together with the user's uid, current DivID and name.
            if (this.UserInfoMoveEvent == null || htDept.Count <= 2) return;
            var uid = tlUser.FocusedNode.GetValue("UID").ToString();
            var divid = tlUser.FocusedNode.GetValue("DivID").ToString();
            var name = tlUser.FocusedNode.GetValue("FieldName").ToString();
            UserInfoMoveEvent(htDept, new TreeEventArgs(uid, divid, name));
            RefreshTreeList(false);
        }

        private void bbiDivTo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.OrgChangeEvent == null) return;
            var divid = tlUser.FocusedNode.GetValue("DivID").ToString();
            var divname = tlUser.FocusedNode.GetValue("DivName").ToString();
            // The department dictionary is passed as the sender so the handler can offer targets.
            // The tree is rebuilt after it returns.
            OrgChangeEvent(htDept, new TreeEventArgs { DivId = divid, DivName = divname });
            RefreshTreeList(false);
        }

        private void bbiAddUser_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.UserMoveOrgEvent == null) return;
            var divid = tlUser.FocusedNode.GetValue("DivID").ToString();
            var divname = tlUser.FocusedNode.GetValue("DivName").ToString();
            // A null sender is passed here, unlike the other department commands, which pass
            // htDept.
            UserMoveOrgEvent(null, new TreeEventArgs { DivId = divid, DivName = divname });
            RefreshTreeList(false);
        }



        private void bbiDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.DeleteUserEvent == null)
            {
                return;
            }
            var uid = tlUser.FocusedNode.GetValue("UID").ToString();
            var name = tlUser.FocusedNode.GetValue("FieldName").ToString();
            // The online state is read as an integer and passed with the uid and name to the
            // delete subscriber.
            var onlineState = Convert.ToInt32(tlUser.FocusedNode.GetValue("OnlineState"));
            DeleteUserEvent(this, new TreeEventArgs { Uid = uid, UserName = name, OnlineState = onlineState });
            RefreshTreeList(false);

        }

        private void bbiDeleteTerminal_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void bbiDeleteAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.DeleteAllUnauthorizedEvent == null)
            {
                return;
            }
            // UIDs are collected from rows whose ImageIndexFieldName equals 6 as a decimal. Empty
            // uids are dropped and the rest are joined with a semicolon after each, e.g. "A" and
            // "B" give "A;B;".
            var uids = (from DataRow row in dataTable.Rows
                        where Convert.ToDecimal(row["ImageIndexFieldName"]) == 6
                        select row["UID"].ToString()).ToList();
            if (uids.Count > 0)
            {
                var strUids = uids.Where(s => !String.IsNullOrEmpty(s)).Aggregate(String.Empty, (current1, s) => current1 + $"{s};");
                // The event is raised only when at least one non-empty uid was found.
                if (!String.IsNullOrEmpty(strUids))
                {
                    DeleteAllUnauthorizedEvent(this, new TreeEventArgs(strUids));
                    RefreshTreeList(false);
                }
            }
        }

        private void bbiSleep_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each power command asks for confirmation. Cancel aborts, and OK sends the command to
            // the focused node's UID.
            if (XtraMessageBox.Show(TextResources.UserInfo002, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
            NSEC.Core.Models.Operations.Power.Sleep(tlUser.FocusedNode.GetValue("UID").ToString());
        }

        private void bbiOff_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (XtraMessageBox.Show(TextResources.UserInfo006, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;

            NSEC.Core.Models.Operations.Power.Shutdown(tlUser.FocusedNode.GetValue("UID").ToString());
        }

        private void bbiRestart_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (XtraMessageBox.Show(TextResources.UserInfo003, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;

            NSEC.Core.Models.Operations.Power.Restart(tlUser.FocusedNode.GetValue("UID").ToString());
        }

        /// <summary>
        /// A Tag of 0 shows the unlock caption and any other value shows the lock caption.
        /// bbiLock_ItemClick reads the Tag as the state to send next.
        /// </summary>
        private void SetLock(int flg)
        {
            bbiLock.Caption = flg == 0 ? "取消键盘鼠标锁定" : "锁定键盘鼠标";
            bbiLock.Tag = flg;
        }

        private void bbiLock_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.LockEvent != null)
            {
                var uid = tlUser.FocusedNode.GetValue("UID").ToString();
                // Without a Tag, the state sent is 1.
                var state = bbiLock.Tag != null ? Convert.ToInt16(bbiLock.Tag) : 1;
                // The caption changes only when the handler reports success. Tag 0 becomes 1, and
                // a sent state of 1 becomes 0. For example, the first click sends 1 and sets Tag
                // 0, and the next click sends 0 and sets Tag 1.
                if (LockEvent(this, new TreeEventArgs(uid, state)))
                {
                    if (bbiLock.Tag != null && Convert.ToInt16(bbiLock.Tag) == 0)
                    {
                        SetLock(1);
                    }
                    else if (state == 1)
                    {
                        SetLock(0);
                    }
                }
            }
        }



        /// <summary>
        /// Swaps the name column tlc and the IP column tlcIP. tlUser_HiddenEditor reads the edited
        /// text from the node index that matches this button state.
        /// </summary>
        private void bbiIp_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bbiIp.Down)
            {
                tlc.Visible = false;
                tlcIP.Visible = true;
            }
            else
            {
                tlcIP.Visible = false;
                tlc.Visible = true;
            }

        }

        #endregion

        #region 授权列表
        private void bbiSeniorList_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unlike the licence and batch-modify commands, the senior list does not refresh the
            // tree afterwards.
            if (this.SeniorEvent == null) return;
            SeniorEvent();
        }
        #endregion

        #region 授权管理
        private void bbiLicense_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.LicenseEvent == null) return;
            // The tree is rebuilt after the licence handler returns, so licence changes show up.
            LicenseEvent();
            RefreshTreeList(false);
        }
        #endregion

        #region 批量修改
        private void bbiModifyUsers_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.BatchModifyEvent == null) return;
            // The tree is rebuilt after the batch-modify handler returns.
            BatchModifyEvent();
            RefreshTreeList(false);
        }
        #endregion
        #endregion

        #region 排序
        #region 排序类型
        private void bbiSortbyname_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each sort handler applies the order and then stores the choice through LocalConfig.
            SortbyName();
            SaveSortOrder(UserSorting.ByName);
        }

        private void SortbyName()
        {

            // Online state is the primary key, descending. Name is the secondary key, ascending,
            // and the IP sort is cleared.
            tsOnline.SortOrder = SortOrder.Descending;
            tsIP.SortOrder = SortOrder.None;
            tsName.SortOrder = SortOrder.Ascending;
            tsOnline.SortIndex = 0;
            tsName.SortIndex = 1;
        }

        private void bbiSortbyIP_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            SortbyIP();
            SaveSortOrder(UserSorting.ByIP);
        }

        private void SortbyIP()
        {
            // Online state stays primary and descending, IP becomes the ascending secondary key,
            // and the name sort is cleared.
            tsOnline.SortOrder = SortOrder.Descending;
            tsIP.SortOrder = SortOrder.Ascending;
            tsName.SortOrder = SortOrder.None;
            tsOnline.SortIndex = 0;
            tsIP.SortIndex = 1;
        }

        private void SaveSortOrder(UserSorting flg)
        {
            // The setting is written and saved at once, so each click persists the choice.
            LocalConfig.GetInstance().UserSort = flg;
            LocalConfig.GetInstance().Save();
        }

        #endregion
        #region 列表排序
        private void SetUserGridData()
        {
            // The grid gets only the type=3 rows when any exist, and the full copy otherwise.
            // _Usercount takes the row count of whichever table is bound.
            var sourceTable = dataTable.Copy();
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                var arrRow = sourceTable.Select("type=3");
                if (arrRow != null && arrRow.Count() > 0)
                {
                    sourceTable = sourceTable.Select("type=3").CopyToDataTable();
                }
            }
            gcUsers.DataSource = sourceTable;
            _Usercount = sourceTable == null ? 0 : sourceTable.Rows.Count;
        }
        #endregion
        #endregion

        #region 其他

        #region 只显示在线用户
        /// <summary>
        /// 只显示在线用户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbiOnline_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowOnlineUser();
        }

        /// <summary>
        /// 只显示在线用户
        /// </summary>
        private void ShowOnlineUser()
        {
            try
            {
                // The grid is refilled first, then a separate copy of dataTable is built for the
                // tree.
                SetUserGridData();
                var sourceTable = dataTable.Copy();
                if (bbiOnline.Down)
                {
                    // When bbiOnline is down, type 3 rows whose OnlineState is not "1" are removed
                    // and all other rows are kept. The loop runs backwards so that RemoveAt does
                    // not shift rows still to be visited.
                    for (var i = sourceTable.Rows.Count - 1; i >= 0; i--)
                    {
                        if (Convert.ToInt32(sourceTable.Rows[i]["type"]) == 3)
                        {
                            if (!sourceTable.Rows[i]["OnlineState"].ToString().Equals("1"))
                            {
                                sourceTable.Rows.RemoveAt(i);
                            }
                        }
                    }
                }
                // A non-empty table with a created handle is bound through BeginInvoke on the
                // tree's thread. Otherwise, including an empty table, it is bound directly.
                if (sourceTable.Rows.Count > 0 && tlUser.IsHandleCreated)
                {
                    tlUser.BeginInvoke(new UpdateGridHandler(BindCollection), sourceTable);
                }
                else
                {
                    // Focus and scroll position are captured before rebinding. ExpandeNode then
                    // reselects a node by the former focused Id, and the scroll position is
                    // restored.
                    var focusedNode = tlUser.FocusedNode;
                    var topVisibleNodeIndex = tlUser.TopVisibleNodeIndex;
                    tlUser.DataSource = sourceTable;
                    var iFocus = (focusedNode != null) ? focusedNode.Id : 0;
                    ExpandeNode(iFocus);
                    tlUser.TopVisibleNodeIndex = topVisibleNodeIndex;
                }

            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, "USERONLINE_SHOW_ERROR!!" + ex.Message);
            }

        }

        /// <summary>
        /// Performs the same rebind as the direct path in ShowOnlineUser, wrapped in BeginUpdate
        /// and EndUpdate so the tree repaints once.
        /// </summary>
        private void BindCollection(DataTable collection)
        {
            if (tlUser != null)
            {
                var focusedNode = tlUser.FocusedNode;
                var num = tlUser.TopVisibleNodeIndex;
                tlUser.BeginUpdate();
                tlUser.DataSource = collection;
                var iFocus = (focusedNode != null) ? focusedNode.Id : 0;
                ExpandeNode(iFocus);
                tlUser.TopVisibleNodeIndex = num;
                tlUser.EndUpdate();
            }
        }
        #endregion
        #region 刷新
        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbiRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The server address is broadcast before the tree is reloaded.
            Broadcast.PushServerIP();
            RefreshTreeList(false);
        }

        /// <summary>
        /// With no remembered departments, each top node takes companyFlg as its expanded state,
        /// and only its direct children are matched against focus. Otherwise top nodes are expanded
        /// and CheckDiv searches all depths. A focus of 0 selects nothing in the first branch.
        /// </summary>
        private void ExpandeNode(int focus)
        {
            foreach (TreeListNode node in tlUser.Nodes)
            {
                if (expandFlg.Count == 0)
                {
                    //判断是树形展开还是合上
                    node.Expanded = companyFlg;
                    if (focus > 0)
                    {
                        foreach (TreeListNode rn in node.Nodes)
                        {
                            if (rn.Id == focus)
                            {
                                rn.Selected = true;
                            }
                        }
                    }
                }
                else
                {
                    node.Expanded = true;
                    CheckDiv(node, focus);
                }
            }
        }

        /// <summary>
        /// Type 2 nodes are expanded only when their DivID matches an entry in expandFlg by string
        /// comparison. Other nodes keep their state. The node whose Id equals focus is selected,
        /// and every subtree is visited.
        /// </summary>
        private void CheckDiv(TreeListNode node, int focus)
        {
            foreach (TreeListNode newNode in node.Nodes)
            {
                if (Convert.ToInt16(newNode.GetValue("type")) == 2)
                {
                    newNode.Expanded = expandFlg.Cast<object>().Any(searchItem => newNode.GetValue("DivID").ToString().Equals(searchItem.ToString()));
                }
                if (newNode.Id == focus)
                {
                    newNode.Selected = true;
                }
                CheckDiv(newNode, focus);
            }
        }
        #endregion

        #region 树形列表节点自动展开（合上）事件
        private void AfterExpandAgent(object sender, NodeEventArgs e)
        {
            // Expanding or collapsing a type 1 node sets companyFlg. A non-empty DivID is added to
            // expandFlg once or removed from it. ExpandeNode uses both after a rebind.
            if (Convert.ToInt16(e.Node.GetValue("type")) == 1)
            {
                companyFlg = true;
            }
            if (e.Node.GetValue("DivID") != null && !e.Node.GetValue("DivID").ToString().Equals("") && !expandFlg.Contains(e.Node.GetValue("DivID").ToString()))
            {
                expandFlg.Add(e.Node.GetValue("DivID").ToString());
            }
        }

        private void AfterCollapseAgent(object sender, NodeEventArgs e)
        {
            if (Convert.ToInt16(e.Node.GetValue("type")) == 1)
            {
                companyFlg = false;
            }
            if (e.Node.GetValue("DivID") != null && !e.Node.GetValue("DivID").ToString().Equals(""))
            {
                expandFlg.Remove(e.Node.GetValue("DivID").ToString());
            }
        }
        #endregion

        #region 设置选定终端

        /// <summary>
        /// flg 0 checks and flg 1 unchecks every user node whose UID is in uid. The walk starts
        /// from the children of each top node, so top nodes change only through
        /// SetCheckedParentNodes.
        /// </summary>
        public void SetCheckNode(List<string> uid, int flg)
        {
            foreach (TreeListNode node in tlUser.Nodes)
            {
                NavigateTreeNode(node, uid, flg);
            }

        }

        void NavigateTreeNode(TreeListNode treenode, List<string> uids, int flg)
        {
            foreach (TreeListNode node in treenode.Nodes)
            {
                var iType = Convert.ToInt16(node.GetValue("type"));
                switch (iType)
                {
                    case 2:
                        NavigateTreeNode(node, uids, flg);
                        // With flg 1, a type 2 node that has no children is unchecked after its
                        // subtree is visited.
                        if (!node.HasChildren && flg == 1)
                        {
                            node.CheckState = CheckState.Unchecked;
                        }
                        break;
                    case 3:
                        var uid = node.GetValue("UID").ToString();
                        if (uids.Contains(uid))
                        {
                            switch (flg)
                            {
                                case 0:
                                    node.Checked = true;
                                    SetCheckedParentNodes(node, CheckState.Checked);
                                    // _selectedUids is kept free of duplicates when adding and is
                                    // changed only when the uid is present when removing.
                                    if (!_selectedUids.Contains(uid))
                                    {
                                        _selectedUids.Add(node.GetValue("UID").ToString());
                                    }
                                    break;
                                case 1:
                                    node.Checked = false;
                                    SetCheckedParentNodes(node, CheckState.Unchecked);
                                    if (_selectedUids.Contains(uid))
                                    {
                                        _selectedUids.Remove(node.GetValue("UID").ToString());
                                    }
                                    break;
                            }
                            // CheckEvent is raised for every matching user node, including for flg
                            // values other than 0 and 1, which change no state.
                            var args = new TreeEventArgs(node);
                            if (this.CheckEvent != null) this.CheckEvent(this, args);
                        }
                        break;
                }

            }
        }

        /// <summary>
        /// 设置父节点的CheckBox
        /// </summary>
        /// <param name="node"></param>
        /// <param name="check"></param>
        private void SetCheckedParentNodes(TreeListNode node, CheckState check)
        {
            // The parent becomes Indeterminate when any of its children differs from check,
            // otherwise it takes check. The same is repeated up to the root. For example, checking
            // one of three unchecked siblings makes the parent Indeterminate.
            if (node.ParentNode != null)
            {
                var b = false;
                for (var i = 0; i < node.ParentNode.Nodes.Count; i++)
                {
                    var state = node.ParentNode.Nodes[i].CheckState;
                    if (!check.Equals(state))
                    {
                        // b flips from false to true at the first mismatch, and the loop stops
                        // there.
                        b = !b;
                        break;
                    }
                }
                node.ParentNode.CheckState = b ? CheckState.Indeterminate : check;
                //递归 
                SetCheckedParentNodes(node.ParentNode, check);
            }
        }
        #endregion

        #region 拖动更新是否冲突

        /// <summary>
        /// 拖动更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlUser_DragDrop(object sender, DragEventArgs e)
        {
            // The drop point comes in screen coordinates and is converted to tree client
            // coordinates for the hit test.
            var hitInfo = tlUser.CalcHitInfo(tlUser.PointToClient(new System.Drawing.Point(e.X, e.Y)));
            var dragNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;

            // Only a node carried as a TreeListNode is handled. Nodes of type 1 or 2 are not
            // moved.
            if (dragNode != null)
            {
                //当选中对象为部门时，不允许拖动
                if (Convert.ToInt32(dragNode.GetValue("type")) == 1 || Convert.ToInt32(dragNode.GetValue("type")) == 2) return;
                var targetNode = hitInfo.Node;
                if (targetNode != null)
                {
                    tlUser.MakeNodeVisible(targetNode);
                    var parentNode = targetNode.ParentNode;
                    // When the target has a parent and bit 0x4 of KeyState is set, the target node
                    // moves up one level to its parent's index under the grandparent, or -1 when
                    // there is no grandparent.
                    if (((parentNode != null) & ((e.KeyState & 0x4) != 0)))
                    {
                        int index1 = -1;
                        if ((parentNode.ParentNode != null)) index1 = parentNode.ParentNode.Nodes.IndexOf(parentNode);
                        tlUser.MoveNode(targetNode, parentNode.ParentNode);
                        tlUser.SetNodeIndex(targetNode, index1);
                    }
                    // The dragged user is assigned the target's DivID and keeps its name. The
                    // target must carry a DivID, and a negative result shows an error. The drop
                    // does not rebuild the tree here.
                    var uid = dragNode.GetValue("UID").ToString();
                    var text = dragNode.GetValue("FieldName").ToString();
                    var divId = targetNode.GetValue("DivID").ToString();
                    if (UserInfoSettingData.SetUserInfo(uid, text, divId) < 0)
                    {
                        XtraMessageBox.Show(TextResources.EDatabase010_Info, @"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        #endregion 拖动更新是否冲突
        #endregion   

    }
}
