/*
 * Shows the application code from Activation so the user can copy it and give it to a dealer, then
 * lets the user pick an .nsc license file and reports the activation result. Choosing a file first
 * runs CheckKey. Only an AuthSuccess result goes on to GetPostInfo, which requests a token through
 * LogonAct, verifies it with VerifyKey and may rewrite the stored SwitchProductType. ShowMessage
 * turns the final ActType into a message box, then either closes the form on AuthSuccess or exits
 * the process on AuthSwitch. The _judge value set by the second constructor matters only in
 * ShowMessage's success branch.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using NSEC.Core;
using NSEC.Core.Models.DLP;
using NSEC.Core.Models.Others;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NSEC.Controls.Views.Trial
{
    public class ActivationForm : XtraForm
    {
        /// <summary>
        /// Created anew on each click of the choose button and disposed at the end of that handler.
        /// </summary>
        private OpenFileDialog dlg;//选择key文件

        private IContainer components;
        private LabelControl lcMachineCode;
        private MemoEdit meMachineCode;
        private TextEdit teKeyPath;
        private SimpleButton sbChoose;
        private LabelControl lcTip;
        private LabelControl lcLicense;
        private BarManager bmRightClick;
        private DevExpress.XtraBars.Bar bar2;
        private BarButtonItem bbiCopy;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private StandaloneBarDockControl sbdcBar;
        //三权分立--保密版区分
        private DesJudge _judge = DesJudge.Other;

        public ActivationForm()
        {
            InitializeComponent();
            //数字鉴权激活页面
            this.meMachineCode.Text = Activation.GetInstance().GetApplicationCode();
        }

        /// <summary>
        /// Without this constructor _judge stays DesJudge.Other, so the Blue-only step in
        /// ShowMessage never runs.
        /// </summary>
        public ActivationForm(DesJudge judge)
        {
            InitializeComponent();
            _judge = judge;
            //数字鉴权激活页面
            this.meMachineCode.Text = Activation.GetInstance().GetApplicationCode();
        }

        /// <summary>
        /// Wired to bbiCopy in InitializeComponent. A clipboard failure is logged and answered with
        /// a retry message instead of being thrown.
        /// </summary>
        private void sbHelp_Click(object sender, ItemClickEventArgs e)
        {
            try
            {
                Clipboard.SetDataObject(this.meMachineCode.Text);
                XtraMessageBox.Show( @"复制成功，请将此申请码提供给产品经销商。", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception e1)
            {
                Logger.Log(LOG_LEVEL.ERROR, @"OPENCLIPBOARD_ERROR!!" + e1.Message);
                XtraMessageBox.Show( @"系统暂时无法复制，请稍后重试。", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 选择许可证事件
        /// </summary>
        private void sbUpload_Click(object sender, EventArgs e)
        {
            dlg = new OpenFileDialog
            {
                Title = @"请选择许可证",
                Filter = @"许可证 (*.nsc)|*.nsc"
            };

            // Cancelling leaves teKeyPath unchanged and shows no message.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.teKeyPath.Text = this.dlg.FileName;
                var checkKeyType = Activation.GetInstance().CheckKey(this.teKeyPath.Text);//校验key
                // Only a key that passes the local check triggers the online step; any other
                // CheckKey result is shown as it is.
                var type = checkKeyType.type == ActType.AuthSuccess
                    ? GetPostInfo(checkKeyType)
                    : checkKeyType.type; //鉴权类型

                ShowMessage(type);
            }

            dlg.Dispose();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Starts at Fail, so any exception from the token request, verification or config save is
        /// swallowed by the empty catch and Fail is returned. An empty token response gives
        /// AuthOutNumber.
        /// </summary>
        private ActType GetPostInfo(ActDao dao)
        {
            var retResult = ActType.Fail;

            try
            {
                var resp = LogonAct.GetActTokenRaw(null, @"2", dao);
                if (string.IsNullOrEmpty(resp))
                {
                    retResult = ActType.AuthOutNumber;
                    return retResult;
                }

                var regInfo = Activation.GetInstance().VerifyKey(resp);
                retResult = regInfo;
                // Any VerifyKey result is returned unchanged unless it is AuthPermitted while the
                // activation state is still Unknown.
                if (regInfo == ActType.AuthPermitted && AppProfile.ActivationState.State == ActivationState.Unknown)
                {
                    // If ParseType returns false, the result becomes AuthOutNumber even though
                    // verification passed.
                    var canlogon = Logon.ParseType();
                    var isReset = false;

                    //在激活信息成功时，判断本地存储中是否为切换产品的激活码为切换版，且许可证与当前客户端的类型不匹配
                    if (AppProfile.GetInstance().ProductType == _ProductType.Nos)
                    {
                        // Example: on a Nos product with canlogon true, NISType 1 and a stored
                        // SwitchProductType of 2, the stored value is set to 1 and saved before
                        // returning. The result then becomes AuthSwitch, so the user is told to
                        // log in again and the process exits.
                        if (canlogon && AppProfile.ActivationState.NISType == 1 &&
                            LocalConfig.GetInstance().SwitchProductType == 2)
                        {
                            LocalConfig.GetInstance().SwitchProductType = 1;
                            LocalConfig.GetInstance().Save();
                            isReset = true;
                        }
                    }

                    if (canlogon)
                    {
                        retResult = isReset ? ActType.AuthSwitch : ActType.AuthSuccess;
                    }
                    else
                    {
                        retResult = ActType.AuthOutNumber;
                        return retResult;
                    }
                }
            }
            catch
            {
                //ignored
            }

            return retResult;
        }

        /// <summary>
        /// The argument is cast straight to ActType, so any other type throws. An ActType missing
        /// from this switch, such as AuthPermitted returned when the state is already known, leaves
        /// str null.
        /// </summary>
        private void ShowMessage(object param)
        {
            var type = (ActType) param;
            string str = null;
            switch (type)
            {
                case ActType.AuthSuccess://成功
                    str = @"产品已成功激活，感谢您的支持。";
                    break;
                case ActType.AuthSwitch://切换
                    str = @"产品已成功激活，感谢您的支持，请重新登录。";
                    break;
                case ActType.AuthFail://无效
                    str = @"激活信息填写有误，请查明后重新激活。";
                    break;
                case ActType.AuthError://错误
                    str = @"无效激活，请查明后重新激活。";
                    break;
                case ActType.Fail://错误
                    str = @"激活错误，请稍后请重试。";
                    break;
                case ActType.AuthWait:
                    str = @"您的激活未成功，请稍后重试。";
                    break;
                case ActType.AuthVerifyFail:
                    str = @"序列号生成有误，请稍后请重试。";
                    break;
                case ActType.AuthCallFail:
                    str = @"激活发生错误，请稍后重试。";
                    break;
                case ActType.AuthException:
                    str = @"网络异常，请稍后重试。";
                    break;
                case ActType.AuthOutNumber:
                    str = @"许可证不合法，请重新选择许可证。";
                    break;
                case ActType.AuthExpire:
                    str = @"许可证已到期，请重新选择许可证";
                    break;
            }

            XtraMessageBox.Show( str, @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Runs after the box is dismissed. Every other result keeps the form open so the user
            // can pick another license.
            switch (type)
            {
                case ActType.AuthSuccess: //成功                
                    // This call runs only when all three conditions hold: Blue judge, DESAuth and
                    // SuperAdmin. ModuleCheckPool is obtained on every success before the form
                    // closes.
                    if (_judge == DesJudge.Blue && AppProfile.ActivationState.DESAuth && AppProfile.Token.SuperAdmin)
                    {
                        var temp = InitDlpApps.GetInstance();
                    }
                    var checkStatus = ModuleCheckPool.GetInstance();
                    Close();
                    break;
                case ActType.AuthSwitch://切换版成功
                    // Ends the process with its current exit code. LocalConfig has already been
                    // saved by GetPostInfo.
                    System.Environment.Exit(System.Environment.ExitCode);
                    break;
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the container passed to bmRightClick, so disposing it also disposes
            // the bar manager.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ESC关闭对话框
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape closes the form without activating anything. All other keys go to the base
            // handling.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationForm));
            this.lcMachineCode = new DevExpress.XtraEditors.LabelControl();
            this.meMachineCode = new DevExpress.XtraEditors.MemoEdit();
            this.teKeyPath = new DevExpress.XtraEditors.TextEdit();
            this.sbChoose = new DevExpress.XtraEditors.SimpleButton();
            this.lcTip = new DevExpress.XtraEditors.LabelControl();
            this.lcLicense = new DevExpress.XtraEditors.LabelControl();
            this.bmRightClick = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bbiCopy = new DevExpress.XtraBars.BarButtonItem();
            this.sbdcBar = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.meMachineCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teKeyPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmRightClick)).BeginInit();
            this.SuspendLayout();
            // 
            // lcMachineCode
            // 
            this.lcMachineCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lcMachineCode.Appearance.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lcMachineCode.Appearance.Options.UseFont = true;
            this.lcMachineCode.Appearance.Options.UseForeColor = true;
            this.lcMachineCode.Location = new System.Drawing.Point(12, 16);
            this.lcMachineCode.Name = "lcMachineCode";
            this.lcMachineCode.Size = new System.Drawing.Size(36, 17);
            this.lcMachineCode.TabIndex = 0;
            this.lcMachineCode.Text = "申请码";
            // 
            // meMachineCode
            // 
            this.meMachineCode.EditValue = "";
            this.meMachineCode.Location = new System.Drawing.Point(12, 39);
            this.meMachineCode.Name = "meMachineCode";
            this.meMachineCode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.meMachineCode.Properties.Appearance.Options.UseBackColor = true;
            this.meMachineCode.Properties.ReadOnly = true;
            this.meMachineCode.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.meMachineCode.Size = new System.Drawing.Size(490, 84);
            this.meMachineCode.TabIndex = 1;
            // 
            // teKeyPath
            // 
            this.teKeyPath.Location = new System.Drawing.Point(12, 242);
            this.teKeyPath.Name = "teKeyPath";
            this.teKeyPath.Properties.ReadOnly = true;
            this.teKeyPath.Size = new System.Drawing.Size(490, 20);
            this.teKeyPath.TabIndex = 2;
            // 
            // sbChoose
            // 
            this.sbChoose.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbChoose.Appearance.Options.UseFont = true;
            this.sbChoose.Location = new System.Drawing.Point(427, 273);
            this.sbChoose.Name = "sbChoose";
            this.sbChoose.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbChoose.Size = new System.Drawing.Size(75, 26);
            this.sbChoose.TabIndex = 3;
            this.sbChoose.Text = "选择许可证";
            this.sbChoose.Click += new System.EventHandler(this.sbUpload_Click);
            // 
            // lcTip
            // 
            this.lcTip.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcTip.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lcTip.Appearance.Options.UseFont = true;
            this.lcTip.Appearance.Options.UseForeColor = true;
            this.lcTip.Location = new System.Drawing.Point(12, 140);
            this.lcTip.Name = "lcTip";
            this.lcTip.Size = new System.Drawing.Size(176, 17);
            this.lcTip.TabIndex = 4;
            this.lcTip.Text = "请将此 申请码 提供给产品经销商";
            // 
            // lcLicense
            // 
            this.lcLicense.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lcLicense.Appearance.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lcLicense.Appearance.Options.UseFont = true;
            this.lcLicense.Appearance.Options.UseForeColor = true;
            this.lcLicense.Location = new System.Drawing.Point(12, 219);
            this.lcLicense.Name = "lcLicense";
            this.lcLicense.Size = new System.Drawing.Size(72, 17);
            this.lcLicense.TabIndex = 6;
            this.lcLicense.Text = "请选择许可证";
            // 
            // bmRightClick
            // 
            this.bmRightClick.AllowShowToolbarsPopup = false;
            this.bmRightClick.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.bmRightClick.DockControls.Add(this.barDockControlTop);
            this.bmRightClick.DockControls.Add(this.barDockControlBottom);
            this.bmRightClick.DockControls.Add(this.barDockControlLeft);
            this.bmRightClick.DockControls.Add(this.barDockControlRight);
            this.bmRightClick.DockControls.Add(this.sbdcBar);
            this.bmRightClick.Form = this;
            this.bmRightClick.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiCopy});
            this.bmRightClick.MaxItemId = 10;
            // 
            // bar2
            // 
            this.bar2.BarName = "Custom 2";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCopy)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.StandaloneBarDockControl = this.sbdcBar;
            this.bar2.Text = "Custom 2";
            // 
            // bbiCopy
            // 
            this.bbiCopy.Caption = "复制到剪切板";
            this.bbiCopy.Id = 8;
            this.bbiCopy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiCopy.ImageOptions.Image")));
            this.bbiCopy.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiCopy.ImageOptions.LargeImage")));
            this.bbiCopy.ItemAppearance.Disabled.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.bbiCopy.ItemAppearance.Disabled.Options.UseFont = true;
            this.bbiCopy.ItemAppearance.Hovered.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.bbiCopy.ItemAppearance.Hovered.Options.UseFont = true;
            this.bbiCopy.ItemAppearance.Normal.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.bbiCopy.ItemAppearance.Normal.Options.UseFont = true;
            this.bbiCopy.ItemAppearance.Pressed.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.bbiCopy.ItemAppearance.Pressed.Options.UseFont = true;
            this.bbiCopy.Name = "bbiCopy";
            this.bbiCopy.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.sbHelp_Click);
            // 
            // sbdcBar
            // 
            this.sbdcBar.CausesValidation = false;
            this.sbdcBar.Location = new System.Drawing.Point(398, 135);
            this.sbdcBar.Manager = this.bmRightClick;
            this.sbdcBar.Name = "sbdcBar";
            this.sbdcBar.Size = new System.Drawing.Size(138, 38);
            this.sbdcBar.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.bmRightClick;
            this.barDockControlTop.Size = new System.Drawing.Size(514, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 311);
            this.barDockControlBottom.Manager = this.bmRightClick;
            this.barDockControlBottom.Size = new System.Drawing.Size(514, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.bmRightClick;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 311);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(514, 0);
            this.barDockControlRight.Manager = this.bmRightClick;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 311);
            // 
            // ActivationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(514, 311);
            this.Controls.Add(this.sbdcBar);
            this.Controls.Add(this.lcLicense);
            this.Controls.Add(this.lcTip);
            this.Controls.Add(this.sbChoose);
            this.Controls.Add(this.teKeyPath);
            this.Controls.Add(this.meMachineCode);
            this.Controls.Add(this.lcMachineCode);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "开始激活";
            ((System.ComponentModel.ISupportInitialize)(this.meMachineCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teKeyPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmRightClick)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
