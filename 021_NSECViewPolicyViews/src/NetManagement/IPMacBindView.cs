/*
 * Shows the licensed terminals in a checkbox-selectable grid and lets the user bind or unbind
 * their IP-MAC pairs under one policy. On load, InitData calls GetAllIP, which merges the stored
 * binding XML with the reported terminal list, flags IP drift in Different, and binds the result
 * to the grid. Editing the IP or comment cells marks the row through ipopeartions or
 * commentoperaions, and the two validation providers check IP edits. The add and delete buttons
 * collect the selected rows through GetSelectedTerminals, filter them, and pass them to
 * UpdatePolicy, which rewrites the uid list and XML, saves them and reloads the grid. GetAllIP
 * fills policy_uids, _Selectuids and _additional, and UpdatePolicy reads them, so a load must come
 * before any button action.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using NSEC.Controls;
using NSEC.Core.Models.Common;
using NSEC.Core.DataAccess;
using NSEC.Core.Models.Organization;
using NSEC.Core.Util;
using NSEC.Core2.Models.Common;
using NSEC.Util.Helper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NSEC.Core.Models.Operations;
using NSEC.Core2.Views.NetManagement;
using NSEC.MP.Common;
using static NSEC.Controls.Core.SelfValidationRule;

namespace NSEC.View.Policy.Views.NetManagement
{
    /// <summary>
    /// 上网管理-IP-MAC绑定
    /// </summary>
    public partial class IPMacBindView : BaseModule
    {
        /// <summary>
        /// Policy row that GetAllIP reads and UpdatePolicy writes; both must use the same id.
        /// </summary>
        private const int PolicyId = 48;
        /// <summary>
        /// 当前列表所选的列
        /// </summary>
        private List<TerminalInfoData> SelectDatas = new List<TerminalInfoData>(); 
        /// <summary>
        /// Uids from the stored "uids" column, split on ';'. A stored value like "a;b;" yields
        /// ["a","b",""], so an empty entry can be carried along; the rebuild loop in UpdatePolicy
        /// skips it.
        /// </summary>
        private List<string> policy_uids = new List<string>();
        /// <summary>
        /// Raw "additional" column text. GetAllIP parses it into binding rows, and UpdatePolicy
        /// passes it back to CreateXml as the base to merge into.
        /// </summary>
        private string _additional = string.Empty;
         /// <summary>
         /// Semicolon-joined uid string saved with the policy; UpdatePolicy rebuilds it only when
         /// the uid set changes, otherwise the loaded value is saved again.
         /// </summary>
         private string _Selectuids = string.Empty;
        public IPMacBindView()
        {
     

            InitializeComponent();
        }

        private void IPMacBindView_Load(object sender, EventArgs e)
        {
            //读取数据并显示
            InitData();
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        private void InitData()
        {
            // Loads synchronously on the UI thread, for both the initial load and every reload
            // after a save.
            List<TerminalInfoData> data = GetAllIP(PolicyId);

            // Once the grid has a handle, BindCollection is queued so focus and scroll position
            // survive the reload; on the first load the list is assigned directly. The empty-area
            // colour and button state below run before any queued bind, and BindCollection sets
            // the buttons again.
            if (gcPCsInfo.IsHandleCreated)
            {
                gcPCsInfo.BeginInvoke(new UpdateGridHandler(BindCollection), data);
            }
            else
            {
                gcPCsInfo.DataSource = data;
                gcPCsInfo.RefreshDataSource();
            }
            //表格为空
            gvPCsInfo.Appearance.Empty.BackColor = data.Count <= 0
                ? Color.Transparent
                : Color.White; //DevExpress组件，无数据区域颜色==透明

            sbAdd.Enabled = sbDelete.Enabled = gvPCsInfo.SelectedRowsCount > 0;
        }


        /// <summary>
        /// 获取上网管理的终端信息。
        /// </summary>
        /// <returns></returns>
        private List<TerminalInfoData> GetAllIP(int policyid)
        {

            /*状态：
             * 0：未绑定
             * 1：已绑定
             * 颜色：
             * black:未绑定
             * blue:已绑定
             */
            List<TerminalInfoData> returndata = new List<TerminalInfoData>();
            // Terminals whose licence text is exactly "无授权" (no licence at all) are excluded.
            List<TerminalInfoData> alldata = PCsInfo.GetSeniorPcs(UserType.Administrator).Where(x => !x.licenseDes.Equals("无授权")).ToList();

          
            // Only the first row of the returned table is used.
            System.Data.DataTable dt = CommonMonitorPolicyData.GetPolicy2Datas(policyid);
            if (dt.Rows.Count > 0)
            {
                _Selectuids = dt.Rows.Count <= 0 ? string.Empty : dt.Rows[0]["uids"].ToString();
                policy_uids = _Selectuids.Split(';').ToList();
               
                _additional = dt.Rows.Count <= 0 ? string.Empty : dt.Rows[0]["additional"].ToString();
                // Binding rows carry the stored State and Ip; their uids, not policy_uids, decide
                // which terminals get stored state.
                List<TerminalInfoData> bindingData = SetIPMacData.GetIPMacBindData(_additional);
                List<string> policyUids = bindingData.Select(x => x.Uid).ToList();

                //判断任命绑定关系，使用什么状态显示
                List<TerminalInfoData> termialInfoData = alldata.Where(x => policyUids.Contains(x.Uid)).ToList();
                // Pairs each binding row with the reported terminal that has the same uid.
                for (int i = bindingData.Count - 1; i >= 0; i--)
                {
                    foreach (var item in termialInfoData)
                    {
                        if (bindingData[i].Uid.Equals(item.Uid))
                        {
                            //未绑定状态中，将终端上报上来的ip（item）赋给文本框
                            if (bindingData[i].State ==0)
                            {
                                bindingData[i].Ip = item.Ip;
                            }


                                //如果终端的ip变了（终端的ip和策略的ip不一致了）则值为1表示改变了ip。
                            if (!bindingData[i].Ip.Equals(item.Ip))
                            {

                                bindingData[i].Different = 1;
                            }
                        }
                    }
                }

                // Every binding row is kept, even one whose terminal is missing from the licensed
                // list, followed by the terminals with no binding; the grid then sorts by State
                // descending.
                returndata.AddRange(bindingData);
                var otherdata = alldata.Where(x => !policyUids.Contains(x.Uid)).ToList();
                returndata.AddRange(otherdata);

            }
            else
            {
                // With no policy row, every licensed terminal is listed and the three policy
                // fields keep their earlier values.
                returndata = alldata;
            }
            return returndata;
        }
        /// <summary>
        /// 绑定终端数据到表格
        /// </summary>
        /// <param name="collection">数据集合</param>
        private void BindCollection(List<TerminalInfoData> collection)
        {
            // Captures focus, scroll position and the focused uid before the data source is
            // replaced, so the same terminal can be refocused afterwards.
            int rowhandle = 0, topindex = 0;
            object uid = null;
            bool find = true;
            if (gvPCsInfo != null)
            {
                rowhandle = gvPCsInfo.FocusedRowHandle;
                topindex = gvPCsInfo.TopRowIndex;
                // The Uid column is hidden but still part of Columns, so its value can be read.
                uid = gvPCsInfo.GetFocusedRowCellValue(gvPCsInfo.Columns["Uid"]);
            }
            // BeginUpdate and EndUpdate hold back repainting while the source is swapped and focus
            // is restored.
            gcPCsInfo.BeginUpdate();
            gcPCsInfo.DataSource = collection;
            gcPCsInfo.RefreshDataSource();
            if (gvPCsInfo != null)
            {
                if (uid != null)
                {
                    // Linear search over row handles for the uid that was focused before the
                    // reload.
                    for (int i = 0; i < gvPCsInfo.RowCount; i++)
                    {
                        if (gvPCsInfo.GetRowCellValue(i, gvPCsInfo.Columns["Uid"]).ToString().Equals(uid.ToString()))
                        {
                            gvPCsInfo.FocusedRowHandle = i;
                            find = false;
                            break;
                        }
                    }
                }
                // If the uid was not found, or nothing was focused, the old row handle number is
                // restored.
                if (find)
                {
                    gvPCsInfo.FocusedRowHandle = rowhandle;
                }
                gvPCsInfo.TopRowIndex = topindex;
            }
            gcPCsInfo.EndUpdate();
            gcPCsInfo.Focus();
            sbAdd.Enabled = sbDelete.Enabled = gvPCsInfo.SelectedRowsCount > 0;
        }


        /// <summary>
        /// 获取所选择主机，并判断其状态，存入SelectDatas集合中
        /// </summary>
        private void GetSelectedTerminals()
        {
            
            // Row handles of the rows ticked in the checkbox column.
            var selectedTerminals = gvPCsInfo.GetSelectedRows();
            sbAdd.Enabled = sbDelete.Enabled = selectedTerminals.Length != 0;

            foreach (var selectedTerminal in selectedTerminals)
            {
                var uid = gvPCsInfo.GetRowCellValue(selectedTerminal, "Uid").ToString();
                if (!string.IsNullOrEmpty(uid))
                {
                    TerminalInfoData data = new TerminalInfoData();
                    data.Uid = uid;
                    data.Ip = CommonUtil.GetNullDbValue(gvPCsInfo.GetRowCellValue(selectedTerminal, "Ip"));
                    
                    data.Mac = CommonUtil.GetNullDbValue(gvPCsInfo.GetRowCellValue(selectedTerminal, "Mac"));
                    data.Comment = CommonUtil.GetNullDbValue(gvPCsInfo.GetRowCellValue(selectedTerminal, "Comment"));
                    // Convert.ToInt16 turns a null cell into 0.
                    data.State = Convert.ToInt16(gvPCsInfo.GetRowCellValue(selectedTerminal, "State")).GetDbZero();
                    data.ipopeartions = Convert.ToInt16(gvPCsInfo.GetRowCellValue(selectedTerminal, "ipopeartions")).GetDbZero();
                    data.commentoperaions = Convert.ToInt16(gvPCsInfo.GetRowCellValue(selectedTerminal, "commentoperaions")).GetDbZero();
                    // Entries are appended, never cleared here; both button handlers clear the
                    // list after filtering, so a second call without Clear would duplicate rows.
                    this.SelectDatas.Add(data);
                }
            }
        }

        /// <summary>
        /// 选择行可用判断
        /// </summary>
        private void gvPCsInfo_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            sbAdd.Enabled = gvPCsInfo.SelectedRowsCount > 0;
            sbDelete.Enabled = gvPCsInfo.SelectedRowsCount > 0;
        }


        /// <summary>
        /// 备注值改变事件
        /// </summary>
        private void riteComment_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // The focused row is the bound TerminalInfoData, so the edit is written to both the
            // cell and the object.
            var item = gvPCsInfo.GetFocusedRow() as TerminalInfoData;
            if (item == null)
            {
                return;
            }            
            // 值未更改
            if (Equals(e.OldValue, e.NewValue))
            {
                return;
            }
            // Marks the comment as edited so the row passes the add or delete filter whatever its
            // State.
            gvPCsInfo.SetFocusedRowCellValue(gcCommentOperations, 1);
            item.commentoperaions = 1;
            item.Comment = e.NewValue.ToString();
        }

        /// <summary>
        /// ip地址的值改变事件
        /// </summary>
        private void riteIp_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            var item = gvPCsInfo.GetFocusedRow() as TerminalInfoData;
            if (item == null)
            {
                return;
            }
            // 值未更改
            if (Equals(e.OldValue, e.NewValue))
            {
                return;
            }
            // Marks the IP as edited; this flag also sets ipchanged in UpdatePolicy when the uid
            // set is unchanged.
            gvPCsInfo.SetFocusedRowCellValue(gcipOperation, 1);
            item.ipopeartions = 1;
            item.Ip = e.NewValue.ToString();
        }

        /// <summary>
        /// 验证IP
        /// </summary>
        private void riteIp_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var textEdit = sender as TextEdit;
            if (textEdit == null)
            {
                return;
            }

            // A blank IP triggers the not-blank rule, and cancelling keeps the editor open.
            if (textEdit.Text.Trim().Length == 0)
            {
                this.dxvpMsg.Validate();
                e.Cancel = true;
                return;
            }

            // Rejects text that the IP rule does not accept.
            if (!this.dxvpIp.Validate())
            {
                e.Cancel = true;
                return;
            }
        }



        /// <summary>
        /// 绑定-验证规则
        /// </summary>
        private void riteIp_EditValueChanged(object sender, EventArgs e)
        {
            var text = sender as TextEdit;

            // The rules are attached to the sender, the active in-place TextEdit rather than the
            // repository item, so they are set again on each value change.
            ConditionValidationRule conditionValidation = new ConditionValidationRule();
            conditionValidation.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
            conditionValidation.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidation.ErrorText = TextResources.UserInfo012;
            this.dxvpMsg.SetValidationRule(text, conditionValidation);

            IPValidationRule secValidation = new IPValidationRule();
            secValidation.ErrorText = TextResources.UserInfo012;
            secValidation.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
            this.dxvpIp.SetValidationRule(text, secValidation);
            this.dxvpMsg.SetIconAlignment(text, ErrorIconAlignment.MiddleRight);
            this.dxvpIp.SetIconAlignment(text, ErrorIconAlignment.MiddleRight);
        }

        private void gvPCsInfo_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            // Suppresses the grid's own invalid-value message, so the provider icons are the only
            // feedback.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
        }

        private void gcPCsInfo_MouseMove(object sender, MouseEventArgs e)
        {
            GridHitInfo gridHitInfo = new GridHitInfo();
            // Hit info is recalculated from the current cursor position.
            Point tempPoint = this.gvPCsInfo.GridControl.PointToClient(MousePosition);
            gridHitInfo = gvPCsInfo.CalcHitInfo(tempPoint);
            if (gridHitInfo == null)
            {
                return;
            }
            int li_row = gridHitInfo.RowHandle;
            // Only data rows, with a handle of 0 or more, change the tooltip; hovering outside
            // rows leaves it as it is.
            if (li_row >= 0)
            {
                if (gridHitInfo.Column == null)
                {
                    return;
                }
                // The tooltip appears only over a Different cell whose value is 1.
                if (gridHitInfo.Column.FieldName.Equals("Different") && gvPCsInfo.GetRowCellValue(li_row, "Different").ToString().Equals("1"))
                {
                    toolTip1.SetToolTip(this.gcPCsInfo, "此终端IP与绑定IP不一致，可能导致无法访问网络。");
                    return;
                }
                else
                {
                    // Any other cell in a data row clears the tooltip.
                    toolTip1.SetToolTip(this.gcPCsInfo, "");
                }
            }
        }

        /// <summary>
        /// 绑定操作
        /// </summary>
        private void sbAdd_Click(object sender, EventArgs e)
        {
            GetSelectedTerminals();
            // Add keeps unbound rows, and bound rows only if their IP or comment was edited.
            // Selecting A (State 1, no edits) and B (State 0) sends only B.
            var data = SelectDatas.Where(x => (x.State == 1 && x.ipopeartions == 1) ||
               (x.State == 1 && x.commentoperaions == 1)
               || (x.State == 0)).ToList();
            // Cleared before saving so the next click starts from an empty list.
            SelectDatas.Clear();
            UpdatePolicy(data, AddOrDel.add);
        }

        /// <summary>
        /// 解绑操作
        /// </summary>
        private void sbDelete_Click(object sender, EventArgs e)
        {
            GetSelectedTerminals();
            // The reverse of add: bound rows, plus unbound rows whose IP or comment was edited.
            var data = SelectDatas.Where(x => (x.State == 0 && x.ipopeartions == 1)  ||
                    (x.State == 0 && x.commentoperaions == 1) || (x.State == 1)).ToList();
            SelectDatas.Clear();
            UpdatePolicy(data, AddOrDel.del);
        }


        #region 控制界面操作


        /// <summary>
        /// 绑定、解绑操作，改变界面数据
        /// </summary>
        private void UpdatePolicy(List<TerminalInfoData> selectData, AddOrDel operation)
        {
            // Nothing qualified, so nothing is saved and the grid is not reloaded.
            if (selectData.Count <= 0)
            {
                return; 
            }

            List<string> ipsetuids = new List<string>();
            List<string> uidslist = new List<string>();
            if (operation == AddOrDel.del)
            {
                //获取解绑的数据
                ipsetuids = selectData.Where(x => x.State == 1).Select(x => x.Uid).ToList();
                uidslist = policy_uids.Except(ipsetuids).ToList();             
            }
            else if(operation ==AddOrDel.add)
            {
                // Every selected uid is added, including bound rows that were only edited.
                ipsetuids = selectData.Select(x => x.Uid).ToList();
                uidslist = policy_uids.Union(ipsetuids).Distinct().ToList();               
            }

            // Two-way set difference. With policy_uids [a,b,""], adding b gives no change, while
            // adding c gives [a,b,"",c] and uidchanged is true.
            bool uidchanged = uidslist.Except(policy_uids).ToList().Count > 0 ||
                             policy_uids.Except(uidslist).ToList().Count > 0;
            bool ipchanged = false;
            // ipchanged is only checked when the uid set is unchanged; a uid change already
            // triggers the notification.
            if (uidchanged == false)
            {
                if (selectData.Count(x => x.ipopeartions == 1) > 0)
                {
                    ipchanged = true;
                }
            }

            // Rebuilds the saved uid string only when the set changed or the stored list was
            // empty. Empty entries are skipped: ["a","","c"] becomes "a;c;".
            if ((policy_uids.Count <= 0 && uidslist.Count > 0) || (uidslist.Count > 0 && uidchanged))
            {
                _Selectuids = "";
                for (int i = 0; i < uidslist.Count; i++)
                {
                    if (!string.IsNullOrEmpty(uidslist[i]))
                    {
                        _Selectuids += uidslist[i] + ";";
                    }
                }
            }

            // The operation is passed as its number, 0 for del and 1 for add. An empty result
            // skips both the save and the reload.
            string xmlData = SetIPMacData.CreateXml(_additional, selectData, Convert.ToInt16(operation));
            if (!string.IsNullOrEmpty(xmlData))
            {
                // UpdatePolicy returns 0 on success and 1 on failure. InitData below reloads the grid
                // either way.
                if (CommonMonitorPolicyData.UpdatePolicy(PolicyId, _Selectuids, xmlData, 1) == 0)
                {
                    // Pushes a notification with ipsetuids, which holds every selected uid for add
                    // but only the bound ones for delete.
                    if (uidchanged || ipchanged)
                    {
                        ClientNotify.PushClientNotify(1, ipsetuids);
                    }
                }
                InitData();
            }
        }

        #endregion

        /// <summary>
        /// CreateXml receives these values as numbers, so they must stay 0 and 1.
        /// </summary>
        private enum AddOrDel
        {
            del = 0,
            add = 1
        }

        /// <summary>
        /// Signature used by BeginInvoke in InitData to call BindCollection.
        /// </summary>
        private delegate void UpdateGridHandler(List<TerminalInfoData> details);
    }
}
