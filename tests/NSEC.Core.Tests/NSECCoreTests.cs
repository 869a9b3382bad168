using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Common;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.DLP;
using NSEC.Core.Models.Others;
using NSEC.Core.Models.Reportform;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.Util;
using Xunit;
using static TestSupport;

namespace NSEC.Core.Tests
{
    // Runs against the product database that db/schema.sql sets up (MariaDB on 127.0.0.1:3306).
    public class NSECCoreTests
    {
        // Policy store: insert, overwrite and read back one policy row through CommonMonitorPolicyData.
        [Fact]
        public void PolicyStore_RoundTrip()
        {
            int policyId = 900000 + new Random().Next(99999);
            try
            {
                Assert.Equal(0, CommonMonitorPolicyData.UpdatePolicy(policyId, "u1;u2", "first", 1));
                Assert.Equal(0, CommonMonitorPolicyData.UpdatePolicy(policyId, "*", "second", 0));
                var rows = CommonMonitorPolicyData.GetPolicy2Datas(policyId).Rows;
                Assert.Equal(1, rows.Count);
                Assert.Equal("*", rows[0]["uids"]);
                Assert.Equal("second", rows[0]["additional"]);
                Assert.Equal(0, Convert.ToInt32(rows[0]["state"]));
            }
            finally
            {
                Sql("DELETE FROM tbl_policy2 WHERE policy_id = @p0", policyId);
            }
        }

        private static Policy2Datas Row(Policy2Flg flg, int id, int policyId, string name)
        {
            // The batch only reads the properties set here.
            var p = (Policy2Datas)FormatterServices.GetUninitializedObject(typeof(Policy2Datas));
            p.Flg = flg;
            p.Id = id;
            p.PolicyId = policyId;
            p.Name = name;
            p.State = 1;
            p.Uid = "*";
            p.Additional = name;
            p.CommonPara = "";
            return p;
        }

        // A batch with two inserts and two updates stores all four, not only the last of each.
        [Fact]
        public void UpdatePolicy_Batch_AppliesEveryInsertAndUpdate()
        {
            int policyId = 900000 + new Random().Next(99999);
            try
            {
                CommonMonitorPolicyData.UpdatePolicy(policyId, "*", "a", 1);
                CommonMonitorPolicyData.UpdatePolicy(policyId + 1, "*", "b", 1);
                int[] ids = { GetId(policyId), GetId(policyId + 1) };
                Hashtable batch = new Hashtable
                {
                    { 1, Row(Policy2Flg.Insert, 0, policyId, "i1") },
                    { 2, Row(Policy2Flg.Insert, 0, policyId, "i2") },
                    { 3, Row(Policy2Flg.Modify, ids[0], policyId, "m1") },
                    { 4, Row(Policy2Flg.Update, ids[1], policyId + 1, "m2") },
                };
                Assert.True(CommonMonitorPolicyData.UpdatePolicy(batch, null, null) > 0);
                var names = CommonMonitorPolicyData.GetPolicy2Datas(policyId).Rows.Cast<System.Data.DataRow>().Select(r => (string)r["additional"]).OrderBy(s => s).ToList();
                Assert.Equal(new[] { "i1", "i2", "m1" }, names);
                Assert.Equal("m2", CommonMonitorPolicyData.GetPolicy2Datas(policyId + 1).Rows[0]["additional"]);
            }
            finally
            {
                Sql("DELETE FROM tbl_policy2 WHERE policy_id IN (@p0, @p1)", policyId, policyId + 1);
            }
        }

        private static int GetId(int policyId)
        {
            MySqlConnection conn = DBCPool.GetInstance().CreateConnection();
            try
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT id FROM tbl_policy2 WHERE policy_id = @p", conn))
                {
                    cmd.Parameters.AddWithValue("@p", policyId);
                    return Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
            finally
            {
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
        }

        // The terminal rules the DAOs rest on: licence bits of mark, and an admin limited to
        // departments sees only their terminals in the _A lists and through GetUserbyAuth.
        [Fact]
        public void TerminalPool_AuthBitsAndAdminOrgs()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<OrganizationInfo><Organizations><item ID='d1' Parent='' Name='Sales'/><item ID='d2' Parent='' Name='R&amp;D'/></Organizations>" +
                "<Terminals><item uid='a' ip='10.0.0.1' mark='128' name='alice' parent_id='d1'/>" +
                "<item uid='b' ip='10.0.0.2' mark='384' name='bob' parent_id='d2'/>" +
                "<item uid='c' ip='10.0.0.3' mark='129' name='carol' parent_id='d1'/></Terminals></OrganizationInfo>");
            var saved = AppProfile.Token;
            try
            {
                TerminalPool pool = TerminalPool.GetInstance();
                pool.Load(doc);
                Assert.Equal("Sales", pool.GetComputer("a").deptName);
                Assert.True(pool.GetComputer("b").IsDESAuth() && pool.GetComputer("b").IsNISAuth());
                Assert.True(pool.GetComputer("c").IsUnAvilable());
                Assert.Equal(new[] { "a", "b" }, pool.GetNisComputers().Select(t => t.uid).OrderBy(u => u));

                AppProfile.Token = new NSEC.Core.Models.Logon.AdminToken { SuperAdmin = false, Management = "1", Orgs = { "d1" } };
                Assert.Equal(new[] { "a" }, pool.GetNisComputers_A().Select(t => t.uid));
                Assert.Empty(pool.GetDesComputers_A());
                Assert.Null(pool.GetUserbyAuth("b"));
                Assert.NotNull(pool.GetUserbyAuth("a"));
            }
            finally
            {
                AppProfile.Token = saved;
            }
        }

