using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common.Service;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using NSEC.OneDLP.Views.DLPApproval;
using NSEC.View.Collection.View.DesktopManagement;
using NSEC.Toolsets;
using NSEC.Toolsets.Core;
using Xunit;
using static TestSupport;

namespace Views014.Tests
{
    // Runs against the product database of db/schema.sql (MariaDB on 127.0.0.1:3306), under xvfb-run.
    public class Views014Tests
    {
        private static string Setting(string name)
        {
            Config.GetInstance().Refresh();
            string value = null;
            Config.GetInstance().GetConfigData(name, ref value);
            return value;
        }

        [Fact]
        public void ApprovalSettingLoadsCleanupFromConfigAndSavesOnlyTheChange()
        {
            Config.UpdateConfigData("server", "clean_deapp_on", "1");
            Config.UpdateConfigData("server", "clean_deapp", "45");
            Config.GetInstance().Refresh();
            OnUiThread(() =>
            {
                using (var form = new DLPApprovalSettingForm())
                {
                    form.Show();
                    var on = (CheckEdit)form.Controls.Find("server_clean_deapp_on", true)[0];
                    var days = (SpinEdit)form.Controls.Find("server_clean_deapp", true)[0];
                    Assert.True(on.Checked);
                    Assert.True(days.Enabled);
                    Assert.Equal(45, Convert.ToInt32(days.EditValue));

                    Config.UpdateConfigData("server", "clean_deapp_on", "0");
                    days.EditValue = 60m;
                    ((SimpleButton)form.Controls.Find("sbOk", true)[0]).PerformClick();
                }
            });
            Assert.Equal("60", Setting("server-clean_deapp"));
            Assert.Equal("0", Setting("server-clean_deapp_on"));
        }

        [Fact]
        public void PathMoveBacksUpTheDatabaseAndMovesTheDataFolders()
        {
            var root = Path.Combine(Path.GetTempPath(), "v014-" + Guid.NewGuid().ToString("N"));
            var oldpath = Path.Combine(root, "old");
            var newpath = Path.Combine(root, "new");
            Directory.CreateDirectory(Path.Combine(oldpath, "tsdata", "static"));
            Directory.CreateDirectory(Path.Combine(oldpath, "dbdata"));
            File.WriteAllText(Path.Combine(oldpath, "tsdata", "static", "a.xml"), "a");
            File.WriteAllText(Path.Combine(oldpath, "tsdata", "b.txt"), "b");
            File.WriteAllText(Path.Combine(oldpath, "dbdata", "ibdata1"), "c");
            var backupDir = Path.Combine(Path.GetDirectoryName(typeof(PathMoveView).Assembly.Location), "dbbackup");
            var started = DateTime.Now.AddSeconds(-1);
            string finished = null;
            OnUiThread(() =>
            {
                using (var form = new Form())
                {
                    var view = new PathMoveView();
                    view.InitView(new PathData { oldpath = oldpath, newpath = newpath, backup = true });
                    view.SuccessChange += (s, state) => finished = state;
                    form.Controls.Add(view);
                    form.Show();
                    var end = DateTime.Now.AddSeconds(60);
                    while (finished == null && DateTime.Now < end)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                }
            });
            Assert.Equal("Allsuccess", finished);
            Assert.Equal("a", File.ReadAllText(Path.Combine(newpath, "tsdata", "static", "a.xml")));
            Assert.True(File.Exists(Path.Combine(newpath, "dbdata", "ibdata1")));
            Assert.False(Directory.Exists(Path.Combine(oldpath, "tsdata")));
            var dump = new DirectoryInfo(backupDir).GetFiles("*.sql").Where(f => f.LastWriteTime >= started).Single();
            Assert.Contains("CREATE TABLE", File.ReadAllText(dump.FullName));
            dump.Delete();
            Directory.Delete(root, true);
        }
    
        [Fact]
        public void AppBanListTicksTheGivenIdsOnReloadAndMarksTheirCategory()
        {
            var dir = Path.Combine(Path.GetTempPath(), "v018-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "applib.xml"),
                "<applib><cat name=\"游戏\"><item id=\"g1\" name=\"A\" softtype=\"1\" sig=\"s1\"/><item id=\"g2\" name=\"B\" softtype=\"1\" sig=\"s2\"/></cat></applib>");
            NSEC.Core.AppProfile.ConfigDir = dir;
            OnUiThread(() =>
            {
                using (var form = new Form())
                {
                    var view = new AppBanListView();
                    form.Controls.Add(view);
                    form.Show();
                    view.SetIds(new System.Collections.Generic.List<string> { "g2" });
                    view.DrawTreeList();
                    var tree = (TreeList)view.Controls.Find("tlSoftBan", true)[0];
                    TreeListNode cat = tree.Nodes[0].Nodes[0];
                    Assert.False(cat.Nodes[0].Checked);
                    Assert.True(cat.Nodes[1].Checked);
                    Assert.Equal(CheckState.Indeterminate, cat.CheckState);
                }
            });
            Directory.Delete(dir, true);
        }
    }
}
