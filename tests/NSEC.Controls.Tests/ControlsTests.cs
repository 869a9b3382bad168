using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common.DB;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using MySql.Data.MySqlClient;
using NSEC.Common;
using NSEC.Controls;
using NSEC.Controls.Views.Report;
using NSEC.Controls.Views.Trial.Core;
using NSEC.Controls.Views.UserView;
using NSEC.Core.Models.Others;
using NSEC.Util;
using ServerCore;
using Xunit;
using static TestSupport;

namespace NSEC.Controls.Tests
{
    // The console's terminal tree against the server's own handler for NSTP cmd 59 (004), served by
    // ServerCore's XServer on a local port, over the product database (MariaDB on 127.0.0.1).
    public class ControlsTests : IClassFixture<ControlsTests.Seed>
    {
        // Department A with sub-department B, terminals c1, c3 in A and c2 in B; removed afterwards.
        private static readonly string deptA = NewId(), deptB = NewId(), c1 = NewId(), c2 = NewId(), c3 = NewId();

        public class Seed : IDisposable
        {
            public Seed()
            {
                StartServer();
            }

            public void Dispose()
            {
                Sql("DELETE FROM tbl_computer WHERE uid IN (@p0, @p1, @p2)", c1, c2, c3);
                Sql("DELETE FROM tbl_dept WHERE id IN (@p0, @p1) OR parent IN (@p0, @p1)", deptA, deptB);
            }
        }

        private static string NewId()
        {
            return Guid.NewGuid().ToString().ToUpper();
        }

