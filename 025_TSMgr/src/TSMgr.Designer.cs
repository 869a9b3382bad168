namespace TSMgr
{
    partial class TSMgr
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip cmsTray;
        private System.Windows.Forms.NotifyIcon niTray;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Button buttonShart;
        private System.Windows.Forms.Button buttonShutdown;
        private System.Windows.Forms.PictureBox pvState;
        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开主面板ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 服务器管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数据库性能ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiServer;
        private System.Windows.Forms.ToolStripMenuItem tsmiStart;
        private System.Windows.Forms.ToolStripMenuItem tsmiShutdown;
        private System.Windows.Forms.ToolStripMenuItem tsmiDatabase;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenPanel;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiHigh;
        private System.Windows.Forms.ToolStripMenuItem tsmiMedium;
        private System.Windows.Forms.ToolStripMenuItem tsmiLow;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetting;
        private System.Windows.Forms.Button buttonSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmiHuge;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TSMgr));
            this.cmsTray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiServer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStart = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShutdown = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMedium = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHigh = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHuge = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.niTray = new System.Windows.Forms.NotifyIcon(this.components);
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.buttonShart = new System.Windows.Forms.Button();
            this.buttonShutdown = new System.Windows.Forms.Button();
            this.pvState = new System.Windows.Forms.PictureBox();
            this.labelState = new System.Windows.Forms.Label();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开主面板ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.服务器管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据库性能ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonSetting = new System.Windows.Forms.Button();
            this.cmsTray.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvState)).BeginInit();
            this.SuspendLayout();
            // 
            // cmsTray
            // 
            this.cmsTray.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmsTray.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiServer,
            this.tsmiDatabase,
            this.toolStripSeparator2,
            this.tsmiSetting,
            this.tsmiOpenPanel,
            this.toolStripSeparator3,
            this.tsmiExit});
            this.cmsTray.Name = "cmsTray";
            this.cmsTray.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cmsTray.Size = new System.Drawing.Size(171, 156);
            // 
            // tsmiServer
            // 
            this.tsmiServer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiStart,
            this.tsmiShutdown});
            this.tsmiServer.Name = "tsmiServer";
            this.tsmiServer.Size = new System.Drawing.Size(170, 28);
            this.tsmiServer.Text = "服务器管理";
            // 
            // tsmiStart
            // 
            this.tsmiStart.Image = ((System.Drawing.Image)(resources.GetObject("tsmiStart.Image")));
            this.tsmiStart.Name = "tsmiStart";
            this.tsmiStart.Size = new System.Drawing.Size(182, 30);
            this.tsmiStart.Text = "启动服务器";
            this.tsmiStart.Click += new System.EventHandler(this.tsmiStart_Click);
            // 
            // tsmiShutdown
            // 
            this.tsmiShutdown.Image = ((System.Drawing.Image)(resources.GetObject("tsmiShutdown.Image")));
            this.tsmiShutdown.Name = "tsmiShutdown";
            this.tsmiShutdown.Size = new System.Drawing.Size(182, 30);
            this.tsmiShutdown.Text = "停止服务器";
            this.tsmiShutdown.Click += new System.EventHandler(this.tsmiShutdown_Click);
            // 
            // tsmiDatabase
            // 
            this.tsmiDatabase.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLow,
            this.tsmiMedium,
            this.tsmiHigh,
            this.tsmiHuge});
            this.tsmiDatabase.Name = "tsmiDatabase";
            this.tsmiDatabase.Size = new System.Drawing.Size(170, 28);
            this.tsmiDatabase.Text = "数据库性能";
            // 
            // tsmiLow
            // 
            this.tsmiLow.Name = "tsmiLow";
            this.tsmiLow.Size = new System.Drawing.Size(128, 30);
            this.tsmiLow.Text = "低";
            this.tsmiLow.Click += new System.EventHandler(this.tsmiLow_Click);
            // 
            // tsmiMedium
            // 
            this.tsmiMedium.Name = "tsmiMedium";
            this.tsmiMedium.Size = new System.Drawing.Size(128, 30);
            this.tsmiMedium.Text = "中";
            this.tsmiMedium.Click += new System.EventHandler(this.tsmiMedium_Click);
            // 
            // tsmiHigh
            // 
            this.tsmiHigh.Name = "tsmiHigh";
            this.tsmiHigh.Size = new System.Drawing.Size(128, 30);
            this.tsmiHigh.Text = "高";
            this.tsmiHigh.Click += new System.EventHandler(this.tsmiHigh_Click);
            // 
            // tsmiHuge
            // 
            this.tsmiHuge.Name = "tsmiHuge";
            this.tsmiHuge.Size = new System.Drawing.Size(128, 30);
            this.tsmiHuge.Text = "极限";
            this.tsmiHuge.Click += new System.EventHandler(this.tsmiHuge_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(167, 6);
            // 
            // tsmiSetting
            // 
            this.tsmiSetting.Name = "tsmiSetting";
            this.tsmiSetting.Size = new System.Drawing.Size(170, 28);
            this.tsmiSetting.Text = "设置";
            this.tsmiSetting.Visible = false;
            this.tsmiSetting.Click += new System.EventHandler(this.tsmiSetting_Click);
            // 
            // tsmiOpenPanel
            // 
            this.tsmiOpenPanel.Name = "tsmiOpenPanel";
            this.tsmiOpenPanel.Size = new System.Drawing.Size(170, 28);
            this.tsmiOpenPanel.Text = "打开主面板";
            this.tsmiOpenPanel.Click += new System.EventHandler(this.tsmiOpenPanel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(167, 6);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Size = new System.Drawing.Size(170, 28);
            this.tsmiExit.Text = "退出";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // niTray
            // 
            this.niTray.ContextMenuStrip = this.cmsTray;
            this.niTray.Icon = ((System.Drawing.Icon)(resources.GetObject("niTray.Icon")));
            this.niTray.Text = "服务器";
            this.niTray.Visible = true;
            this.niTray.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.niTray_MouseDoubleClick);
            this.niTray.MouseUp += new System.Windows.Forms.MouseEventHandler(this.niTray_MouseUp);
            // 
            // pictureBox
            // 
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(500, 116);
            this.pictureBox.TabIndex = 1;
            this.pictureBox.TabStop = false;
            // 
            // buttonShart
            // 
            this.buttonShart.BackColor = System.Drawing.SystemColors.Control;
            this.buttonShart.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonShart.Location = new System.Drawing.Point(324, 269);
            this.buttonShart.Name = "buttonShart";
            this.buttonShart.Size = new System.Drawing.Size(79, 27);
            this.buttonShart.TabIndex = 2;
            this.buttonShart.Text = "启动";
            this.buttonShart.UseVisualStyleBackColor = false;
            this.buttonShart.Click += new System.EventHandler(this.buttonShart_Click);
            // 
            // buttonShutdown
            // 
            this.buttonShutdown.BackColor = System.Drawing.SystemColors.Control;
            this.buttonShutdown.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonShutdown.Location = new System.Drawing.Point(409, 269);
            this.buttonShutdown.Name = "buttonShutdown";
            this.buttonShutdown.Size = new System.Drawing.Size(79, 27);
            this.buttonShutdown.TabIndex = 3;
            this.buttonShutdown.Text = "停止";
            this.buttonShutdown.UseVisualStyleBackColor = false;
            this.buttonShutdown.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // pvState
            // 
            this.pvState.Image = ((System.Drawing.Image)(resources.GetObject("pvState.Image")));
            this.pvState.Location = new System.Drawing.Point(42, 178);
            this.pvState.Name = "pvState";
            this.pvState.Size = new System.Drawing.Size(32, 32);
            this.pvState.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pvState.TabIndex = 5;
            this.pvState.TabStop = false;
            // 
            // labelState
            // 
            this.labelState.AutoSize = true;
            this.labelState.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelState.Location = new System.Drawing.Point(95, 184);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(182, 30);
            this.labelState.TabIndex = 6;
            this.labelState.Text = "服务器正在运行...";
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            // 
            // 打开主面板ToolStripMenuItem
            // 
            this.打开主面板ToolStripMenuItem.Name = "打开主面板ToolStripMenuItem";
            this.打开主面板ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.打开主面板ToolStripMenuItem.Text = "打开主面板";
            // 
            // 服务器管理ToolStripMenuItem
            // 
            this.服务器管理ToolStripMenuItem.Name = "服务器管理ToolStripMenuItem";
            this.服务器管理ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.服务器管理ToolStripMenuItem.Text = "服务器管理";
            // 
            // 数据库性能ToolStripMenuItem
            // 
            this.数据库性能ToolStripMenuItem.Name = "数据库性能ToolStripMenuItem";
            this.数据库性能ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.数据库性能ToolStripMenuItem.Text = "数据库性能";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // buttonSetting
            // 
            this.buttonSetting.BackColor = System.Drawing.SystemColors.Control;
            this.buttonSetting.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonSetting.Location = new System.Drawing.Point(12, 269);
            this.buttonSetting.Name = "buttonSetting";
            this.buttonSetting.Size = new System.Drawing.Size(79, 27);
            this.buttonSetting.TabIndex = 7;
            this.buttonSetting.Text = "设置";
            this.buttonSetting.UseVisualStyleBackColor = false;
            this.buttonSetting.Click += new System.EventHandler(this.buttonSetting_Click);
            // 
            // TSMgr
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 308);
            this.Controls.Add(this.buttonSetting);
            this.Controls.Add(this.labelState);
            this.Controls.Add(this.pvState);
            this.Controls.Add(this.buttonShutdown);
            this.Controls.Add(this.buttonShart);
            this.Controls.Add(this.pictureBox);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "TSMgr";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "产品名称";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TSHost_FormClosing);
            this.Load += new System.EventHandler(this.TSHost_Load);
            this.cmsTray.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvState)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
