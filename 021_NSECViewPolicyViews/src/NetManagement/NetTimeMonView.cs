/*
 * Edits a policy that pairs the shared general settings in normalView with a list of time ranges
 * and a two-choice radio value. LoadLayout unpacks the CommonParam's additional string through
 * NettimeData into that radio value and a semicolon-separated list of twelve-digit range codes.
 * The add and delete buttons change the list in memory, and GetSaveValue packs it back through
 * NettimeData.CreateXml. The grid is bound to the same list object, so it shows whatever the
 * handlers change once it is refreshed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using NSEC.Controls;
using NSEC.Core.Models.Collection;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.NetManagement;
using NSEC.MP.Common;
using NSEC.View.Policy.CommonControls;

namespace NSEC.View.Policy.Views.NetManagement {
    /// <summary>
    /// Hosts two backstage tabs: the general policy panel and the time-range editor, which is where
    /// GetSaveValue sends the user on error.
    /// </summary>
    public class NetTimeMonView : BaseModule {
        private IContainer components;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem bbiAdd;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem bbiDel;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl2;
        private DevExpress.XtraBars.Ribbon.BackstageViewControl bvcmain;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl1;
        private DevExpress.XtraEditors.PanelControl pcNormal;
        private PolicyNormalView normalView;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lcTitle;
        private DevExpress.XtraEditors.RadioGroup rgTime;
        private DevExpress.XtraGrid.GridControl gcTime;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl lbcNote;
        private DevExpress.XtraEditors.TimeEdit teFrom;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TimeEdit teTo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtinormal;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtiNetMonTime;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;

        /// <summary>
        /// Each entry holds a display text such as "08:30:00-17:30:00" and a compact code such as
        /// "083000173000"; only the code is saved.
        /// </summary>
        private readonly List<TimeSelected> _timeSelecteds = new List<TimeSelected>();

        public NetTimeMonView() {
            InitializeComponent();
        }

        /// <summary>
        /// Returns without binding the grid when obj is not a CommonParam. Parsed ranges are
        /// appended to the existing list, not swapped in for it.
        /// </summary>
        public override void LoadLayout(object obj) {
            var m = obj as CommonParam;
            if(m == null) {
                return;
            }
            normalView.LoadLayout(m);
            if(!string.IsNullOrEmpty(m.additional)) {
                short time = 0;
                string xml = string.Empty;
                NettimeData.GetNettimeInfos(m.additional, ref time, ref xml);
                rgTime.EditValue = time;
                if(!string.IsNullOrEmpty(xml)) {
                    // Dropping empty pieces means the trailing ';' that GetAdditional writes after
                    // every code adds no blank row.
                    var strs = xml.Split(';').Where(s => !string.IsNullOrEmpty(s)).ToArray();
                    foreach(var str in strs) {
                        _timeSelecteds.Add(new TimeSelected() {
                            time = Timeformat(str),
                            timetmp = str
                        });
                    }
                }

            }
            gcTime.DataSource = _timeSelecteds;
            bbiDel.Enabled = _timeSelecteds.Count > 0; ;
        }
        /// <summary>
        /// Reads six two-digit groups at fixed offsets, so the input needs at least twelve
        /// characters or Substring throws; "083000173000" becomes "08:30:00-17:30:00".
        /// </summary>
        private string Timeformat(string time) {
            string formatT = String.Format("{0}:{1}:{2}-{3}:{4}:{5}", time.Substring(0, 2), time.Substring(2, 2),
                        time.Substring(4, 2), time.Substring(6, 2), time.Substring(8, 2), time.Substring(10, 2));
            return formatT;

        }
        private void bbiAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if(!string.IsNullOrEmpty(teTo.Text) && !string.IsNullOrEmpty(teFrom.Text)) {
                DateTime dateto = Convert.ToDateTime(teTo.Text);
                DateTime datefrom = Convert.ToDateTime(teFrom.Text);
                // The end must be strictly later than the start, so equal times are refused as
                // well.
                if(dateto.CompareTo(datefrom) <= 0) {
                    lbcNote.Text = TextResources.IWebBan002;
                    return;
                }
                lbcNote.Text = "";
                // The add button refuses a fourth range and shows a message instead.
                if(_timeSelecteds.Count < 3) {
                    // PadLeft(8, '0') turns "8:30:00" into "08:30:00", so offsets 0, 3 and 6
                    // always hit hour, minute and second. For example, 08:30:00 to 17:30:00 yields
                    // "083000173000", the layout Timeformat reads back.
                    string tmpString = teFrom.Text.PadLeft(8, '0').Substring(0, 2) + teFrom.Text.PadLeft(8, '0').Substring(3, 2) + teFrom.Text.PadLeft(8, '0').Substring(6, 2);
                    tmpString = tmpString + teTo.Text.PadLeft(8, '0').Substring(0, 2) + teTo.Text.PadLeft(8, '0').Substring(3, 2) + teTo.Text.PadLeft(8, '0').Substring(6, 2);
                    var item = new TimeSelected() {
                        time = teFrom.Text + "-" + teTo.Text,
                        timetmp = tmpString
                    };

                    _timeSelecteds.Add(item);

                    // A plain List raises no change events, so the grid only shows the new row
                    // after this refresh.
                    gcTime.RefreshDataSource();
                    lbcNote.Text = "";
                    bbiDel.Enabled = true;
                } else {
                    lbcNote.Text = TextResources.IWebBan003;
                }
            }
        }

        private void bbiDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if(_timeSelecteds.Count < 0) { return; }
            gvTime.DeleteSelectedRows();
            // The button state is read from the list count after the grid deletion, so it goes off
            // once no ranges remain.
            bbiDel.Enabled = _timeSelecteds.Count > 0; ;
            lbcNote.Text = "";
        }

        /// <summary>
        /// The radio value becomes a short, and each code is followed by ';', for example
        /// "083000173000;090000100000;".
        /// </summary>
        private string GetAdditional() {
            short type = Convert.ToInt16(rgTime.EditValue);
            string xmlStr = _timeSelecteds.Aggregate("", (current, selected) => current + string.Format("{0};", selected.timetmp));
            string message = NettimeData.CreateXml(type, xmlStr);
            return message;
        }

        /// <summary>
        /// Starts from the general panel's result, or a new CommonParam if it gives none. An empty
        /// range list marks the result as an error, sets a message and switches to the time tab.
        /// </summary>
        public override object GetSaveValue() {
            var n = normalView.GetSaveValue() as CommonParam;
            if(n == null) {
                n = new CommonParam();
            }
            if(_timeSelecteds.Count > 0) {
                n.retError = CommonError.Success;
                n.additional = GetAdditional();
            } else {
                bvcmain.SelectedTab = bvtiNetMonTime;
                n.retError = CommonError.Error;
                n.retValue = TextResources.NetTime002;
            }
            return n;
        }

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from resources, binds grid columns to the time and timetmp fields,
        /// wires the add and delete handlers and opens on the general tab.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NetTimeMonView));
            barManager1 = new DevExpress.XtraBars.BarManager();
            bar1 = new DevExpress.XtraBars.Bar();
            bbiAdd = new DevExpress.XtraBars.BarButtonItem();
            standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            bar2 = new DevExpress.XtraBars.Bar();
            bbiDel = new DevExpress.XtraBars.BarButtonItem();
            standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            bvtiNetMonTime = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            backstageViewClientControl2 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            lcTitle = new DevExpress.XtraEditors.LabelControl();
            rgTime = new DevExpress.XtraEditors.RadioGroup();
            gcTime = new DevExpress.XtraGrid.GridControl();
            gvTime = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            lbcNote = new DevExpress.XtraEditors.LabelControl();
            teFrom = new DevExpress.XtraEditors.TimeEdit();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            teTo = new DevExpress.XtraEditors.TimeEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            bvtinormal = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            backstageViewClientControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            pcNormal = new DevExpress.XtraEditors.PanelControl();
            normalView = new PolicyNormalView();
            bvcmain = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            ((ISupportInitialize)barManager1).BeginInit();
            backstageViewClientControl2.SuspendLayout();
            ((ISupportInitialize)panelControl2).BeginInit();
            panelControl2.SuspendLayout();
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize)rgTime.Properties).BeginInit();
            ((ISupportInitialize)gcTime).BeginInit();
            ((ISupportInitialize)gvTime).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            ((ISupportInitialize)teFrom.Properties).BeginInit();
            ((ISupportInitialize)teTo.Properties).BeginInit();
            backstageViewClientControl1.SuspendLayout();
            ((ISupportInitialize)pcNormal).BeginInit();
            pcNormal.SuspendLayout();
            ((ISupportInitialize)bvcmain).BeginInit();
            bvcmain.SuspendLayout();
            SuspendLayout();
            // 
            // barManager1
            // 
            barManager1.AllowShowToolbarsPopup = false;
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar1, bar2 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.DockControls.Add(standaloneBarDockControl1);
            barManager1.DockControls.Add(standaloneBarDockControl2);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { bbiAdd, barButtonItem2, bbiDel });
            barManager1.MaxItemId = 3;
            // 
            // bar1
            // 
            bar1.BarName = "Tools";
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            bar1.FloatLocation = new System.Drawing.Point(582, 268);
            bar1.FloatSize = new System.Drawing.Size(46, 29);
            bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(bbiAdd) });
            bar1.OptionsBar.AllowQuickCustomization = false;
            bar1.OptionsBar.DrawDragBorder = false;
            bar1.StandaloneBarDockControl = standaloneBarDockControl1;
            resources.ApplyResources(bar1, "bar1");
            // 
            // bbiAdd
            // 
            resources.ApplyResources(bbiAdd, "bbiAdd");
            bbiAdd.Id = 0;
            bbiAdd.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bbiAdd.ImageOptions.Image");
            bbiAdd.Name = "bbiAdd";
            bbiAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiAdd_ItemClick);
            // 
            // standaloneBarDockControl1
            // 
            standaloneBarDockControl1.CausesValidation = false;
            resources.ApplyResources(standaloneBarDockControl1, "standaloneBarDockControl1");
            standaloneBarDockControl1.Manager = barManager1;
            standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            // 
            // bar2
            // 
            bar2.BarName = "Custom 2";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(bbiDel) });
            bar2.OptionsBar.AllowQuickCustomization = false;
            bar2.OptionsBar.AllowRename = true;
            bar2.OptionsBar.DrawDragBorder = false;
            bar2.StandaloneBarDockControl = standaloneBarDockControl2;
            resources.ApplyResources(bar2, "bar2");
            // 
            // bbiDel
            // 
            resources.ApplyResources(bbiDel, "bbiDel");
            bbiDel.Id = 2;
            bbiDel.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bbiDel.ImageOptions.Image");
            bbiDel.Name = "bbiDel";
            bbiDel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiDel_ItemClick);
            // 
            // standaloneBarDockControl2
            // 
            standaloneBarDockControl2.CausesValidation = false;
            resources.ApplyResources(standaloneBarDockControl2, "standaloneBarDockControl2");
            standaloneBarDockControl2.Manager = barManager1;
            standaloneBarDockControl2.Name = "standaloneBarDockControl2";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            barDockControlTop.Manager = barManager1;
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            barDockControlBottom.Manager = barManager1;
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            barDockControlLeft.Manager = barManager1;
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            barDockControlRight.Manager = barManager1;
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(barButtonItem2, "barButtonItem2");
            barButtonItem2.Id = 1;
            barButtonItem2.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem2.ImageOptions.Image");
            barButtonItem2.Name = "barButtonItem2";
            // 
            // bvtiNetMonTime
            // 
            bvtiNetMonTime.Appearance.Font = (System.Drawing.Font)resources.GetObject("bvtiNetMonTime.Appearance.Font");
            bvtiNetMonTime.Appearance.Options.UseFont = true;
            bvtiNetMonTime.AppearanceDisabled.Font = (System.Drawing.Font)resources.GetObject("bvtiNetMonTime.AppearanceDisabled.Font");
            bvtiNetMonTime.AppearanceDisabled.Options.UseFont = true;
            bvtiNetMonTime.AppearanceHover.Font = (System.Drawing.Font)resources.GetObject("bvtiNetMonTime.AppearanceHover.Font");
            bvtiNetMonTime.AppearanceHover.Options.UseFont = true;
            bvtiNetMonTime.AppearanceSelected.Font = (System.Drawing.Font)resources.GetObject("bvtiNetMonTime.AppearanceSelected.Font");
            bvtiNetMonTime.AppearanceSelected.Options.UseFont = true;
            resources.ApplyResources(bvtiNetMonTime, "bvtiNetMonTime");
            bvtiNetMonTime.ContentControl = backstageViewClientControl2;
            bvtiNetMonTime.Name = "bvtiNetMonTime";
            // 
            // backstageViewClientControl2
            // 
            backstageViewClientControl2.Controls.Add(panelControl2);
            backstageViewClientControl2.Controls.Add(panelControl1);
            backstageViewClientControl2.Controls.Add(lcTitle);
            backstageViewClientControl2.Controls.Add(rgTime);
            backstageViewClientControl2.Controls.Add(gcTime);
            backstageViewClientControl2.Controls.Add(lbcNote);
            backstageViewClientControl2.Controls.Add(teFrom);
            backstageViewClientControl2.Controls.Add(labelControl3);
            backstageViewClientControl2.Controls.Add(teTo);
            backstageViewClientControl2.Controls.Add(labelControl1);
            resources.ApplyResources(backstageViewClientControl2, "backstageViewClientControl2");
            backstageViewClientControl2.Name = "backstageViewClientControl2";
            // 
            // panelControl2
            // 
            panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl2.Controls.Add(standaloneBarDockControl2);
            resources.ApplyResources(panelControl2, "panelControl2");
            panelControl2.Name = "panelControl2";
            // 
            // panelControl1
            // 
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(standaloneBarDockControl1);
            resources.ApplyResources(panelControl1, "panelControl1");
            panelControl1.Name = "panelControl1";
            // 
            // lcTitle
            // 
            lcTitle.Appearance.Font = (System.Drawing.Font)resources.GetObject("lcTitle.Appearance.Font");
            lcTitle.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("lcTitle.Appearance.ForeColor");
            lcTitle.Appearance.Options.UseFont = true;
            lcTitle.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(lcTitle, "lcTitle");
            lcTitle.Name = "lcTitle";
            // 
            // rgTime
            // 
            resources.ApplyResources(rgTime, "rgTime");
            rgTime.Name = "rgTime";
            rgTime.Properties.AllowFocused = false;
            rgTime.Properties.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("rgTime.Properties.Appearance.BackColor");
            rgTime.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("rgTime.Properties.Appearance.Font");
            rgTime.Properties.Appearance.Options.UseBackColor = true;
            rgTime.Properties.Appearance.Options.UseFont = true;
            rgTime.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            rgTime.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgTime.Properties.Items"), resources.GetString("rgTime.Properties.Items1")),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgTime.Properties.Items2"), resources.GetString("rgTime.Properties.Items3"))});
            // 
            // gcTime
            // 
            resources.ApplyResources(gcTime, "gcTime");
            gcTime.MainView = gvTime;
            gcTime.Name = "gcTime";
            gcTime.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvTime, gridView1 });
            // 
            // gvTime
            // 
            gvTime.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2 });
            gvTime.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gvTime.GridControl = gcTime;
            gvTime.Name = "gvTime";
            gvTime.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            gvTime.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            gvTime.OptionsBehavior.Editable = false;
            gvTime.OptionsBehavior.ReadOnly = true;
            gvTime.OptionsCustomization.AllowColumnMoving = false;
            gvTime.OptionsCustomization.AllowColumnResizing = false;
            gvTime.OptionsCustomization.AllowFilter = false;
            gvTime.OptionsCustomization.AllowGroup = false;
            gvTime.OptionsCustomization.AllowQuickHideColumns = false;
            gvTime.OptionsCustomization.AllowSort = false;
            gvTime.OptionsView.ShowColumnHeaders = false;
            gvTime.OptionsView.ShowGroupPanel = false;
            gvTime.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            gvTime.OptionsView.ShowIndicator = false;
            gvTime.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            gvTime.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(gridColumn1, "gridColumn1");
            gridColumn1.FieldName = "time";
            gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(gridColumn2, "gridColumn2");
            gridColumn2.FieldName = "timetmp";
            gridColumn2.Name = "gridColumn2";
            // 
            // gridView1
            // 
            gridView1.GridControl = gcTime;
            gridView1.Name = "gridView1";
            // 
            // lbcNote
            // 
            resources.ApplyResources(lbcNote, "lbcNote");
            lbcNote.Name = "lbcNote";
            // 
            // teFrom
            // 
            resources.ApplyResources(teFrom, "teFrom");
            teFrom.Name = "teFrom";
            teFrom.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("teFrom.Properties.Appearance.Font");
            teFrom.Properties.Appearance.Options.UseFont = true;
            teFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("teFrom.Properties.Buttons"))});
            teFrom.Properties.Mask.EditMask = resources.GetString("teFrom.Properties.Mask.EditMask");
            // 
            // labelControl3
            // 
            resources.ApplyResources(labelControl3, "labelControl3");
            labelControl3.Name = "labelControl3";
            // 
            // teTo
            // 
            resources.ApplyResources(teTo, "teTo");
            teTo.Name = "teTo";
            teTo.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("teTo.Properties.Appearance.Font");
            teTo.Properties.Appearance.Options.UseFont = true;
            teTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("teTo.Properties.Buttons"))});
            teTo.Properties.Mask.EditMask = resources.GetString("teTo.Properties.Mask.EditMask");
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl1.Appearance.Font");
            labelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // bvtinormal
            // 
            bvtinormal.Appearance.Font = (System.Drawing.Font)resources.GetObject("bvtinormal.Appearance.Font");
            bvtinormal.Appearance.Options.UseFont = true;
            bvtinormal.AppearanceDisabled.Font = (System.Drawing.Font)resources.GetObject("bvtinormal.AppearanceDisabled.Font");
            bvtinormal.AppearanceDisabled.Options.UseFont = true;
            bvtinormal.AppearanceHover.Font = (System.Drawing.Font)resources.GetObject("bvtinormal.AppearanceHover.Font");
            bvtinormal.AppearanceHover.Options.UseFont = true;
            bvtinormal.AppearanceSelected.Font = (System.Drawing.Font)resources.GetObject("bvtinormal.AppearanceSelected.Font");
            bvtinormal.AppearanceSelected.Options.UseFont = true;
            resources.ApplyResources(bvtinormal, "bvtinormal");
            bvtinormal.ContentControl = backstageViewClientControl1;
            bvtinormal.Name = "bvtinormal";
            bvtinormal.Selected = true;
            // 
            // backstageViewClientControl1
            // 
            backstageViewClientControl1.Controls.Add(pcNormal);
            resources.ApplyResources(backstageViewClientControl1, "backstageViewClientControl1");
            backstageViewClientControl1.Name = "backstageViewClientControl1";
            // 
            // pcNormal
            // 
            pcNormal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pcNormal.Controls.Add(normalView);
            resources.ApplyResources(pcNormal, "pcNormal");
            pcNormal.Name = "pcNormal";
            // 
            // normalView
            // 
            resources.ApplyResources(normalView, "normalView");
            normalView.Name = "normalView";
            normalView.ZoomFactor = 1f;
            // 
            // bvcmain
            // 
            bvcmain.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Default;
            bvcmain.Controls.Add(backstageViewClientControl1);
            bvcmain.Controls.Add(backstageViewClientControl2);
            resources.ApplyResources(bvcmain, "bvcmain");
            bvcmain.Items.Add(bvtinormal);
            bvcmain.Items.Add(bvtiNetMonTime);
            bvcmain.Name = "bvcmain";
            bvcmain.SelectedTab = bvtinormal;
            bvcmain.SelectedTabIndex = 0;
            // 
            // NetTimeMonView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Controls.Add(bvcmain);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "NetTimeMonView";
            ((ISupportInitialize)barManager1).EndInit();
            backstageViewClientControl2.ResumeLayout(false);
            backstageViewClientControl2.PerformLayout();
            ((ISupportInitialize)panelControl2).EndInit();
            panelControl2.ResumeLayout(false);
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((ISupportInitialize)rgTime.Properties).EndInit();
            ((ISupportInitialize)gcTime).EndInit();
            ((ISupportInitialize)gvTime).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ((ISupportInitialize)teFrom.Properties).EndInit();
            ((ISupportInitialize)teTo.Properties).EndInit();
            backstageViewClientControl1.ResumeLayout(false);
            ((ISupportInitialize)pcNormal).EndInit();
            pcNormal.ResumeLayout(false);
            ((ISupportInitialize)bvcmain).EndInit();
            bvcmain.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
