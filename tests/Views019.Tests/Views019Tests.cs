using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using Common.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using MySql.Data.MySqlClient;
using NSEC.Common.Controls.Views;
using NSEC.Controls.Views.UserView;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.DLP;
using NSEC.OneDLP.Views;
using NSEC.Core2.Views.Ultimate;
using NSEC.Core3.JsonTool;
using NSEC.Util;
using NSEC.View.Collection2.Views.CommonControls;
using NSEC.View.Collection3.Views.Ultimate.Doc;
using NSEC.View.Collection3.Views.Ultimate.Net;
using NSEC.View.Policy.Views.Operations;
using Xunit;
using static TestSupport;

namespace Views019.Tests
{
    // Runs against the product database of db/schema.sql (MariaDB on 127.0.0.1:3306), under Xvfb.
    public class Views019Tests
    {
        private static int NewPolicy(int policyId, string name, string uids, string additional)
        {
            Sql("DELETE FROM tbl_policy2 WHERE policy_id=@p0", policyId);
            return Convert.ToInt32(Sql("INSERT INTO tbl_policy2(policy_id,state,name,update_date,uids,additional,common_para) " +
                "VALUES(@p0,1,@p1,NOW(),@p2,@p3,''); SELECT LAST_INSERT_ID();", policyId, name, uids, additional));
        }

        private static object Field(object o, string name)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f.GetValue(o);
            }
        }

        // One NIS- and DES-authorised terminal in the console's terminal cache (which the server
        // sends). The policies are made for all terminals ("*").
        private static void OneTerminal()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<OrganizationInfo><Organizations/><Terminals><item uid=\"u-019\" name=\"pc\" mark=\"384\"/></Terminals></OrganizationInfo>");
            NSEC.Core.Services.TerminalPool.GetInstance().Load(doc);
        }

        [Fact]
        public void PolicyListLoadsAndEditorSavesNameAndNotifiesTerminals()
        {
            OneTerminal();
            int id = NewPolicy(36, "窗口策略A", "*", "");
            using (CommonPolicy2View view = new CommonPolicy2View())
            {
                view.SetFlg(36, "窗口控制");
                List<Policy2Datas> rows = (List<Policy2Datas>)((GridControl)Field(view, "gcPolicy2")).DataSource;
                Policy2Datas item = rows.Single(r => r.Id == id);
                Assert.Equal("窗口策略A", item.Name);
                Assert.Equal(new[] { "u-019" }, item.UidList);

                Task<string[]> server = FakeServer();
                using (PolicySelectForm form = new PolicySelectForm("窗口控制", 36, (Hashtable)Field(view, "htPolicy2"), item))
                {
                    ((TextEdit)Field(Field(form, "_page"), "teName")).Text = "窗口策略B";
                    Assert.True(form.SavePolicy());
                }
                Assert.True(server.Wait(10000));
                Assert.Equal("15", server.Result[0]);
                Assert.Contains("uid=\"u-019\"", server.Result[1]);
            }
            Assert.Equal("窗口策略B", Sql("SELECT name FROM tbl_policy2 WHERE id=@p0", id));
        }

        [Fact]
        public void NetPolicyPageLoadsSettingsAndSavesChange()
        {
            NetInfo stored = new NetInfo();
            stored.Browse.Ban = 1;
            stored.Browse.List.Add("a.example.com");
            OneTerminal();
            int id = NewPolicy(52, "网络策略", "*", NetJsonTool.ToJson(stored));
            Policy2Datas item = CommonMonitorPolicyData.GetPolicy2Infos(52, UserType.Computer).Single(r => r.Id == id);
            Task<string[]> server = FakeServer();
            using (PolicySelectForm form = new PolicySelectForm("网络控制", 52, new Hashtable { { id, item } }, item))
            {
                NetCtrlView net = (NetCtrlView)Field(form, "_page");
                Assert.False(net.ModuleChange());
                ((NavigationBar)Field(net, "bar")).PerformClick("1");
                object page = ((CPanelFrame)Field(net, "pcdetail")).Controls[0];
                Assert.True(((CheckEdit)Field(page, "ceBan")).Checked);
                MemoEdit list = (MemoEdit)Field(page, "meList");
                Assert.Equal("a.example.com", list.Text);
                list.Text = "a.example.com\r\nb.example.com";
                Assert.True(net.ModuleChange());
                Assert.True(form.SavePolicy());
            }
            Assert.True(server.Wait(10000));
            NetInfo saved = NetJsonTool.ToObject((string)Sql("SELECT additional FROM tbl_policy2 WHERE id=@p0", id));
            Assert.Equal(new[] { "a.example.com", "b.example.com" }, saved.Browse.List);
            Assert.Equal(1, saved.Browse.Ban);
        }

        [Fact]
        public void DlpPolicyLoadsZoneSettingsAndSavesThemBack()
        {
            OneTerminal();
            DlpPolicyInfo info = new DlpPolicyInfo { Print = "1" };
            Sql("DELETE FROM tbl_des_zone WHERE id='z-019'");
            Sql("INSERT INTO tbl_des_zone(id,name,parameter) VALUES('z-019','dlp',@p0)", DlpPolicyData.CreateXml(info));
            int id = NewPolicy(28, "dlp", "*", "z-019");
            Policy2Datas item = CommonMonitorPolicyData.GetPolicy2Infos(28, UserType.User).Single(r => r.Id == id);
            Task<string[]> server = FakeServer();
            using (DLPPolicyForm form = new DLPPolicyForm(new Hashtable { { id, item } }, item))
            {
                CheckEdit[] checks = (CheckEdit[])Field(Field(form, "_page"), "_checks");
                Assert.Equal(new[] { "允许打印" }, checks.Where(c => c.Checked).Select(c => c.Text));
                checks.Single(c => c.Text == "允许截屏").Checked = true;
                Assert.True(form.SavePolicy());
            }
            Assert.True(server.Wait(10000));
            DlpPolicyInfo saved = DlpPolicyData.GetPolicyXml((string)Sql("SELECT parameter FROM tbl_des_zone WHERE id='z-019'"));
            Assert.Equal("1", saved.Print);
            Assert.Equal("1", saved.Shot);
        }

        [Fact]
        public void DocControlSplitsAllowedTypesOnSemicolon()
        {
            NSEC.Core3.policy2Info.FileInfo info = new NSEC.Core3.policy2Info.FileInfo();
            using (setDocControlForm form = new setDocControlForm(info))
            {
                form.Show();
                ((CheckEdit)Field(form, "checkEdit1")).Checked = true;
                ((CheckEdit)Field(form, "checkEdit6")).Checked = true;
                ((MemoEdit)Field(form, "memoEdit1")).Text = "*.doc;*.pdf";
                typeof(setDocControlForm).GetMethod("simpleButton1_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { null, EventArgs.Empty });
            }
            Assert.Equal(1, info.DocumentInfo.Control.Im);
            Assert.Equal(new[] { "*.doc", "*.pdf" }, info.DocumentInfo.Control.Types);
        }
    }
}
