/*
 * Edits a document-watermark policy. It has a shared policy view, a tab for the watermark text and
 * the identity boxes, and a tab for font, size, colour, angle, transparency and placement with a
 * rendered preview. LoadLayout passes the CommonParam to the shared view, turns its additional
 * string into WatermarkData and fills the controls. It then opens the iseditvaluechanged gate and
 * draws the first preview. Until that gate opens, every change handler returns at once, so filling
 * the controls never redraws. GetSaveValue runs the path in reverse and writes the controls back
 * into the additional string through WatermarkInfo.CreatePolicyXml.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

using NSEC.Core.Models.Common;
using NSEC.Core.Models.DocSecurity;
using DevExpress.XtraEditors;
using NSEC.MP.Common;
using System.Drawing;

namespace NSEC.View.Policy.Views.DocSecurity
{
    public class WatermarkSettingView : NSEC.Controls.BaseModule
    {
        /// <summary>
        /// Identifier read from the loaded policy and written back unchanged by GetAdditional; it
        /// stays empty when no additional data was loaded.
        /// </summary>
        private String _id = String.Empty;
        /// <summary>
        /// Gate for the change handlers: false until LoadLayout finishes, so values set by InitView
        /// or the designer defaults don't trigger preview rendering.
        /// </summary>
        private Boolean iseditvaluechanged = false;

        private IContainer components;


        private TextEdit teText;
        private LabelControl labelControl1;
        private LabelControl labelControl3;
        private CheckEdit ceIP;
        private CheckEdit ceUid;
        private CheckEdit ceMac;
        private CheckEdit ceMachine;
        private PanelControl pcPaved;
        private LabelControl lcPaved;
        private ImageComboBoxEdit icbePaved;
        private ComboBoxEdit cbeFont;
        private PictureEdit peWatermark;
        private SpinEdit seAngle;
        private LabelControl labelControl11;
        private ColorEdit fontcolor;
        private LabelControl labelControl10;
        private LabelControl labelControl6;
        private TrackBarControl tbcTransparency;
        private ImageComboBoxEdit icbeDisplay;
        private LabelControl labelControl12;
        private ComboBoxEdit cbeSize;
        private LabelControl labelControl13;
        private LabelControl labelControl14;
        private DevExpress.XtraBars.Ribbon.BackstageViewControl bvcmain;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtiNormal;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl2;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtiSetting;
        private LabelControl lcTitle;
        private LabelControl labelControl4;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl3;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtiSelfNormal;
        private PanelControl pcNormal;
        /// <summary>
        /// Shared policy editor on the first tab; its CommonParam is the object GetSaveValue fills
        /// in and returns.
        /// </summary>
        private CommonControls.PolicyNormalView normalView;
        private LabelControl lcDemo;
        private CheckEdit ceAccount;

        public WatermarkSettingView()
        {
            InitializeComponent();
        }

        public override void LoadLayout(Object obj)
        {
            CommonParam cp = obj as CommonParam;
            // Any other argument returns before the gate opens, so the handlers stay inert and no
            // preview is drawn.
            if (cp == null) return;
            normalView.LoadLayout(cp);
            if (!String.IsNullOrEmpty(cp.additional))
            {
                // GetWatermark fills this object from its config string; id and the field values
                // are read only after that call.
                WatermarkData config = new WatermarkData() { config = cp.additional };
                WatermarkInfo.GetWatermark(config);
                _id = config.id;
                InitView(config);
            }

            // Opened only after InitView, so the single explicit redraw below uses the fully
            // loaded values.
            this.iseditvaluechanged = true;
            // icbeDisplay's handler skipped the loaded placement, so the tiling panel follows it here.
            this.pcPaved.Visible = (this.icbeDisplay.SelectedIndex == 0);
            // Called directly with null arguments to render the first preview; the handler uses
            // neither argument.
            Font_EditValueChanged(null, null);
        }

        private void InitView(WatermarkData data)
        {
            this.teText.Text = data.fonttext;
            this.ceUid.EditValue = data.uid;
            this.ceIP.EditValue = data.ip;
            this.ceMac.EditValue = data.mac;
            this.ceMachine.EditValue = data.machine;
            this.ceAccount.EditValue = data.account;
            this.cbeFont.Text = data.typeface;
            this.cbeSize.Text = data.size.ToString();
            this.icbeDisplay.EditValue = data.display;
            this.icbePaved.EditValue = data.paved;
            // Colour is stored as "R,G,B", the format GetAdditional writes (e.g. "59,59,59"); any
            // other part count keeps the designer colour.
            if (!String.IsNullOrEmpty(data.color))
            {
                String[] rgb = data.color.Split(',');
                if (rgb.Length == 3)
                    this.fontcolor.Color = Color.FromArgb(Convert.ToInt16(rgb[0]), Convert.ToInt16(rgb[1]), Convert.ToInt16(rgb[2]));
            }
            this.seAngle.Value = data.gradient;
            this.tbcTransparency.Value = data.transparency;
        }

        private void cbeSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only backspace (code 8), digits and '.' reach the box; the text can still hold
            // several dots, which CheckSize rejects.
            if ((int)e.KeyChar != 8 && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Normalizes the size text to a whole or half value and clamps it to 1..1638, returning
        /// false when it can't; an empty box gets the value saved in Tag instead.
        /// </summary>
        private Boolean CheckSize()
        {
            Boolean ret = true;
            if (this.cbeSize.EditValue == null || String.IsNullOrEmpty(this.cbeSize.EditValue.ToString()))
            {
                this.cbeSize.EditValue = this.cbeSize.Tag;
            }
            else
            {
                // More than one dot, or a dot in first position, is refused before any parsing.
                if (this.cbeSize.Text.IndexOf('.') != this.cbeSize.Text.LastIndexOf('.') || this.cbeSize.Text.IndexOf('.') == 0)
                {
                    return false;
                }
                Double d = 0;
                if (this.cbeSize.Text.IndexOf('.') > 0)
                {
                    Int32 index = this.cbeSize.Text.LastIndexOf('.');
                    // Only the digits after the dot are tested: "10.50" gives 0.5, so the box
                    // becomes "10.5"; "12." gives "0", so it becomes "12"; "12.3" fails.
                    String sd = "0." + this.cbeSize.Text.Substring(index + 1);
                    if (sd.Equals("0."))
                        sd = "0";
                    try
                    {
                        d = Convert.ToDouble(sd);
                        if (d == 0)
                        {
                            this.cbeSize.EditValue = this.cbeSize.Text.Substring(0, this.cbeSize.Text.IndexOf('.'));
                        }
                        else if (d == 0.5)
                        {
                            this.cbeSize.EditValue = this.cbeSize.Text.Substring(0, this.cbeSize.Text.IndexOf('.')) + ".5";
                        }
                        else
                        {
                            ret = false;
                        }
                    }
                    catch
                    {
                        ret = false;
                    }
                }
                if (!ret)
                    return ret;


                // Clamping runs on the normalized value, so "0.5" passes the half test and then
                // becomes 1, and "2000" becomes 1638.
                try
                {
                    Double size = Convert.ToDouble(this.cbeSize.EditValue);
                    if (size < 1)
                        this.cbeSize.EditValue = 1;
                    else if (size > 1638)
                        this.cbeSize.EditValue = 1638;
                }
                catch
                {
                    ret = false;
                }
            }
            return ret;
        }

        private void cbeSize_GotFocus(object sender, EventArgs e)
        {
            // Remembers the value on entry so a rejected edit can be rolled back to it.
            this.cbeSize.Tag = this.cbeSize.EditValue;
        }

        private void cbeSize_LostFocus(object sender, EventArgs e)
        {
            if (!CheckSize())
            {
                this.cbeSize.EditValue = this.cbeSize.Tag;
                MessageBox.Show("编号无效", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void cbeSize_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter makes an accepted value the new rollback point, so a later failed edit reverts
            // to it rather than to the value held at focus time.
            if (e.KeyCode == Keys.Enter)
            {
                if (!CheckSize())
                {
                    this.cbeSize.EditValue = this.cbeSize.Tag;
                    MessageBox.Show("编号无效", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                } 
                else
                {
                    this.cbeSize.Tag = this.cbeSize.EditValue;
                }
            }
        }

        /// <summary>
        /// Rebuilds the preview bitmap from the current control values through
        /// WatermarkInfo.DrawWaterText.
        /// </summary>
        private void ChangeEffects()
        {
            this.lcDemo.Font = this.Font;

            // Size is parsed from the box text and used in pixels. The angle is negated, so a tilt
            // of 30 is passed as -30. The hidden lcDemo label supplies width and height.
            WatermarkParam wm = new WatermarkParam()
            {
                image = Properties.Resources.watermark,
                font = new Font(this.cbeFont.Text, float.Parse(this.cbeSize.Text), FontStyle.Regular, GraphicsUnit.Pixel),
                brush = new SolidBrush(this.fontcolor.Color),
                opcity = this.tbcTransparency.Value,
                angle = Convert.ToInt32(this.seAngle.Value) * -1,
                f_width = this.lcDemo.Width,
                f_height = this.lcDemo.Height,
            };

            // Display index 2 maps to pos 3, index 3 to pos 9, and indexes 0 and 1 to pos 0.
            switch (this.icbeDisplay.SelectedIndex)
            {
                case 2:
                    wm.pos = 3;
                    break;
                case 3:
                    wm.pos = 9;
                    break;
                default:
                    wm.pos = 0;
                    break;
            }

            this.peWatermark.Image = null;
            this.peWatermark.Image = WatermarkInfo.DrawWaterText(wm);
        }

        private void cbeSize_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.iseditvaluechanged) return;

            // While typing, the box text can be something float.Parse rejects, such as an empty
            // string; the exception is swallowed and the previous preview stays.
            try
            {
                ChangeEffects();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Shared by the font, angle, colour and transparency editors; unlike the size handler it
        /// lets exceptions from ChangeEffects propagate.
        /// </summary>
        private void Font_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.iseditvaluechanged) return;

            ChangeEffects();
        }

        private void SpinEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            SpinEdit spin = sender as SpinEdit;
            if (spin == null)
                return;
            // Backspace, or a key that replaces the whole text selection, passes without range
            // checks.
            if (e.KeyChar == (char)8 || spin.SelectionLength == spin.Text.Length)
            {
                e.Handled = false;
                return;
            }

            if (e.KeyChar == '-')
            {
                e.Handled = true;
                return;
            }
            int v = string.IsNullOrEmpty(spin.Text) ? 0 : Convert.ToInt32(spin.Text);
            // Treats the digit as appended: text "9" plus '5' gives 95, above the angle maximum of
            // 90, so the text becomes "90" and the key is dropped.
            v = (v * 10) + (Convert.ToInt32(e.KeyChar) - 48);
            if (v > spin.Properties.MaxValue)
            {
                spin.Text = spin.Properties.MaxValue.ToString(CultureInfo.InvariantCulture);
                e.Handled = true;
                return;
            }
            if (v < spin.Properties.MinValue)
            {
                spin.Text = spin.Properties.MinValue.ToString(CultureInfo.InvariantCulture);
                e.Handled = true;
            }
        }

        private void icbeDisplay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.iseditvaluechanged) return;

            // The tiling options apply only to display index 0.
            this.pcPaved.Visible = (this.icbeDisplay.SelectedIndex == 0);
            ChangeEffects();
        }

        private String GetAdditional()
        {
            // Check edits yield "1" or "0" through their ValueChecked and ValueUnchecked settings.
            WatermarkData data = new WatermarkData()
            {
                id = this._id,
                fonttext = this.teText.Text.Trim(),
                uid = this.ceUid.EditValue.ToString(),
                ip = this.ceIP.EditValue.ToString(),
                mac = this.ceMac.EditValue.ToString(),
                machine = this.ceMachine.EditValue.ToString(),
                account = this.ceAccount.EditValue.ToString(),
                typeface = this.cbeFont.Text,
                size = Convert.ToDouble(this.cbeSize.EditValue),
                display = this.icbeDisplay.EditValue.ToString(),
                paved = this.icbePaved.EditValue.ToString(),
                color = String.Format("{0},{1},{2}", this.fontcolor.Color.R, this.fontcolor.Color.G, this.fontcolor.Color.B),
                gradient = Convert.ToInt32(this.seAngle.Value),
                transparency = this.tbcTransparency.Value,
            };
            // The returned string is what LoadLayout later receives in CommonParam.additional.
            return WatermarkInfo.CreatePolicyXml(data);
        }

        public override Object GetSaveValue()
        {
            CommonParam cp = normalView.GetSaveValue() as CommonParam;
            if (cp == null)
                cp = new CommonParam();
            // Blank text with every identity box unchecked is refused: the watermark general tab
            // is brought forward and the result carries CANCEL with a resource message.
            if (String.IsNullOrEmpty(this.teText.Text.Trim()) && !this.ceUid.Checked && !this.ceIP.Checked && !this.ceMac.Checked && !this.ceMachine.Checked && !ceAccount.Checked)
            {
                this.bvcmain.SelectedTab = this.bvtiSelfNormal;
                cp.retValue = TextResources.Watermark004;
                cp.retError =  CommonError.CANCEL;
            }
            else
            {
                cp.retError = CommonError.SUCCESS;
                cp.additional = this.GetAdditional();
            }
            return cp;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer defaults that the logic relies on: size "28" with Tag "11" as the first
        /// rollback value, transparency 1..100 starting at 50, angle capped at 90, and the handlers
        /// wired to cbeSize, cbeFont, seAngle, fontcolor, tbcTransparency and icbeDisplay.
        /// </summary>
        private void InitializeComponent()
        {
            this.teText = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.ceIP = new DevExpress.XtraEditors.CheckEdit();
            this.ceUid = new DevExpress.XtraEditors.CheckEdit();
            this.ceMac = new DevExpress.XtraEditors.CheckEdit();
            this.ceMachine = new DevExpress.XtraEditors.CheckEdit();
            this.pcPaved = new DevExpress.XtraEditors.PanelControl();
            this.lcPaved = new DevExpress.XtraEditors.LabelControl();
            this.icbePaved = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cbeFont = new DevExpress.XtraEditors.ComboBoxEdit();
            this.seAngle = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.fontcolor = new DevExpress.XtraEditors.ColorEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.tbcTransparency = new DevExpress.XtraEditors.TrackBarControl();
            this.icbeDisplay = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.cbeSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.bvcmain = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            this.backstageViewClientControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.pcNormal = new DevExpress.XtraEditors.PanelControl();
            this.backstageViewClientControl3 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.ceAccount = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.backstageViewClientControl2 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.lcDemo = new DevExpress.XtraEditors.LabelControl();
            this.lcTitle = new DevExpress.XtraEditors.LabelControl();
            this.peWatermark = new DevExpress.XtraEditors.PictureEdit();
            this.bvtiNormal = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bvtiSelfNormal = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bvtiSetting = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.normalView = new NSEC.View.Policy.CommonControls.PolicyNormalView();
            ((System.ComponentModel.ISupportInitialize)(this.teText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceMac.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceMachine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcPaved)).BeginInit();
            this.pcPaved.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbePaved.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontcolor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcTransparency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcTransparency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeDisplay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bvcmain)).BeginInit();
            this.bvcmain.SuspendLayout();
            this.backstageViewClientControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).BeginInit();
            this.pcNormal.SuspendLayout();
            this.backstageViewClientControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceAccount.Properties)).BeginInit();
            this.backstageViewClientControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peWatermark.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // teText
            // 
            this.teText.EditValue = "公司机密";
            this.teText.Location = new System.Drawing.Point(117, 57);
            this.teText.Name = "teText";
            this.teText.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.teText.Properties.Appearance.Options.UseFont = true;
            this.teText.Size = new System.Drawing.Size(470, 24);
            this.teText.TabIndex = 132;
            this.teText.Tag = "";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(29, 109);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(51, 17);
            this.labelControl1.TabIndex = 126;
            this.labelControl1.Text = "水印显示:";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(29, 60);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(51, 17);
            this.labelControl3.TabIndex = 131;
            this.labelControl3.Text = "水印文字:";
            // 
            // ceIP
            // 
            this.ceIP.EditValue = "0";
            this.ceIP.Location = new System.Drawing.Point(117, 145);
            this.ceIP.Name = "ceIP";
            this.ceIP.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ceIP.Properties.Appearance.Options.UseFont = true;
            this.ceIP.Properties.Caption = "显示IP地址";
            this.ceIP.Properties.ValueChecked = "1";
            this.ceIP.Properties.ValueUnchecked = "0";
            this.ceIP.Size = new System.Drawing.Size(88, 21);
            this.ceIP.TabIndex = 127;
            // 
            // ceUid
            // 
            this.ceUid.EditValue = "0";
            this.ceUid.Location = new System.Drawing.Point(117, 107);
            this.ceUid.Name = "ceUid";
            this.ceUid.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ceUid.Properties.Appearance.Options.UseFont = true;
            this.ceUid.Properties.Caption = "显示UID";
            this.ceUid.Properties.ValueChecked = "1";
            this.ceUid.Properties.ValueUnchecked = "0";
            this.ceUid.Size = new System.Drawing.Size(71, 21);
            this.ceUid.TabIndex = 130;
            // 
            // ceMac
            // 
            this.ceMac.EditValue = "0";
            this.ceMac.Location = new System.Drawing.Point(117, 183);
            this.ceMac.Name = "ceMac";
            this.ceMac.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ceMac.Properties.Appearance.Options.UseFont = true;
            this.ceMac.Properties.Caption = "显示MAC地址";
            this.ceMac.Properties.ValueChecked = "1";
            this.ceMac.Properties.ValueUnchecked = "0";
            this.ceMac.Size = new System.Drawing.Size(98, 21);
            this.ceMac.TabIndex = 128;
            // 
            // ceMachine
            // 
            this.ceMachine.EditValue = "0";
            this.ceMachine.Location = new System.Drawing.Point(117, 221);
            this.ceMachine.Name = "ceMachine";
            this.ceMachine.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ceMachine.Properties.Appearance.Options.UseFont = true;
            this.ceMachine.Properties.Caption = "显示机器名";
            this.ceMachine.Properties.ValueChecked = "1";
            this.ceMachine.Properties.ValueUnchecked = "0";
            this.ceMachine.Size = new System.Drawing.Size(87, 21);
            this.ceMachine.TabIndex = 129;
            // 
            // pcPaved
            // 
            this.pcPaved.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcPaved.Controls.Add(this.lcPaved);
            this.pcPaved.Controls.Add(this.icbePaved);
            this.pcPaved.Location = new System.Drawing.Point(315, 83);
            this.pcPaved.Name = "pcPaved";
            this.pcPaved.Size = new System.Drawing.Size(298, 34);
            this.pcPaved.TabIndex = 123;
            // 
            // lcPaved
            // 
            this.lcPaved.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lcPaved.Appearance.Options.UseFont = true;
            this.lcPaved.Location = new System.Drawing.Point(16, 10);
            this.lcPaved.Name = "lcPaved";
            this.lcPaved.Size = new System.Drawing.Size(51, 17);
            this.lcPaved.TabIndex = 101;
            this.lcPaved.Text = "平铺设置:";
            // 
            // icbePaved
            // 
            this.icbePaved.EditValue = "1";
            this.icbePaved.Location = new System.Drawing.Point(98, 7);
            this.icbePaved.Name = "icbePaved";
            this.icbePaved.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.icbePaved.Properties.Appearance.Options.UseFont = true;
            this.icbePaved.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbePaved.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("正常", "1", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("疏密", "2", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("紧凑", "3", -1)});
            this.icbePaved.Size = new System.Drawing.Size(149, 24);
            this.icbePaved.TabIndex = 102;
            // 
            // cbeFont
            // 
            this.cbeFont.EditValue = "宋体";
            this.cbeFont.Location = new System.Drawing.Point(90, 57);
            this.cbeFont.Name = "cbeFont";
            this.cbeFont.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbeFont.Properties.Appearance.Options.UseFont = true;
            this.cbeFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeFont.Properties.Items.AddRange(new object[] {
            "Arial",
            "Roman",
            "SimSun",
            "Tohama",
            "Times New Roman",
            "仿宋体",
            "黑体",
            "楷体",
            "宋体"});
            this.cbeFont.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeFont.Size = new System.Drawing.Size(149, 24);
            this.cbeFont.TabIndex = 129;
            this.cbeFont.EditValueChanged += new System.EventHandler(this.Font_EditValueChanged);
            // 
            // seAngle
            // 
            this.seAngle.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seAngle.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.seAngle.Location = new System.Drawing.Point(413, 123);
            this.seAngle.Name = "seAngle";
            this.seAngle.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.seAngle.Properties.Appearance.Options.UseFont = true;
            this.seAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seAngle.Properties.EditFormat.FormatString = "d";
            this.seAngle.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seAngle.Properties.IsFloatValue = false;
            this.seAngle.Properties.Mask.EditMask = "N0";
            this.seAngle.Properties.MaxValue = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.seAngle.Properties.NullText = "0";
            this.seAngle.Size = new System.Drawing.Size(149, 24);
            this.seAngle.TabIndex = 127;
            this.seAngle.EditValueChanged += new System.EventHandler(this.Font_EditValueChanged);
            this.seAngle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SpinEdit_KeyPress);
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.Location = new System.Drawing.Point(331, 126);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(73, 17);
            this.labelControl11.TabIndex = 126;
            this.labelControl11.Text = "倾斜度(0-90):";
            // 
            // fontcolor
            // 
            this.fontcolor.EditValue = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.fontcolor.Location = new System.Drawing.Point(90, 123);
            this.fontcolor.Name = "fontcolor";
            this.fontcolor.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fontcolor.Properties.Appearance.Options.UseFont = true;
            this.fontcolor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fontcolor.Size = new System.Drawing.Size(149, 24);
            this.fontcolor.TabIndex = 125;
            this.fontcolor.EditValueChanged += new System.EventHandler(this.Font_EditValueChanged);
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Location = new System.Drawing.Point(29, 126);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(51, 17);
            this.labelControl10.TabIndex = 124;
            this.labelControl10.Text = "字体颜色:";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Location = new System.Drawing.Point(29, 159);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(39, 17);
            this.labelControl6.TabIndex = 122;
            this.labelControl6.Text = "透明度:";
            // 
            // tbcTransparency
            // 
            this.tbcTransparency.EditValue = 50;
            this.tbcTransparency.Location = new System.Drawing.Point(86, 159);
            this.tbcTransparency.Name = "tbcTransparency";
            this.tbcTransparency.Properties.LabelAppearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbcTransparency.Properties.LabelAppearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.tbcTransparency.Properties.LabelAppearance.Options.UseFont = true;
            this.tbcTransparency.Properties.LabelAppearance.Options.UseForeColor = true;
            this.tbcTransparency.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.tbcTransparency.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tbcTransparency.Properties.Maximum = 100;
            this.tbcTransparency.Properties.Minimum = 1;
            this.tbcTransparency.Properties.ShowValueToolTip = true;
            this.tbcTransparency.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbcTransparency.Size = new System.Drawing.Size(561, 45);
            this.tbcTransparency.TabIndex = 121;
            this.tbcTransparency.Tag = "";
            this.tbcTransparency.Value = 50;
            this.tbcTransparency.EditValueChanged += new System.EventHandler(this.Font_EditValueChanged);
            // 
            // icbeDisplay
            // 
            this.icbeDisplay.EditValue = "0";
            this.icbeDisplay.Location = new System.Drawing.Point(90, 90);
            this.icbeDisplay.Name = "icbeDisplay";
            this.icbeDisplay.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.icbeDisplay.Properties.Appearance.Options.UseFont = true;
            this.icbeDisplay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbeDisplay.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("平铺", "0", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("居中", "1", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("右上", "2", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("右下", "3", -1)});
            this.icbeDisplay.Size = new System.Drawing.Size(149, 24);
            this.icbeDisplay.TabIndex = 120;
            this.icbeDisplay.SelectedIndexChanged += new System.EventHandler(this.icbeDisplay_SelectedIndexChanged);
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl12.Appearance.Options.UseFont = true;
            this.labelControl12.Location = new System.Drawing.Point(29, 93);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(51, 17);
            this.labelControl12.TabIndex = 119;
            this.labelControl12.Text = "显示方式:";
            // 
            // cbeSize
            // 
            this.cbeSize.EditValue = "28";
            this.cbeSize.Location = new System.Drawing.Point(413, 57);
            this.cbeSize.Name = "cbeSize";
            this.cbeSize.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbeSize.Properties.Appearance.Options.UseFont = true;
            this.cbeSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeSize.Properties.DisplayFormat.FormatString = "D";
            this.cbeSize.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cbeSize.Properties.EditFormat.FormatString = "D";
            this.cbeSize.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cbeSize.Properties.Items.AddRange(new object[] {
            "5",
            "5.5",
            "6.5",
            "7.5",
            "8",
            "9",
            "10",
            "10.5",
            "11",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "28",
            "36",
            "48",
            "72"});
            this.cbeSize.Size = new System.Drawing.Size(149, 24);
            this.cbeSize.TabIndex = 118;
            this.cbeSize.Tag = "11";
            this.cbeSize.EditValueChanged += new System.EventHandler(this.cbeSize_EditValueChanged);
            this.cbeSize.GotFocus += new System.EventHandler(this.cbeSize_GotFocus);
            this.cbeSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbeSize_KeyDown);
            this.cbeSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbeSize_KeyPress);
            this.cbeSize.LostFocus += new System.EventHandler(this.cbeSize_LostFocus);
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl13.Appearance.Options.UseFont = true;
            this.labelControl13.Location = new System.Drawing.Point(331, 60);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(51, 17);
            this.labelControl13.TabIndex = 117;
            this.labelControl13.Text = "水印字号:";
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl14.Appearance.Options.UseFont = true;
            this.labelControl14.Location = new System.Drawing.Point(29, 60);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(51, 17);
            this.labelControl14.TabIndex = 116;
            this.labelControl14.Text = "水印字体:";
            // 
            // bvcmain
            // 
            this.bvcmain.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bvcmain.Appearance.Options.UseFont = true;
            this.bvcmain.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Default;
            this.bvcmain.Controls.Add(this.backstageViewClientControl1);
            this.bvcmain.Controls.Add(this.backstageViewClientControl3);
            this.bvcmain.Controls.Add(this.backstageViewClientControl2);
            this.bvcmain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bvcmain.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bvcmain.Items.Add(this.bvtiNormal);
            this.bvcmain.Items.Add(this.bvtiSelfNormal);
            this.bvcmain.Items.Add(this.bvtiSetting);
            this.bvcmain.Location = new System.Drawing.Point(0, 0);
            this.bvcmain.Name = "bvcmain";
            this.bvcmain.SelectedTab = this.bvtiNormal;
            this.bvcmain.SelectedTabIndex = 0;
            this.bvcmain.Size = new System.Drawing.Size(807, 456);
            this.bvcmain.TabIndex = 140;
            this.bvcmain.Text = "backstageViewControl1";
            this.bvcmain.VisibleInDesignTime = true;
            // 
            // backstageViewClientControl1
            // 
            this.backstageViewClientControl1.Controls.Add(this.pcNormal);
            this.backstageViewClientControl1.Location = new System.Drawing.Point(139, 0);
            this.backstageViewClientControl1.Name = "backstageViewClientControl1";
            this.backstageViewClientControl1.Size = new System.Drawing.Size(668, 456);
            this.backstageViewClientControl1.TabIndex = 1;
            // 
            // pcNormal
            // 
            this.pcNormal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcNormal.Controls.Add(this.normalView);
            this.pcNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcNormal.Location = new System.Drawing.Point(0, 0);
            this.pcNormal.Margin = new System.Windows.Forms.Padding(0);
            this.pcNormal.Name = "pcNormal";
            this.pcNormal.Size = new System.Drawing.Size(668, 456);
            this.pcNormal.TabIndex = 0;
            // 
            // backstageViewClientControl3
            // 
            this.backstageViewClientControl3.Controls.Add(this.ceAccount);
            this.backstageViewClientControl3.Controls.Add(this.labelControl4);
            this.backstageViewClientControl3.Controls.Add(this.ceMac);
            this.backstageViewClientControl3.Controls.Add(this.labelControl1);
            this.backstageViewClientControl3.Controls.Add(this.labelControl3);
            this.backstageViewClientControl3.Controls.Add(this.ceIP);
            this.backstageViewClientControl3.Controls.Add(this.ceMachine);
            this.backstageViewClientControl3.Controls.Add(this.teText);
            this.backstageViewClientControl3.Controls.Add(this.ceUid);
            this.backstageViewClientControl3.Location = new System.Drawing.Point(139, 0);
            this.backstageViewClientControl3.Name = "backstageViewClientControl3";
            this.backstageViewClientControl3.Size = new System.Drawing.Size(668, 456);
            this.backstageViewClientControl3.TabIndex = 3;
            // 
            // ceAccount
            // 
            this.ceAccount.EditValue = "0";
            this.ceAccount.Location = new System.Drawing.Point(117, 259);
            this.ceAccount.Name = "ceAccount";
            this.ceAccount.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ceAccount.Properties.Appearance.Options.UseFont = true;
            this.ceAccount.Properties.AutoWidth = true;
            this.ceAccount.Properties.Caption = "显示登录帐户名称";
            this.ceAccount.Properties.ValueChecked = "1";
            this.ceAccount.Properties.ValueUnchecked = "0";
            this.ceAccount.Size = new System.Drawing.Size(119, 21);
            this.ceAccount.TabIndex = 133;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Location = new System.Drawing.Point(29, 26);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 17);
            this.labelControl4.TabIndex = 19;
            this.labelControl4.Text = "水印常规";
            // 
            // backstageViewClientControl2
            // 
            this.backstageViewClientControl2.Controls.Add(this.lcDemo);
            this.backstageViewClientControl2.Controls.Add(this.pcPaved);
            this.backstageViewClientControl2.Controls.Add(this.lcTitle);
            this.backstageViewClientControl2.Controls.Add(this.cbeFont);
            this.backstageViewClientControl2.Controls.Add(this.labelControl14);
            this.backstageViewClientControl2.Controls.Add(this.labelControl13);
            this.backstageViewClientControl2.Controls.Add(this.seAngle);
            this.backstageViewClientControl2.Controls.Add(this.cbeSize);
            this.backstageViewClientControl2.Controls.Add(this.labelControl11);
            this.backstageViewClientControl2.Controls.Add(this.labelControl12);
            this.backstageViewClientControl2.Controls.Add(this.fontcolor);
            this.backstageViewClientControl2.Controls.Add(this.icbeDisplay);
            this.backstageViewClientControl2.Controls.Add(this.labelControl10);
            this.backstageViewClientControl2.Controls.Add(this.tbcTransparency);
            this.backstageViewClientControl2.Controls.Add(this.labelControl6);
            this.backstageViewClientControl2.Controls.Add(this.peWatermark);
            this.backstageViewClientControl2.Location = new System.Drawing.Point(139, 0);
            this.backstageViewClientControl2.Name = "backstageViewClientControl2";
            this.backstageViewClientControl2.Size = new System.Drawing.Size(668, 456);
            this.backstageViewClientControl2.TabIndex = 2;
            // 
            // lcDemo
            // 
            this.lcDemo.Location = new System.Drawing.Point(509, 439);
            this.lcDemo.Name = "lcDemo";
            this.lcDemo.Size = new System.Drawing.Size(48, 14);
            this.lcDemo.TabIndex = 130;
            this.lcDemo.Text = "水印文字";
            this.lcDemo.Visible = false;
            // 
            // lcTitle
            // 
            this.lcTitle.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lcTitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.lcTitle.Appearance.Options.UseFont = true;
            this.lcTitle.Appearance.Options.UseForeColor = true;
            this.lcTitle.Location = new System.Drawing.Point(29, 26);
            this.lcTitle.Name = "lcTitle";
            this.lcTitle.Size = new System.Drawing.Size(48, 17);
            this.lcTitle.TabIndex = 18;
            this.lcTitle.Text = "水印设置";
            // 
            // peWatermark
            // 
            this.peWatermark.EditValue = global::NSEC.View.Policy.Properties.Resources.watermark;
            this.peWatermark.Location = new System.Drawing.Point(29, 207);
            this.peWatermark.Margin = new System.Windows.Forms.Padding(0);
            this.peWatermark.Name = "peWatermark";
            this.peWatermark.Properties.AllowFocused = false;
            this.peWatermark.Properties.ShowMenu = false;
            this.peWatermark.Size = new System.Drawing.Size(618, 221);
            this.peWatermark.TabIndex = 128;
            // 
            // bvtiNormal
            // 
            this.bvtiNormal.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bvtiNormal.Appearance.Options.UseFont = true;
            this.bvtiNormal.AppearanceHover.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bvtiNormal.AppearanceHover.Options.UseFont = true;
            this.bvtiNormal.AppearanceSelected.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bvtiNormal.AppearanceSelected.Options.UseFont = true;
            this.bvtiNormal.Caption = "常规设置";
            this.bvtiNormal.ContentControl = this.backstageViewClientControl1;
            this.bvtiNormal.Name = "bvtiNormal";
            this.bvtiNormal.Selected = true;
            // 
            // bvtiSelfNormal
            // 
            this.bvtiSelfNormal.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bvtiSelfNormal.Appearance.Options.UseFont = true;
            this.bvtiSelfNormal.AppearanceDisabled.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.bvtiSelfNormal.AppearanceDisabled.Options.UseFont = true;
            this.bvtiSelfNormal.AppearanceHover.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.bvtiSelfNormal.AppearanceHover.Options.UseFont = true;
            this.bvtiSelfNormal.AppearanceSelected.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.bvtiSelfNormal.AppearanceSelected.Options.UseFont = true;
            this.bvtiSelfNormal.Caption = "水印常规";
            this.bvtiSelfNormal.ContentControl = this.backstageViewClientControl3;
            this.bvtiSelfNormal.Name = "bvtiSelfNormal";
            // 
            // bvtiSetting
            // 
            this.bvtiSetting.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.bvtiSetting.Appearance.Options.UseFont = true;
            this.bvtiSetting.AppearanceDisabled.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.bvtiSetting.AppearanceDisabled.Options.UseFont = true;
            this.bvtiSetting.AppearanceHover.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.bvtiSetting.AppearanceHover.Options.UseFont = true;
            this.bvtiSetting.AppearanceSelected.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.bvtiSetting.AppearanceSelected.Options.UseFont = true;
            this.bvtiSetting.Caption = "水印设置";
            this.bvtiSetting.ContentControl = this.backstageViewClientControl2;
            this.bvtiSetting.Name = "bvtiSetting";
            // 
            // normalView
            // 
            this.normalView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalView.Location = new System.Drawing.Point(0, 0);
            this.normalView.Name = "normalView";
            this.normalView.Size = new System.Drawing.Size(668, 456);
            this.normalView.TabIndex = 0;
            this.normalView.ZoomFactor = 1F;
            // 
            // WatermarkSettingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.bvcmain);
            this.Name = "WatermarkSettingView";
            this.Size = new System.Drawing.Size(807, 456);
            ((System.ComponentModel.ISupportInitialize)(this.teText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceMac.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceMachine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcPaved)).EndInit();
            this.pcPaved.ResumeLayout(false);
            this.pcPaved.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbePaved.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontcolor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcTransparency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcTransparency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeDisplay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bvcmain)).EndInit();
            this.bvcmain.ResumeLayout(false);
            this.backstageViewClientControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).EndInit();
            this.pcNormal.ResumeLayout(false);
            this.backstageViewClientControl3.ResumeLayout(false);
            this.backstageViewClientControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceAccount.Properties)).EndInit();
            this.backstageViewClientControl2.ResumeLayout(false);
            this.backstageViewClientControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peWatermark.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