        private static void StartServer()
        {
            {
                Sql("INSERT INTO tbl_dept(id, parent, dept_name) VALUES (@p0, '', 'Dept A'), (@p1, @p0, 'Dept B')", deptA, deptB);
                Sql("INSERT INTO tbl_computer(uid, mark, ip, pc_name, user_name, dept) VALUES " +
                    "(@p0, 128, '10.0.0.1', 'pc1', 'user1', @p3), (@p1, 128, '10.0.0.2', 'pc2', 'user2', @p4), (@p2, 0, '10.0.0.3', 'pc3', 'user3', @p3)",
                    c1, c2, c3, deptA, deptB);
                // The server's own handler table, as its start registers it (Init is internal).
                typeof(HyperServer.TCPServer.SessionManager).Assembly.GetType("HyperServer.Init")
                    .GetMethod("RegisterHandler", BindingFlags.Public | BindingFlags.Static).Invoke(null, null);
                var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                listener.Start();
                int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                new XServer().Start(port);
                NSTP.IP = "127.0.0.1";
                NSTP.PORT = port;
                NSTP.SESSION_ID = HyperServer.TCPServer.SessionManager.GetInstance().CreateSession("admin");
            }
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static IEnumerable<TreeListNode> All(TreeListNodes nodes)
        {
            foreach (TreeListNode n in nodes)
            {
                yield return n;
                foreach (var c in All(n.Nodes)) yield return c;
            }
        }

        // A UserTreelist shown on its own in the form, its tree loaded without check boxes.
        private static UserTreelist ShowUserTree(Form form)
        {
            var users = new UserTreelist { Dock = DockStyle.Fill };
            form.Controls.Add(users);
            form.Show();
            users.DrawTreeList(false, false, false, NSEC.Core.Models.Common.UserType.Both);
            return users;
        }

        private static TreeListNode Node(TreeList tree, string key)
        {
            return All(tree.Nodes).First(n => key.Equals(Convert.ToString(n.GetValue("KeyFieldName"))));
        }

        [Fact]
        public void UserTreeListInAPanelFrameLoadsTerminalsFromTheServerAndRaisesItsEvents()
        {
            OnUiThread(() =>
            {
                using (var form = new Form())
                {
                    var frame = new CPanelFrame { Dock = DockStyle.Fill };
                    form.Controls.Add(frame);
                    form.Show();
                    frame.BindView("users", typeof(UserTreelist));
                    frame.ChangeView("users", null);
                    var users = (UserTreelist)frame.Controls[0];
                    var checkedUids = new List<string>();
                    string focused = null;
                    users.CheckEvent += (s, e) => checkedUids.Add(e.Uid);
                    users.FocusEvent += (s, e) => focused = e.Uid;

                    // Check-box mode loads at once and hides terminals without any licence (c3).
                    users.DrawTreeList(true, false, false, NSEC.Core.Models.Common.UserType.Both);
                    var tree = Field<TreeList>(users, "tlUser");
                    Assert.Equal(deptA, Node(tree, c1).GetValue("DivID"));
                    Assert.Equal(deptB, Node(tree, c2).ParentNode.GetValue("KeyFieldName"));
                    Assert.DoesNotContain(All(tree.Nodes), n => c3.Equals(n.GetValue("UID")));
                    // A counts its own terminal and B's: nobody online, two in all.
                    Assert.EndsWith("[0/2]", (string)Node(tree, deptA).GetValue("FieldName"));
                    Assert.EndsWith("[0/1]", (string)Node(tree, deptB).GetValue("FieldName"));

                    users.SetCheckNode(new List<string> { c2 }, 0);
                    Assert.Equal(new[] { c2 }, checkedUids);
                    Assert.Equal(CheckState.Checked, Node(tree, deptB).CheckState);
                    Assert.Equal(CheckState.Indeterminate, Node(tree, deptA).CheckState);

                    tree.FocusedNode = Node(tree, c1);
                    Assert.Equal(c1, focused);
                }
            });
        }

        [Fact]
        public void NewSubDepartmentGetsItsIdAsKeyAndDivIdAndIsStoredUnderItsParent()
        {
            OnUiThread(() =>
            {
                using (var form = new Form())
                {
                    var users = ShowUserTree(form);
                    var tree = Field<TreeList>(users, "tlUser");
                    tree.FocusedNode = Node(tree, deptA);

                    Field<BarButtonItem>(users, "bbiSubDiv").PerformClick();

                    var node = tree.FocusedNode;
                    var id = (string)node.GetValue("DivID");
                    Assert.Equal(id, node.GetValue("KeyFieldName"));
                    Assert.Equal(deptA, node.ParentNode.GetValue("KeyFieldName"));
                    Assert.Equal(deptA, Sql("SELECT parent FROM tbl_dept WHERE id = @p0", id));
                    Sql("DELETE FROM tbl_dept WHERE id = @p0", id);
                }
            });
        }

        [Fact]
        public void LockItemOffersToCancelAfterTheFirstLockSucceeds()
        {
            OnUiThread(() =>
            {
                using (var form = new Form())
                {
                    var users = ShowUserTree(form);
                    var tree = Field<TreeList>(users, "tlUser");
                    tree.FocusedNode = Node(tree, c1);
                    var sent = new List<int>();
                    users.LockEvent += (s, e) => { sent.Add(e.OnlineState); return true; };

                    // No menu has set the item's state yet: the first click locks, the second cancels.
                    var lockItem = Field<BarButtonItem>(users, "bbiLock");
                    lockItem.PerformClick();
                    lockItem.PerformClick();
                    Assert.Equal(new[] { 1, 0 }, sent);
                }
            });
        }

        [Fact]
        public void DeptTreeGivesTheChosenDepartmentAndItsDescendants()
        {
            OnUiThread(() =>
            {
                var dept = new DeptTree();
                dept.EditValue = deptA;
                string name = null;
                var ids = dept.GetSubOrgIds(ref name);
                Assert.Equal(deptA, ids[0]);
                Assert.Contains(deptB, ids);
            });
        }

        [Fact]
        public void LicenceReleaseIsRefusedWhenTheServerDoesNotReleaseIt()
        {
            // The server refuses cmd 109 (Monitor32Handler.Release), so the release stops before the cloud.
            Assert.Equal(ActType.no, Relieve.RelieveLic());
        }
    }
}
