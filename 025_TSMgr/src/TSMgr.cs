/*
 * Runs the main window and tray icon that start and stop the server and pick a database
 * performance profile. The constructor builds the UI, refreshes once, then starts a one-second
 * timer. Each tick reads ServerCtrl.GetServerState and sets the buttons, tray menu, icons and
 * texts to match. Start and stop clicks call ServerCtrl and show a pending look at once, which the
 * next tick replaces once a known state is reported. The profile menu copies a preset ini over
 * mysql\my.ini, saves the index in ServerConfig and re-checks the menu. Closing the window only
 * hides it; the exit menu item ends the process.
 */
using Common;
using Common.PO;
using ServerCore;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace TSMgr
{
    /// <summary>
    /// TSMgr.cs 运行主窗体
    /// </summary>
    public sealed partial class TSMgr : Form
    {
        /// <summary>
        /// These texts go to both labelState and the tray tooltip. NotifyIcon.Text has a length
        /// limit, so they must stay short.
        /// </summary>
        private string strStartup = "正在启动服务器，请稍后...";
        private string strRunning = "服务器正在运行";
        private string strStopped = "服务器已经停止";
        private string strShutdown = "正在停止服务器，请稍后...";
        private string strDBPending = "正在初始化数据库，请稍后...";

        /// <summary>
        /// Starting at STOPPED means a server already stopped at launch raises no balloon. A server
        /// already running at launch raises one on the first refresh.
        /// </summary>
        private ServerState preState = ServerState.STOPPED;

        public TSMgr()
        {
            this.InitializeComponent();
            this.pictureBox.Image = ResData.GetBanner();

            ResText r = ResData.GetResText();
            this.Text = r.ProductName;

            // Refreshes right away so the window does not show the designer's default "running"
            // text until the first timer tick.
            this.ServerState_Tick(null, null);

            // A Windows Forms timer raises Tick on the UI thread, so the handlers can change
            // controls directly.
            Timer ServerState = new Timer();
            ServerState.Interval = 1000;
            ServerState.Tick += new EventHandler(ServerState_Tick);
            ServerState.Start();

            // When mysql\my56.ini exists under the program folder, the performance submenu is
            // hidden, so no profile can be chosen from the tray.
            string path = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + "\\" + "mysql" + "\\" + "my56.ini";
            if (File.Exists(path))
            {
                tsmiDatabase.Visible = false;
            }
        }

        private void ServerState_Tick(object sender, EventArgs e)
        {
            this.RefreshControl();
            this.RefreshDBType();
        }

        private void RefreshControl()
        {
            // Only PENDDB, PENDING, RUNNING and STOPPED are handled. Any other state leaves the
            // controls as they are, and only preState changes.
            ServerState state = ServerCtrl.GetServerState();
            
            // During database initialisation, stop stays enabled but start does not, and no
            // balloon is shown.
            if (state == ServerState.PENDDB)
            {
                this.DBIniting();
            }
            else if (state == ServerState.PENDING)
            {
                this.StartPending();
            }
            else if (state == ServerState.RUNNING)
            {
                this.buttonShart.Enabled = false;
                this.buttonShutdown.Enabled = true;
                this.pvState.Image = Properties.Resources.running;//显示icon
                this.labelState.Text = strRunning;
                this.niTray.Icon = Properties.Resources.runningicon;
                this.tsmiStart.Enabled = false;
                this.tsmiShutdown.Enabled = true;
                this.niTray.Text = strRunning;
                // The balloon appears only on a change. For example, previous PENDING and now
                // RUNNING shows it once; on the next tick preState is already RUNNING, so it does
                // not show again.
                if (preState != state)
                {
                    this.niTray.BalloonTipText = strRunning;
                    this.niTray.BalloonTipIcon = ToolTipIcon.Info;
                    this.niTray.ShowBalloonTip(5000);
                }
            }
            else if (state == ServerState.STOPPED)
            {
                this.buttonShart.Enabled = true;
                this.buttonShutdown.Enabled = false;
                this.pvState.Image = Properties.Resources.stopped;
                this.labelState.Text = strStopped;
                this.niTray.Icon = Properties.Resources.shutdown;
                this.tsmiStart.Enabled = true;
                this.tsmiShutdown.Enabled = false;
                this.niTray.Text = strStopped;
                if (preState != state)
                {
                    this.niTray.BalloonTipText = strStopped;
                    this.niTray.BalloonTipIcon = ToolTipIcon.Info;
                    this.niTray.ShowBalloonTip(5000);
                }
            }
            // Updated for every state, pending ones included, so leaving PENDING or PENDDB also
            // counts as a change.
            preState = state;
        }

        private void DBIniting()
        {
            this.buttonShart.Enabled = false;
            this.buttonShutdown.Enabled = true;
            this.pvState.Image = Properties.Resources.pending;
            this.labelState.Text = strDBPending;
            this.niTray.Icon = Properties.Resources.pendingicon;
            this.tsmiStart.Enabled = false;
            this.tsmiShutdown.Enabled = true;
            this.niTray.Text = strDBPending;
        }

        /// <summary>
        /// Disables every start and stop control. It is called by the start handlers and by each
        /// PENDING tick, and shows a balloon on every call.
        /// </summary>
        private void StartPending()
        {
            this.buttonShart.Enabled = false;
            this.buttonShutdown.Enabled = false;
            this.pvState.Image = Properties.Resources.pending;
            this.labelState.Text = strStartup;
            this.niTray.Icon = Properties.Resources.pendingicon;
            this.tsmiStart.Enabled = false;
            this.tsmiShutdown.Enabled = false;
            this.niTray.Text = strStartup;

            this.niTray.BalloonTipText = strStartup;
            this.niTray.BalloonTipIcon = ToolTipIcon.Info;
            this.niTray.ShowBalloonTip(5000);
        }

        /// <summary>
        /// Called only from the stop handlers. Its look stays until a tick gets one of the handled
        /// states back from ServerCtrl.
        /// </summary>
        private void ShutdownPending()
        {
            this.buttonShart.Enabled = false;
            this.buttonShutdown.Enabled = false;
            this.pvState.Image = Properties.Resources.pending;
            this.labelState.Text = strShutdown;
            this.niTray.Icon = Properties.Resources.pendingicon;
            this.tsmiStart.Enabled = false;
            this.tsmiShutdown.Enabled = false;
            this.niTray.Text = strShutdown;

            this.niTray.BalloonTipText = strShutdown;
            this.niTray.BalloonTipIcon = ToolTipIcon.Info;
            this.niTray.ShowBalloonTip(5000);
        }

        private void tsmiStart_Click(object sender, EventArgs e)
        {
            // The pending look is set at once instead of waiting up to one second for the timer.
            ServerCtrl.StartServer();
            this.StartPending();
        }

        private void buttonShart_Click(object sender, EventArgs e)
        {
            ServerCtrl.StartServer();
            this.StartPending();
        }

        private void tsmiShutdown_Click(object sender, EventArgs e)
        {
            ServerCtrl.ShutdownServer();
            this.ShutdownPending();
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            ServerCtrl.ShutdownServer();
            this.ShutdownPending();
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            // Disposing the tray icon first removes it from the notification area at once.
            // Environment.Exit ends the process without going through TSHost_FormClosing, which
            // would otherwise cancel the close.
            this.niTray.Dispose();
            Environment.Exit(0);
        }
        /// <summary>
        /// 刷新数据库性能的tsmi
        /// </summary>
        private void RefreshDBType()
        {
            // Exactly one of the four items is checked for values 0 to 3. Other values leave the
            // checks unchanged. It runs on every tick, so changes to ServerConfig show within a
            // second.
            if (ServerConfig.GetInstance().myiniType == 0)
            {
                this.tsmiLow.Checked = true;
                this.tsmiMedium.Checked = false;
                this.tsmiHigh.Checked = false;
                this.tsmiHuge.Checked = false;
            }
            else if (ServerConfig.GetInstance().myiniType == 1)
            {
                this.tsmiLow.Checked = false;
                this.tsmiMedium.Checked = true;
                this.tsmiHigh.Checked = false;
                this.tsmiHuge.Checked = false;
            }
            else if (ServerConfig.GetInstance().myiniType == 2)
            {
                this.tsmiLow.Checked = false;
                this.tsmiMedium.Checked = false;
                this.tsmiHigh.Checked = true;
                this.tsmiHuge.Checked = false;
            }
            else if (ServerConfig.GetInstance().myiniType == 3)
            {
                this.tsmiLow.Checked = false;
                this.tsmiMedium.Checked = false;
                this.tsmiHigh.Checked = false;
                this.tsmiHuge.Checked = true;
            }
        }
        /// <summary>
        /// 切换数据库配置
        /// </summary>
        private void DBConfigSetting(int type)
        {
            // Copy errors, such as a missing preset file, are caught here. The callers' balloon
            // therefore comes only from ServerConfig failures, and the type is still saved.
            try
            {
                string app = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + "\\" + "mysql";
                string iniFile = app + "\\" + "my.ini";
                string iniMinFile = app + "\\" + "my-small.ini";
                string iniMedFile = app + "\\" + "my-medium.ini";
                string iniLargeFile = app + "\\" + "my-large.ini";
                string iniHuge = app + "\\" + "my-huge.ini";

                if (type == 0)
                {
                    File.Copy(iniMinFile, iniFile, true);
                }
                else if (type == 1)
                {
                    File.Copy(iniMedFile, iniFile, true);
                }
                else if (type == 2)
                {
                    File.Copy(iniLargeFile, iniFile, true);
                }
                else if (type == 3)
                {
                    File.Copy(iniHuge, iniFile, true);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Copies the preset first, then saves the type with Flush. The menu is re-checked from
        /// ServerConfig whether or not saving succeeded.
        /// </summary>
        private void tsmiHuge_Click(object sender, EventArgs e)
        {
            try
            {
                this.DBConfigSetting(3);
                ServerConfig.GetInstance().myiniType = 3;
                ServerConfig.GetInstance().Flush();
            }
            catch
            {
                // Passing title, text and icon sets them for this one balloon only, unlike the
                // property assignments in RefreshControl.
                this.niTray.ShowBalloonTip(5000, "提示", "设置数据库性能操作失败。", ToolTipIcon.Error);
            }

            this.RefreshDBType();
        }

        private void tsmiHigh_Click(object sender, EventArgs e)
        {
            try
            {
                this.DBConfigSetting(2);
                ServerConfig.GetInstance().myiniType = 2;
                ServerConfig.GetInstance().Flush();
            }
            catch
            {
                this.niTray.ShowBalloonTip(5000, "提示", "设置数据库性能操作失败。", ToolTipIcon.Error);
            }

            this.RefreshDBType();
        }

        private void tsmiMedium_Click(object sender, EventArgs e)
        {
            try
            {
                this.DBConfigSetting(1);
                ServerConfig.GetInstance().myiniType = 1;
                ServerConfig.GetInstance().Flush();
            }
            catch
            {
                this.niTray.ShowBalloonTip(5000, "提示", "设置数据库性能操作失败。", ToolTipIcon.Error);
            }

            this.RefreshDBType();
        }

        private void tsmiLow_Click(object sender, EventArgs e)
        {
            try
            {
                this.DBConfigSetting(0);
                ServerConfig.GetInstance().myiniType = 0;
                ServerConfig.GetInstance().Flush();
            }
            catch
            {
                this.niTray.ShowBalloonTip(5000, "提示", "设置数据库性能操作失败。", ToolTipIcon.Error);
            }

            this.RefreshDBType();
        }

        private void tsmiOpenPanel_Click(object sender, EventArgs e)
        {
            this.ShowMainPanal();
        }

        private void tsmiSetting_Click(object sender, EventArgs e)
        {
            // Shown modally, so the main window and tray menu wait until the dialog closes.
            Setting dlg = new Setting();
            dlg.ShowDialog();
        }

        private void buttonSetting_Click(object sender, EventArgs e)
        {
            Setting dlg = new Setting();
            dlg.ShowDialog();
        }

        /// <summary>
        /// 关闭窗体时只隐藏窗体，不退出程序
        /// </summary>
        private void TSHost_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling on every close means the form is never destroyed; only tsmiExit ends the
            // program.
            this.Hide();
            e.Cancel = true;
        }

        private void ShowMainPanal()
        {
            // Undoes the hidden, taskbar-less state set in TSHost_Load.
            this.ShowInTaskbar = true;
            this.Visible = true;

            // Restores a minimized window so Activate brings it to the front visibly.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            this.Activate();
        }

        private void niTray_MouseUp(object sender, MouseEventArgs e)
        {
            // Right-clicks are left to the ContextMenuStrip attached to niTray. A left click opens
            // the panel, as a double click does.
            if (e.Button == MouseButtons.Left)
            {
                this.ShowMainPanal();
            }
        }

        private void niTray_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.ShowMainPanal();
            }
        }

        private void TSHost_Load(object sender, EventArgs e)
        {
            // Hides the window when it loads, so the program starts with only the tray icon. The
            // constructor has already done the first state refresh by then.
            this.Visible = false;
            this.ShowInTaskbar = false;
        }
    }
}
