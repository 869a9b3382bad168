using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core.Models.Others;
using NSEC.Core.Models.Service;
using NSEC.Core.Services;

namespace NSEC.Console
{
    /// <summary>
    /// The admin console: finds the server through LocalConfig (Config\config.cfg, 127.0.0.1 when
    /// absent), logs an administrator in (CMD_TS_M_LOGON) and shows the main window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (!LocalConfig.GetInstance().GetServInfo())
            {
                XtraMessageBox.Show("无法解析服务器地址：" + LocalConfig.GetInstance().IPorWID, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            using (var logon = new LogonForm())
            {
                if (logon.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            BackWorker.StartWorker();
            Application.Run(new MainForm());
        }

        /// <summary>
        /// False when the server refuses the name and password or cannot be reached. Otherwise the
        /// reply (session, database, rights, licence) is taken into AppProfile and the licensed
        /// modules are checked anew.
        /// </summary>
        public static bool SignIn(string name, string password)
        {
            string raw = Logon.GetAdminTokenRaw(name, password);
            if (raw == null)
            {
                return false;
            }
            Logon.Parse(raw);
            ModuleCheckPool.GetInstance();
            return true;
        }
    }
}