        // A licence not signed by the vendor is refused and leaves the activation state alone; the
        // edition check fails when the licensed NIS type is below the edition.
        [Fact]
        public void Activation_RefusesUnsignedLicence_AndEditionCheckHolds()
        {
            string data = "<data nis='7' nisid='x' des='1' company='C' short='C' expire='2099-01-01'/>";
            string sign;
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                sign = Convert.ToBase64String(rsa.SignData(Encoding.UTF8.GetBytes(data), CryptoConfig.MapNameToOID("SHA256")));
            }
            var before = AppProfile.ActivationState.State;
            Assert.Equal(ActType.AuthVerifyFail, Activation.GetInstance().VerifyKey("<license>" + data + "<sign>" + sign + "</sign></license>"));
            Assert.Equal(before, AppProfile.ActivationState.State);
            Assert.NotEqual(7, AppProfile.ActivationState.NISType);

            AppProfile.GetInstance().ProductType = _ProductType.Ultimate;
            Assert.False(Logon.ParseType());
        }

        // Console setting names "section_key" reach the shared settings table as section-key.
        [Fact]
        public void GlobalConfig_ReadsAndWritesSharedSettings()
        {
            string key = "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                Assert.True(GlobalConfig.GetInstance().SetConfigDatas(new System.Collections.Generic.List<ConfigData>
                {
                    new ConfigData { section = "console", key = key, value = "1" }
                }));
                int v = 0;
                Assert.True(GlobalConfig.GetInstance().GetConfigData("console_" + key, ref v));
                Assert.Equal(1, v);
            }
            finally
            {
                Sql("DELETE FROM tbl_config WHERE `key` = @p0", key);
            }
        }

        // The month list of the IM report reaches the first month with records even when its
        // first record lies late in that month (30 January below a 31 March maximum).
        [Fact]
        public void ReportMonths_KeepFirstMonth()
        {
            string uid = "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                Sql("INSERT INTO tbl_stat_imcount (uid, date, count) VALUES (@p0, '2024-01-30', 1), (@p0, '2024-03-31', 1)", uid);
                var months = IMReportMonths.GetMonthPara();
                Assert.Contains(new DateTime(2024, 1, 31), months);
                Assert.Contains(new DateTime(2024, 2, 29), months);
            }
            finally
            {
                Sql("DELETE FROM tbl_stat_imcount WHERE uid = @p0", uid);
            }
        }

        private static SoftRuleData Soft(string guid, params AppRuleData[] apps)
        {
            var soft = new SoftRuleData { Guid = guid, Name = "Word", Des = "", Type = "office", Icon16 = "", Version = "1" };
            soft.Apps.AddRange(apps);
            soft.SubApps.AddRange(apps.Select(a => a.Guid));
            return soft;
        }

        // Deleting a software deletes the apps its sub_apps ("a;b;") lists with it.
        [Fact]
        public void SoftRules_DeleteTakesItsApps()
        {
            string id = "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                Assert.True(DLPType.InsertSoftsRule(new List<SoftRuleData> { Soft(id, new AppRuleData { Guid = id + "a1" }, new AppRuleData { Guid = id + "a2" }) }) > 0);
                Assert.True(DLPType.DeleteSoftsRule(id) > 0);
                Assert.Equal(0L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM tbl_des_apps WHERE guid LIKE @p0", id + "%")));
            }
            finally
            {
                Sql("DELETE FROM tbl_des_apps WHERE guid LIKE @p0", id + "%");
                Sql("DELETE FROM tbl_des_softs WHERE guid = @p0", id);
            }
        }

        // An exported rule brings its apps' custom exclusion paths back on import.
        [Fact]
        public void SoftRules_ExportKeepsExclusionPaths()
        {
            var app = new AppRuleData { Guid = "a1", Process = "winword.exe" };
            app.CustomExcpath.AddRange(new[] { @"C:\tmp", @"D:\cache" });
            string file = Path.GetTempFileName();
            try
            {
                Assert.True(DLPType.CreateXml(file, new List<SoftRuleData> { Soft("s1", app) }));
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(DesMethod.Decrypt(File.ReadAllText(file)));
                Assert.Equal(app.CustomExcpath, DLPType.GetSofts(doc).Single().Apps.Single().CustomExcpath);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
