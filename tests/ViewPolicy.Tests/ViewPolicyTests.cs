using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using Common.DB;
using DevExpress.XtraEditors;
using MySql.Data.MySqlClient;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.DesktopManagement;
using NSEC.Core.Models.Monitor;
using NSEC.Core.Models.NetManagement;
using NSEC.Core.Models.Setting;
using NSEC.Core2.Views.DesktopManagement;
using NSEC.Core2.Views.PolicySetting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Grid;
using NSEC.Util;
using NSEC.View.Policy.Views.Operations;
using Xunit;
using static TestSupport;

namespace ViewPolicy.Tests
{
    // Runs against the product database of db/schema.sql (MariaDB on 127.0.0.1:3306), under Xvfb.
    // Each test stores a policy in tbl_policy2, opens it in the editor the console uses
    // (PolicySelectForm with the module's page), checks the page shows it, changes one setting,
    // presses OK and reads the saved row back; the terminals are notified through a stand-in
    // HyperServer (NSTP cmd 15).
    public class ViewPolicyTests
    {
        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Stores policy policyId for terminal u-021, opens it in PolicySelectForm, lets check/change
        /// work on the page, presses OK and gives back the saved additional.
        /// </summary>
        private static string EditPolicy(int policyId, string additional, Action<object> checkAndChange)
        {
            XmlDocument org = new XmlDocument();
            org.LoadXml("<OrganizationInfo><Organizations/><Terminals><item uid=\"u-021\" name=\"pc\" mark=\"128\"/></Terminals></OrganizationInfo>");
            NSEC.Core.Services.TerminalPool.GetInstance().Load(org);
            Sql("DELETE FROM tbl_policy2 WHERE policy_id=@p0", policyId);
            int id = Convert.ToInt32(Sql("INSERT INTO tbl_policy2(policy_id,state,name,update_date,uids,additional,common_para) " +
                "VALUES(@p0,1,'策略A',NOW(),'*',@p1,''); SELECT LAST_INSERT_ID();", policyId, additional));
            Policy2Datas item = CommonMonitorPolicyData.GetPolicy2Infos(policyId, UserType.Nis).Single(r => r.Id == id);
            Task<string[]> server = FakeServer();
            using (PolicySelectForm form = new PolicySelectForm("策略", policyId, new Hashtable { { id, item } }, item))
            {
                form.Show();
                checkAndChange(Field(form, "_page"));
                form.GetType().GetMethod("sbOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.True(server.Wait(10000));
            Assert.Equal("15", server.Result[0]);
            Assert.Contains("uid=\"u-021\"", server.Result[1]);
            return (string)Sql("SELECT additional FROM tbl_policy2 WHERE id=@p0", id);
        }

        [Fact]
        public void DesktopManagementGroupPolicyLoadsAndSaves()
        {
            string saved = EditPolicy(5, GroupPolicyData.CreateXml(new Hashtable { { "taskmgr", "1" }, { "cmd", "0" } }), page =>
            {
                Assert.True(((CheckEdit)Field(page, "taskmgr")).Checked);
                Assert.False(((CheckEdit)Field(page, "regedit")).Checked);
                ((CheckEdit)Field(page, "regedit")).Checked = true;
            });
            Hashtable ht = GroupPolicyData.GetGPolicyInfos(saved);
            Assert.Equal("1", ht["taskmgr"]);
            Assert.Equal("1", ht["regedit"]);
            Assert.Equal("0", ht["cmd"]);
        }

        // The programs of a stored policy are ticked in the tree (the ids must be set before the
        // tree is drawn), and an admin's own whitelist rule can be deleted, a built-in one not.
        [Fact]
        public void DesktopManagementAppBanTicksStoredProgramsAndDeletesOwnRule()
        {
            NSEC.Core.AppProfile.ConfigDir = Path.Combine(Path.GetTempPath(), "vp021-config");
            Directory.CreateDirectory(NSEC.Core.AppProfile.ConfigDir);
            File.WriteAllText(Path.Combine(NSEC.Core.AppProfile.ConfigDir, "applib.xml"),
                "<applib><cat name=\"游戏\"><item id=\"A1\" name=\"game.exe\" softtype=\"0\" sig=\"game.exe\" keyword=\"\"/>" +
                "<item id=\"A2\" name=\"chess.exe\" softtype=\"0\" sig=\"chess.exe\" keyword=\"\"/></cat></applib>");
            AppCtrlInfo stored = new AppCtrlInfo { whiteOn = 1 };
            stored.softinfo.Add(new SoftInfoItem { ID = "A1", Cat = "游戏", Name = "game.exe", Sig = "game.exe", Softtype = "0" });
            stored.white.Add(new WhiteItemInfo { typeid = 1, content = "a.exe", des = "" });
            stored.white.Add(new WhiteItemInfo { typeid = 1, content = "b.exe", des = "" });
            string saved = EditPolicy(6, AppWhiteData.CreateXML(stored, "000000240000;"), page =>
            {
                TreeList tree = (TreeList)Field(Field(page, "tlSoftBan"), "tlSoftBan");
                List<TreeListNode> nodes = new List<TreeListNode>();
                Action<TreeListNodes> walk = null;
                walk = ns => { foreach (TreeListNode n in ns) { nodes.Add(n); walk(n.Nodes); } };
                walk(tree.Nodes);
                Assert.True(nodes.Single(n => "A1".Equals(n.GetValue("itemid"))).Checked);
                Assert.False(nodes.Single(n => "A2".Equals(n.GetValue("itemid"))).Checked);
                ((DevExpress.XtraBars.Ribbon.BackstageViewControl)Field(page, "bvcmain")).SelectedTab = (DevExpress.XtraBars.Ribbon.BackstageViewTabItem)Field(page, "bvtiWhite");
                Application.DoEvents();
                GridView white = (GridView)Field(page, "gvWhite");
                MethodInfo delete = page.GetType().GetMethod("bbiWhiteDel_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic);
                white.FocusedRowHandle = 0;
                delete.Invoke(page, new object[] { null, null });
                white.FocusedRowHandle = 2;
                delete.Invoke(page, new object[] { null, null });
                Assert.Equal(3, white.RowCount);
            });
            string livetime = null;
            AppCtrlInfo data = AppWhiteData.GetData(saved, ref livetime);
            Assert.Equal(new[] { "A1" }, data.softinfo.Select(i => i.ID));
            Assert.Equal(new[] { "b.exe" }, data.white.Where(w => w.insert == Insert.insert).Select(w => w.content));
        }

        [Fact]
        public void DocSecurityUDiskLoadsAndSaves()
        {
            string saved = EditPolicy(9, UDiskData.CreateXml(new UdiskPolicyDao { access1 = 1, access2 = 2 }), page =>
            {
                Assert.Equal(1, ((RadioGroup)Field(page, "rgUnReged")).SelectedIndex);
                Assert.Equal(2, ((RadioGroup)Field(page, "rgReged")).SelectedIndex);
                ((RadioGroup)Field(page, "rgReged")).SelectedIndex = 0;
            });
            UdiskPolicyDao data = UDiskData.GetUDiskData(saved);
            Assert.Equal(1, data.access1);
            Assert.Equal(0, data.access2);
        }

        [Fact]
        public void MonitorScreenRecordingLoadsAndSaves()
        {
            string saved = EditPolicy(8, ScreenVideo.CreateXml(new ScSettingData(3, 60, 3, "1", 4)), page =>
            {
                Assert.Equal(60m, ((SpinEdit)Field(page, "seKeep")).Value);
                Assert.Equal(3, ((TrackBarControl)Field(page, "tbcSpeed")).Value);
                Assert.True(((CheckEdit)Field(page, "ceBackup")).Checked);
                ((SpinEdit)Field(page, "seKeep")).Value = 90;
            });
            ScSettingData data = ScreenVideo.GetScSettingData(saved);
            Assert.Equal(90, data.Keep);
            Assert.Equal(3, data.CutOff);
            Assert.Equal(4, data.Quality);
            Assert.Equal("1", data.Backup);
        }

        [Fact]
        public void NetManagementNetTimeLoadsAndSaves()
        {
            string saved = EditPolicy(21, NettimeData.CreateXml(1, "080000120000;"), page =>
            {
                Assert.Equal(1, ((RadioGroup)Field(page, "rgTime")).SelectedIndex);
                ((RadioGroup)Field(page, "rgTime")).SelectedIndex = 0;
            });
            short type = -1;
            string times = null;
            NettimeData.GetNettimeInfos(saved, ref type, ref times);
            Assert.Equal(0, type);
        }

        [Fact]
        public void OperationsPowerLoadsAndSaves()
        {
            string saved = EditPolicy(30, PowerData.CreateXml(new PowerSavingInfo { monitor = 5, sleep = 30 }), page =>
            {
                ImageComboBoxEdit monitor = (ImageComboBoxEdit)Field(page, "icbeMonitor");
                Assert.Equal(5, Convert.ToInt32(monitor.EditValue));
                monitor.SelectedIndex = 2;
            });
            PowerSavingInfo info = PowerData.GetPower(saved);
            Assert.Equal(10, info.monitor);
            Assert.Equal(30, info.sleep);
        }
    }
}
