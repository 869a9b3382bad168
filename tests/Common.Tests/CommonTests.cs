using System;
using System.IO;
using System.Linq;
using MySql.Data.MySqlClient;
using Common;
using Common.DB;
using Common.Dao;
using Common.Handler;
using Common.PO;
using Common.Service;
using Xunit;
using static TestSupport;

namespace Common.Tests
{
    // Runs against the product database that db/schema.sql sets up (MariaDB on 127.0.0.1:3306).
    public class CommonTests
    {
        [Fact]
        public void Config_StoresAndReadsBackAValue()
        {
            string key = "test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.True(Config.UpdateConfigData("server", key, "42"));
            Assert.True(Config.GetInstance().Refresh());

            string s = null;
            int i = 0;
            Assert.True(Config.GetInstance().GetConfigData("server-" + key, ref s));
            Assert.True(Config.GetInstance().GetConfigData("server-" + key, ref i));
            Assert.Equal("42", s);
            Assert.Equal(42, i);
            Assert.Equal("42", Config.GetInstance().GetConfigXmlData().SelectSingleNode("/config/server/@" + key).Value);

            // a value that is not a number leaves the int untouched
            Config.UpdateConfigData("server", key, "abc");
            i = 7;
            Assert.False(Config.GetInstance().GetConfigData("server-" + key, ref i));
            Assert.Equal(7, i);
            Assert.False(Config.GetInstance().GetConfigData("server-" + key + "_missing", ref s));
            Sql("DELETE FROM tbl_config WHERE `key` = @p0", key);
        }

        [Fact]
        public void DBCPool_HandsOutOpenConnectionsThatSurviveDisposeAndRelease()
        {
            MySqlConnection a = DBCPool.GetInstance().CreateConnection(DB_Type.MASTER);
            MySqlConnection b = DBCPool.GetInstance().GetConnection(DB_Type.TYPE_SERVER_SELF);
            Assert.NotSame(a, b);
            using (MySqlTransaction tr = a.BeginTransaction())
            using (MySqlCommand cmd = new MySqlCommand("SELECT DATABASE()", a, tr))
            {
                Assert.Equal("nsec", cmd.ExecuteScalar());
            }
            a.Dispose();
            DBCPool.GetInstance().ReleaseConnection(a);
            DBCPool.GetInstance().ReleaseConnection(b);
            DBCPool.GetInstance().ReleaseConnection(b);
            Assert.True(MySQLHelper.IsMySQLReady());
        }

        [Fact]
        public void PolicyPool_ReturnsThePoliciesOfAUid()
        {
            string uid = Guid.NewGuid().ToString(), other = Guid.NewGuid().ToString();
            // policy ids far from the product's own
            Sql("INSERT INTO tbl_policy (policy_id, uid, update_date, additional) VALUES (9001, @p0, '2024-01-02 03:04:05', 'own')", uid);
            Sql("INSERT INTO tbl_policy2 (policy_id, state, update_date, uids, additional, common_para) VALUES " +
                "(9002, 1, NOW(), CONCAT(@p1, ';', @p0, ';'), 'listed', 'cp'), (9003, 1, NOW(), @p1, 'not mine', ''), " +
                "(9004, 0, NOW(), '*', 'all off', ''), (9004, 1, NOW(), ' * ', 'all on', '')", uid, other);
            try
            {
                Assert.True(PolicyPool.GetInstance().Refresh(true));
                var mine = PolicyPool.GetInstance().GetUserPolicies(uid).Where(p => p.policy_id > 9000 && p.policy_id < 9005).ToList();
                Assert.Equal(new[] { "own", "listed", "all off", "all on" }, mine.Select(p => p.additional));
                Assert.Equal("2024-01-02 03:04:05", mine[0].time);
                Assert.Equal(1, mine[0].state);
                Assert.Equal("cp", mine[1].common_para);
                Assert.Equal("all on", PolicyPool.GetInstance().GetPolicyInfo(uid, 9004).additional);
                Assert.Null(PolicyPool.GetInstance().GetPolicyInfo(uid, 9003));
                Assert.Equal("not mine", PolicyPool.GetInstance().GetPolicyInfo(other, 9003).additional);
                Assert.Equal(2, PolicyPool.GetInstance().GetPolicyInfos(9004).Count);

                var detail = PolicyDao.GetPolicyDetail(uid, "9002").Tables[0];
                Assert.Equal("listed", detail.Rows[0]["additional"]);
                Assert.Equal(0, PolicyDao.GetPolicyDetail(uid, "9003").Tables[0].Rows.Count);
            }
            finally
            {
                Sql("DELETE FROM tbl_policy WHERE policy_id BETWEEN 9001 AND 9004");
                Sql("DELETE FROM tbl_policy2 WHERE policy_id BETWEEN 9001 AND 9004");
                PolicyPool.GetInstance().Refresh(true);
            }
        }

        [Fact]
        public void SuffixHandler_TypesSuffixesFromTheSuffixDatabase()
        {
            string dir = Path.Combine(ServerProfile.TSData, "static", "config");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "suffix.db"),
                "<SuffixDatabase><item Fuzzy=\"文档\"><Text>*.doc;*.pdf;</Text></item>" +
                "<item Fuzzy=\"代码\"><Text>*.cs</Text></item><item Fuzzy=\"其它\"><Text>*.zzz</Text></item></SuffixDatabase>");
            SuffixHandler h = SuffixHandler.GetInstance();
            Assert.Equal(1, h.GetSuffixType("*.pdf"));
            Assert.Equal(1, h.GetSuffixType("*.DOC"));
            Assert.Equal(5, h.GetSuffixType("*.cs"));
            Assert.Equal(0, h.GetSuffixType("*.zzz"));
            Assert.Equal(0, h.GetSuffixType("*.exe"));
        }
    }
}
