/*
 * Edits a web-access policy made of general settings handled by normalView, optional time windows,
 * a list of selected websites and a keyword list. LoadLayout parses the stored additional string
 * into _timeSelecteds, _webSelected and the controls, and after it the check tree and the
 * right-hand grid are kept in step both ways: checking nodes feeds RefreshWebTree, and deleting a
 * grid row unchecks its node through SetCheckNode. Both lists are grid data sources, so each
 * change is followed by a grid refresh. GetSaveValue validates the inputs, serializes them with
 * GetAdditional and starts a background thread that appends user-added websites to the website
 * library file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using NSEC.Controls;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.NetManagement;
using NSEC.Core.Util;
using NSEC.MP.Common;
using NSEC.View.Collection.View.Net;

namespace NSEC.View.Policy.Views.NetManagement
{
    public partial class WebBanView : BaseModule
    {
        /// <summary>
        /// 选择网页类别
        /// </summary>
        private readonly List<WebSelectedInfo> _webSelected = new List<WebSelectedInfo>();
        /// <summary>
        /// 自定义时间
        /// </summary>
        private readonly List<TimeSelected> _timeSelecteds = new List<TimeSelected>();
        /// <summary>
        /// Time string meaning the first rgTime option; Timeformat renders it as
        /// "00:00:00-24:00:00", and GetAdditional falls back to it whenever no time window is
        /// stored.
        /// </summary>
        private const string Livetime = "000000240000;";

        public WebBanView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Anything other than a CommonParam leaves the view untouched; an empty additional string
        /// means a new policy, so only the data sources and enable states are set.
        /// </summary>
        public override void LoadLayout(object obj)
        {
            if (!(obj is CommonParam param))
                return;
            normalView.LoadLayout(param);
            if (!string.IsNullOrEmpty(param.additional))
            {
                var info = WebsiteLibData.GetWebInfos(param.additional);
                // Only an exact match with Livetime selects index 0; any other livetime string is
                // split on ';' into windows of 12 digits, e.g. "083000173000;" becomes one row
                // shown as "08:30:00-17:30:00".
                rgTime.SelectedIndex = info.livetime.Equals(Livetime) ? 0 : 1;
                if (rgTime.SelectedIndex == 1)
                {
                    foreach (var timestr in info.livetime.Split(';').Where(s => !string.IsNullOrEmpty(s)).ToArray())
                    {
                        _timeSelecteds.Add(new TimeSelected
                        {
                            time = Timeformat(timestr),
                            timetmp = timestr
                        });
                    }
                }
                // A type of "-1" means website filtering is off, and the radio then shows index 0;
                // any other value is parsed as the rgblackorwhite index, so it must be numeric.
                ceWebState.Checked = !info.type.Equals("-1");
                rgblackorwhite.SelectedIndex = info.type.Equals("-1")?0:Convert.ToInt32(info.type);
                // The stored keyword field holds the ids of the selected websites separated by
                // ';'; empty tokens from a trailing ';' are dropped.
                var tmpsel = info.keyword.Split(';').Where(s => !string.IsNullOrEmpty(s)).ToArray();
                var websList = WebsiteLibData.DrawselfwebsList();
                // The ids are parked on the tree's Tag before its DataSource is assigned below, so
                // tlWebBan_NodesReloaded can check the matching nodes and then clear the Tag.
                tlWebBan.Tag = tmpsel;
                foreach (var s in tmpsel)
                {
                    // Ids missing from the website library list are skipped, so the grid can hold
                    // fewer rows than the stored id count.
                    var shareInfo = websList.Find(info1 => info1.id == s);
                    if (shareInfo != null)
                        _webSelected.Add(shareInfo);
                }
                meKeywords.Lines = info.keywords;
                ceKeywordState.Checked = info.keywordState == 1;
                bbiWebDel.Enabled = true;
            }
            else
            {
                bbiWebDel.Enabled = false;
            }
            tlWebBan.DataSource = WebBanListData.GetDataSource();
            gcWebShow.DataSource = _webSelected;
            
            gcTime.DataSource = _timeSelecteds;
            bbiTimeDel.Enabled = rgTime.SelectedIndex == 1 && _timeSelecteds.Count > 0;
            // The handlers are called directly so the enable states match the loaded values even
            // when setting Checked raised no change event.
            ceKeywordState_CheckedChanged(null,null);
            ceWebState_CheckedChanged(null, null);
        }
        /// <summary>
        /// 时间格式转换
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        private string Timeformat(string time)
        {
            // Expects at least 12 characters laid out as HHmmss twice; shorter input throws
            // ArgumentOutOfRangeException.
            return $"{time.Substring(0, 2)}:{time.Substring(2, 2)}:{time.Substring(4, 2)}-{time.Substring(6, 2)}:{time.Substring(8, 2)}:{time.Substring(10, 2)}";
        }

        private void rgTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 locks the time editors and the add button; the delete button also needs at
            // least one row in the time grid.
            teTo.Enabled = teFrom.Enabled = bbiTimeAdd.Enabled = rgTime.SelectedIndex != 0;
            bbiTimeDel.Enabled = rgTime.SelectedIndex == 1 && gvTime.RowCount > 0;
        }

        private void bbiTimeAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Rejects an empty editor and a window whose end is not strictly after its start;
            // "12:00:00" to "12:00:00" shows IWebBan002.
            if (string.IsNullOrEmpty(teTo.Text) || string.IsNullOrEmpty(teFrom.Text))
                return;
            if (Convert.ToDateTime(teTo.Text).CompareTo(Convert.ToDateTime(teFrom.Text))>0 )
            {
                lbcNote.Text = "";
                // At most three time windows are kept; a fourth attempt shows IWebBan003 instead.
                if (_timeSelecteds.Count < 3)
                {
                    // PadLeft(8, '0') turns a text such as "8:30:00" into "08:30:00", so offsets
                    // 0, 3 and 6 give "083000"; start and end digits together form the 12-digit
                    // form Timeformat reads back.
                    var timefrom =
                        teFrom.Text.PadLeft(8, '0').Substring(0, 2) +
                        teFrom.Text.PadLeft(8, '0').Substring(3, 2) +
                        teFrom.Text.PadLeft(8, '0').Substring(6, 2);
                    timefrom += teTo.Text.PadLeft(8, '0').Substring(0, 2) +
                                teTo.Text.PadLeft(8, '0').Substring(3, 2) +
                                teTo.Text.PadLeft(8, '0').Substring(6, 2);
                    var selected = new TimeSelected
                    {
                        time = teFrom.Text + "-" + teTo.Text,
                        timetmp = timefrom
                    };
                    _timeSelecteds.Add(selected);
                    gcTime.RefreshDataSource();
                    lbcNote.Text = "";
                    bbiTimeDel.Enabled = true;
                }
                else
                {
                    lbcNote.Text = TextResources.IWebBan003;
                }
            }
            else
                lbcNote.Text = TextResources.IWebBan002;
        }

        private void bbiTimeDel_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_timeSelecteds.Count < 0)
                return;
            // The grid deletes from the bound _timeSelecteds list, and that list's count then
            // decides the delete button.
            gvTime.DeleteSelectedRows();
            bbiTimeDel.Enabled = _timeSelecteds.Count > 0;
            lbcNote.Text = "";
        }

        private void tlWebBan_NodesReloaded(object sender, EventArgs e)
        {
            // Only top-level nodes are expanded here.
            foreach (TreeListNode nodes in tlWebBan.Nodes)
            {
                nodes.Expanded = true;
            }
            // Runs the pending ids from LoadLayout once; with the Tag cleared, later reloads leave
            // the user's checks alone.
            if (!(tlWebBan.Tag is string[] tsel))
                return;
            foreach (var s in tsel)
                SetCheckNode(s, 0);
            tlWebBan.Tag = null;
        }
        /// <summary>
        /// 设置节点的Checked
        /// </summary>
        /// <param name="webId">节点的id</param>
        /// <param name="flg">0 选中 1未选中</param>
        private void SetCheckNode(string webId, int flg)
        {
            foreach (TreeListNode node in tlWebBan.Nodes)
            {
                NavigateTreeNode(node, webId, flg);
            }
        }

        /// <summary>
        /// Depth-first: each child's subtree is searched before the child itself is compared, and
        /// the loop at a level stops at its first matching child. Nodes passed in directly are
        /// never compared, so a top-level node's own itemid cannot match.
        /// </summary>
        private void NavigateTreeNode(TreeListNode treenode,string webId,int flg)
        {
            foreach (TreeListNode node in treenode.Nodes)
            {
                NavigateTreeNode(node,webId,flg);
                if (node.GetValue("itemid").Equals(webId))
                {
                    switch (flg)
                    {
                        case 0:
                            node.Checked = true;
                            SetCheckedParentNodes(node, CheckState.Checked);
                            break;
                        case 1:
                            node.Checked = false;
                            SetCheckedParentNodes(node, CheckState.Unchecked);
                            break;
                    }
                    return;
                }
            }
        }
        /// <summary>
        /// 根据子节点的状态设置父节点的选中状态
        /// </summary>
        private void SetCheckedParentNodes(TreeListNode node, CheckState check)
        {
            // Walks up to the root. A parent takes the given state only when all its children
            // share it, and becomes Indeterminate otherwise; e.g. checking one of three unchecked
            // siblings makes the parent Indeterminate. An Indeterminate parent then differs from
            // check, so every ancestor above it also becomes Indeterminate.
            if (node.ParentNode == null) return;
            bool b = false;
            for (int i = 0; i < node.ParentNode.Nodes.Count; i++)                   //检查同一父节点下的所有子节点是否都与check状态一致
            {
                CheckState state = node.ParentNode.Nodes[i].CheckState;
                if (!check.Equals(state))
                {
                    b = !b;
                    break;
                }
            }
            node.ParentNode.CheckState = b ? CheckState.Indeterminate : check;     //如果b = true则parentnode等于indeterminate，反之为选中或UnChecked
            SetCheckedParentNodes(node.ParentNode, check);
        }

        /// <summary>
        /// 递归
        /// </summary>
        /// <param name="node"></param>
        private void CheckRecursion(TreeListNode node)
        {
            // Type 3 nodes are the leaves mirrored into _webSelected; any other node is descended
            // into, so a category check reaches every website under it using each leaf's current
            // Checked value.
            foreach (TreeListNode n in node.Nodes)
            {
                if (System.Convert.ToInt32(n.GetValue("type")) == 3)
                {
                    var e = new WebBanTreeEventArgs
                    {
                        typeName = n.GetValue("typename").ToString(),
                        itemId = n.GetValue("itemid").ToString(),
                        name = n.GetValue("name").ToString(),
                        keyword = n.GetValue("keyword").ToString(),
                        check = n.Checked,
                    };
                    RefreshWebTree(e);
                }
                else
                    CheckRecursion(n);
            }
        }

        private void tlWebBan_AfterCheckNode(object sender, NodeEventArgs e)
        {
            int offerType = Convert.ToInt32(e.Node.GetValue("type"));
            // Types 1 and 2 are group levels handled through their leaves, a type 3 leaf is
            // mirrored directly, and any other type is ignored.
            switch (offerType)
            {
                case 1:
                    CheckRecursion(e.Node);
                    break;
                case 2:
                    CheckRecursion(e.Node);
                    break;
                case 3:
                    var arg = new WebBanTreeEventArgs
                    {
                        typeName = e.Node.GetValue("typename").ToString(),
                        itemId = e.Node.GetValue("itemid").ToString(),
                        name = e.Node.GetValue("name").ToString(),
                        keyword = e.Node.GetValue("keyword").ToString(),
                        check = e.Node.Checked,
                    };
                    RefreshWebTree(arg);
                    break;
            }
        }
        /// <summary>
        /// 选择页面改变右侧的选择列表
        /// </summary>
        /// <param name="e"></param>
        private void RefreshWebTree(WebBanTreeEventArgs e)
        {
            if (e.Check)
            {
                // Checking adds an entry only if no entry with the same id exists, so re-checking
                // or overlapping groups create no duplicates.
                if (!_webSelected.Any(item => item.id.Equals(e.ItemId)))
                {
                    var info = new WebSelectedInfo
                    {
                        type = e.TypeName,
                        name = e.Name,
                        keyword = e.Keyword,
                        id = e.ItemId,
                        flg = WebSelectedInfo.webFlg.Checked
                    };
                    _webSelected.Add(info);
                }
            }
            else
            {
                // Removal stops at the first match; this leaves the loop before the modified list
                // is enumerated again.
                foreach (var selectedInfo in _webSelected)
                {
                    if (e.ItemId.Equals(selectedInfo.id))
                    {
                        _webSelected.Remove(selectedInfo);
                        bbiWebDel.Enabled = _webSelected.Count > 0;
                        break;
                    }
                }
            }
            gcWebShow.RefreshDataSource();
        }

        private void ceKeywordState_CheckedChanged(object sender, EventArgs e)
        {
            meKeywords.Enabled = ceKeywordState.Checked;
        }

        private void ceWebState_CheckedChanged(object sender, EventArgs e)
        {
            // Turning filtering off disables the black/white choice and both list buttons while
            // keeping the list itself.
            rgblackorwhite.Enabled = bbiWebAdd.Enabled = ceWebState.Checked;
            bbiWebDel.Enabled = ceWebState.Checked ? _webSelected.Count > 0 : false;
        }

        /// <summary>
        /// 判断右侧的选择列表不为0的时候才能点击删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvWebShow_RowCountChanged(object sender, EventArgs e)
        {
            bbiWebDel.Enabled = _webSelected.Count > 0;
        }

        private void bbiAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            var addform = new WebsiteLibAddForm();
            // The handler runs only if the dialog raises AfterSaveEvent; the dialog is disposed
            // once it closes.
            addform.AfterSaveEvent += AfterSaveAgent;
            addform.ShowDialog();
            addform.Dispose();
            GC.SuppressFinalize(this);
            bbiWebDel.Enabled = _webSelected.Count > 0;
        }
        /// <summary>
        /// 添加自定义网页
        /// </summary>
        /// <param name="type"></param>
        /// <param name="name"></param>
        /// <param name="keyword"></param>
        private void AfterSaveAgent(string type, string name, string keyword)
        {
            // A custom entry gets its id from CommonUtil.GetRadValue formatted as at least eight
            // uppercase hex digits. The Custom flag keeps it out of the tree sync and marks it for
            // SaveAppFile.
            var e = new WebSelectedInfo
            {
                type = type,
                name = name,
                keyword = keyword,
                id = $"{CommonUtil.GetRadValue(int.MaxValue):X8}",
                flg = WebSelectedInfo.webFlg.Custom
            };
            _webSelected.Add(e);
            gcWebShow.RefreshDataSource();
        }

        private void bbiDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gvWebShow.FocusedRowHandle < 0)
                return;
            if (!(gvWebShow.GetFocusedRow() is WebSelectedInfo info))
                return;
            gvWebShow.DeleteSelectedRows();
            // Only entries that came from the tree are unchecked there, with parents recomputed by
            // SetCheckNode; custom entries have no node.
            if (info.flg == WebSelectedInfo.webFlg.Checked)
                SetCheckNode(info.id, 1);
            bbiWebDel.Enabled = gvWebShow.DataRowCount > 0;
        }
        /// <summary>
        /// 获取保存的数据
        /// </summary>
        /// <returns></returns>
        private string GetAdditional()
        {
            // Names are collected from checked type 2 nodes only, while ids come from every entry
            // in _webSelected, custom ones included.
            var strNameList = tlWebBan.GetAllCheckedNodes().Where(node =>
                Convert.ToInt32(node.GetValue("type")) == 2).Select(node => node.GetValue("name").ToString()).ToList();
            var strIdList = _webSelected.Select(info => info.id).ToList();
            // Each window is written as its 12 digits plus ';'; e.g. two rows give
            // "083000120000;133000173000;". An empty result falls back to Livetime.
            string livelist = rgTime.SelectedIndex == 0
                ? Livetime : _timeSelecteds.Aggregate("", (current, selected2) => current + $"{selected2.timetmp};");
            return WebsiteLibData.CreateWebAdditional(new WebSelectedInfo
            {
                type = ceWebState.Checked ? rgblackorwhite.SelectedIndex.ToString():"-1",
                livetime = string.IsNullOrEmpty(livelist) ? Livetime : livelist,
                name = strNameList.Aggregate(string.Empty, ((current, s) => current + $"{s};")),
                keyword = strIdList.ToArray().Aggregate(string.Empty, (current, s) => current + $"{s};"),
                keywordState = ceKeywordState.Checked ? 1 : 0,
                keywords = meKeywords.Lines.Where(s => !string.IsNullOrEmpty(s)).ToArray()
            });
        }

        public override object GetSaveValue()
        {
            var param = normalView.GetSaveValue() as CommonParam ?? new CommonParam();
            // The first failing rule wins: it switches to the tab holding the problem, sets
            // IllegalParam with a message and skips both serialization and the file write. The
            // checks cover custom time with no windows, both features off, filtering with an empty
            // list, and keywords enabled with empty text.
            if (rgTime.SelectedIndex == 1 && (gvTime.RowCount <= 0))
            {
                bvcmain.SelectedTab = bvtiSelfNormal;
                param.retValue = TextResources.IWebBan004;
                param.retError = CommonError.IllegalParam;
            }
            else if (!ceWebState.Checked && !ceKeywordState.Checked)
            {
                bvcmain.SelectedTab = bvtiSetting;
                param.retValue = TextResources.IWebBan005;
                param.retError = CommonError.IllegalParam;
            }
            else if (ceWebState.Checked && gvWebShow.RowCount <= 0)
            {
                bvcmain.SelectedTab = bvtiSetting;
                param.retValue = TextResources.IWebBan006;
                param.retError = CommonError.IllegalParam;
            }
            else if (ceKeywordState.Checked && string.IsNullOrEmpty(meKeywords.Text))
            {
                bvcmain.SelectedTab = bvtiKeyword;
                param.retValue = TextResources.IWebBan007;
                param.retError = CommonError.IllegalParam;
            }
            else
            {
                param.retError = CommonError.Sucess;
                param.additional = GetAdditional();
                // The library write runs on a background thread, so GetSaveValue returns without
                // waiting for it.
                var thread = new Thread(SaveAppFile)
                {
                    IsBackground = true
                };
                thread.Start();
            }
            return param;
        }
        /// <summary>
        /// 保存用户自定义网页到网页库文件
        /// </summary>
        private void SaveAppFile()
        {
            // Copies the Custom entries, without their flag, onto the stored library list. The
            // file is rewritten and the library reloaded only when that adds at least one entry.
            var reloadwleb = WebsiteLibData.DrawselfwebsList();
            var oldCount = reloadwleb.Count;
            reloadwleb.AddRange(_webSelected.Where(info => info.flg == WebSelectedInfo.webFlg.Custom).Select(info => new WebSelectedInfo
            {
                id = info.id,
                keyword = info.keyword,
                name = info.name,
                type = info.type
            }));
            if (reloadwleb.Count != oldCount)
            {
                new WebsiteLibData().CreateXmlFile(reloadwleb);
                WebsiteLibData.GetWebLib();
            }
        }
    }
}
