using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.DB;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using MySql.Data.MySqlClient;
using NSEC.Controls.Views.CommonView;
using NSEC.Core;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.Others;
using NSEC.View.Collection2.Views.CommonControls;
using Xunit;
using static TestSupport;

namespace NSEC.Console.Tests
{
    // The console against the server as 003 starts it (out/TSConsoleHost.exe) and the product
    // database (MariaDB on 127.0.0.1).
    public class ConsoleTests
    {
        internal static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        // Main's path: the login form refuses a wrong password and takes the right one; the main
        // window's ribbon comes from layout.xml, and the policy button opens its page in the frame,
        // listing the policies of the button's policy_id from tbl_policy2.
        [Fact]
        public void LogsInAndOpensThePolicyPageOfARibbonButton()
        {
            string outDir = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ConsoleTests).Assembly.Location), "..", "..", "..", "out"));
            string name = "c" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string md5;
            using (MD5 h = MD5.Create())
            {
                md5 = string.Concat(h.ComputeHash(Encoding.UTF8.GetBytes("Secret-1")).Select(b => b.ToString("x2")));
            }
            Sql("INSERT INTO tbl_admin (id, name, create_date, password, super_admin) VALUES (@p0, @p1, NOW(), @p2, 1)", Guid.NewGuid().ToString(), name, md5);
            Sql("INSERT INTO tbl_policy2 (policy_id, state, name, update_date, uids, additional, common_para) VALUES (4, 1, @p0, NOW(), '*', '', '')", name);
            Process server = null;
            try
            {
                if (!Listening(ServerProfile.MasterServer_Port))
                {
                    server = Process.Start(new ProcessStartInfo("mono", "TSConsoleHost.exe") { WorkingDirectory = outDir, UseShellExecute = false });
                    for (int i = 0; i < 60 && !Listening(ServerProfile.MasterServer_Port); i++)
                    {
                        Thread.Sleep(1000);
                    }
                }
                // -noappdomain: the runner's folder is the base directory, so the layout is taken
                // from the console's own folder.
                AppProfile.ConfigDir = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "Config");
                Assert.True(LocalConfig.GetInstance().GetServInfo());
                OnUiThread(() =>
                {
                    using (var logon = new LogonForm())
                    {
                        logon.Show();
                        Field<TextEdit>(logon, "teName").Text = name;
                        Field<TextEdit>(logon, "tePassword").Text = "wrong";
                        Field<SimpleButton>(logon, "sbLogon").PerformClick();
                        Assert.Equal(DialogResult.None, logon.DialogResult);
                        Field<TextEdit>(logon, "tePassword").Text = "Secret-1";
                        Field<SimpleButton>(logon, "sbLogon").PerformClick();
                        Assert.Equal(DialogResult.OK, logon.DialogResult);
                    }
                    Assert.Equal(name, AppProfile.Token.AdminName);
                    using (var main = new MainForm())
                    {
                        main.Show();
                        var button = Field<BarManager>(main, "barManager").Items.OfType<BarButtonItem>()
                            .Single(b => b.Tag is BarButtonItemTagObject && ((BarButtonItemTagObject)b.Tag).ID == "8E0F0F46-5400-4272-8AFB-62045EC821E1");
                        Assert.Equal("网页过滤", button.Caption);
                        button.PerformClick();
                        var page = Assert.IsType<CommonPolicy2View>(Field<CNavigationFrame>(main, "frame").SelectedPage.Controls[0]);
                        Assert.Contains(Field<Hashtable>(page, "htPolicy2").Values.Cast<Policy2Datas>(), p => p.Name == name);
                    }
                });
            }
            finally
            {
                if (server != null && !server.HasExited)
                {
                    server.Kill();
                }
                Sql("DELETE FROM tbl_policy2 WHERE name = @p0", name);
                Sql("DELETE FROM tbl_admin WHERE name = @p0", name);
            }
        }
    }
}
