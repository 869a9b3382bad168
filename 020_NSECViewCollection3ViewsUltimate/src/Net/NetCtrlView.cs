/*
 * A policy-editing module for network traffic control, with a left navigation bar of five pages
 * and a detail panel that hosts one view per page. The constructor fills the bar and binds a view
 * type to each page Id. PaintLayout stores the incoming policy, turns its Additional JSON into a
 * NetInfo and opens the saved page. Bar clicks hand page "0" the policy name and every other page
 * the NetInfo. GetSaveValue and ModuleChange gather the panel's values back into a name and a
 * NetInfo serialized to JSON; both need PaintLayout to have run first, since they read
 * _policyDatas.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;

using NSEC.Core;
using NSEC.Core.Models.Common;
using NSEC.Core2.Views.Ultimate;
using NSEC.Core3;
using NSEC.Core3.JsonTool;
using NSEC.Core3.Module;
using NSEC.Common.Controls.Core;
using NSEC.Common.Controls.Views;
using NSEC.Controls;
using NSEC.Util;

namespace NSEC.View.Collection3.Views.Ultimate.Net {
    /// <summary>
    /// 流量控制
    /// </summary>
    public partial class NetCtrlView : BaseModule {
        /// <summary>
        /// Settings handed to pages "1" to "4"; defaults until PaintLayout replaces them.
        /// </summary>
        NetInfo _info = new NetInfo();
        /// <summary>
        /// Stays null until PaintLayout receives a Policy2Datas, so clicks and saves that read it
        /// depend on that call.
        /// </summary>
        Policy2Datas _policyDatas;

        public NetCtrlView() {
            InitializeComponent();
            // Runs after InitializeComponent because it fills bar and pcdetail, which that method
            // creates.
            InitSetting();
        }

        /// <summary>
        /// 绑定UI
        /// </summary>
        /// <param name="obj"></param>
        public override void PaintLayout(object obj) {
            Policy2Datas policyDatas = obj as Policy2Datas;
            // Any other input is ignored, and the previous policy and settings stay in place.
            if (policyDatas == null) {
                return;
            }
            _policyDatas = policyDatas;
            // An empty Additional falls back to default settings, the same baseline ModuleChange
            // compares against.
            if(!string.IsNullOrEmpty(policyDatas.Additional)) {
                _info = NetJsonTool.ToObject(policyDatas.Additional);
            } else {
                _info = new NetInfo();
            }
            pcdetail.RefreshBind();
            // The page number is used as a bar Id, so 2 clicks "2" and shows InstantMessagingView;
            // a negative value leaves the selection alone.
            if(policyDatas.FunctionPage >= 0) {
                bar.PerformClick(policyDatas.FunctionPage.ToString());
            }
        }


        /// <summary>
        /// Ids "0" to "4" are the keys shared by the bar tiles, the panel bindings, the click
        /// handler and the save switch. InitSetting reads this list by index, so it must keep all
        /// five entries in this order.
        /// </summary>
        private List<Itemlist> ItemCaption() {
            List<Itemlist> itemcations = new List<Itemlist>();
            Itemlist item1 = new Itemlist();
            item1.Id = "0";
            item1.Caption = NSEC.Core3.Module.TextResources1.NetCtrl001;
            itemcations.Add(item1);
            Itemlist item2 = new Itemlist();
            item2.Id = "1";
            item2.Caption = NSEC.Core3.Module.TextResources1.NetCtrl002;
            itemcations.Add(item2);
            Itemlist item3 = new Itemlist();
            item3.Id = "2";
            item3.Caption = NSEC.Core3.Module.TextResources1.NetCtrl003;
            itemcations.Add(item3);
            Itemlist item4 = new Itemlist();
            item4.Id = "3";
            item4.Caption = NSEC.Core3.Module.TextResources1.NetCtrl004;
            itemcations.Add(item4);
            Itemlist item5 = new Itemlist();
            item5.Id = "4";
            item5.Caption = NSEC.Core3.Module.TextResources1.NetCtrl005; ;
            itemcations.Add(item5);
            return itemcations;
        }

        /// <summary>
        /// 设置
        /// </summary>
        private void InitSetting() {
            
            //左侧菜单
            var lists = ItemCaption();
            List<TileDataArg> datas = new List<TileDataArg> {
                new TileDataArg{ Id=lists[0].Id, Caption=lists[0].Caption},
                new TileDataArg{ Id=lists[1].Id, Caption=lists[1].Caption},
                new TileDataArg{ Id=lists[2].Id, Caption=lists[2].Caption},
                new TileDataArg{ Id=lists[3].Id, Caption=lists[3].Caption},
                new TileDataArg{ Id=lists[4].Id, Caption=lists[4].Caption},

            };
            bar.DataBind = datas;
            //界面加载
            pcdetail.BindView(lists[0].Id, typeof(GeneralSettingView));
            // Each page Id maps to a view type, and ChangeView and GetSaveValue on the panel are
            // keyed by these same Ids.
            pcdetail.BindView(lists[1].Id, typeof(Browse.BrowseWebView));
            pcdetail.BindView(lists[2].Id, typeof(InstantMessagingView));
            pcdetail.BindView(lists[3].Id, typeof(EmailView));
            pcdetail.BindView(lists[4].Id, typeof(DocumentDistributionView));

        }

        private void navigation1_ItemClickEvent(object sender, TileDataArg e) {
            if(e.Id.Equals("0")) {
                // Page "0" edits the policy name; the others receive the settings object.
                pcdetail.ChangeView(e.Id, _policyDatas.Name);
            } else {
                pcdetail.ChangeView(e.Id, _info);
            }
        }

        /// <summary>
        /// 获取保存数据
        /// </summary>
        /// <returns></returns>
        public override object GetSaveValue() {
            return GetCommonParam();
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        private CommonParam GetCommonParam() {
            // Starts from the stored name, so it is kept when the panel returns no "0" entry.
            CommonParam commonParam = new CommonParam { name = _policyDatas.Name } ;
            var mydata = pcdetail.GetSaveValue();
            NetInfo netinfo= _info;
            // Every entry for pages "1" to "4" overwrites netinfo, so the one enumerated last
            // wins; with none, the loaded _info is serialized unchanged.
            foreach (DictionaryEntry entry in mydata) {
                switch (entry.Key.ToString()) {
                    case "0":
                        commonParam.name = entry.Value.ToString();
                        break;
                    case "1":
                        netinfo = (NetInfo)entry.Value;
                        break;
                    case "2":
                        netinfo = (NetInfo)entry.Value;
                        break;
                    case "3":
                        netinfo = (NetInfo)entry.Value;
                        break;
                    case "4":
                        netinfo = (NetInfo)entry.Value;
                        break;
                }
            }
            commonParam.additional = NetJsonTool.ToJson(netinfo);
            // No error path exists here; the result is always marked OK.
            commonParam.retError = CommonError.OK;
            return commonParam;
        }
        /// <summary>
        /// 模块有修改值标识
        /// </summary>
        public override bool ModuleChange() {
            // Builds the full save result on every check, so it costs as much as a save.
            var common = this.GetCommonParam();
            // Reports a change when either the page-"0" name or the freshly serialized settings
            // JSON differs from what PaintLayout loaded (the defaults, for an empty Additional).
            if (!common.name.Equals(_policyDatas.Name)) {
                return true;
            } else if (!common.additional.Equals(string.IsNullOrEmpty(_policyDatas.Additional) ? NetJsonTool.ToJson(new NetInfo()) : _policyDatas.Additional)) {
                return true;
            } else {
                return false;
            }
        }
    }
}
