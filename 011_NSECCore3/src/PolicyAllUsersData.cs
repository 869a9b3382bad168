/*
 * Lists which terminals each active policy applies to, as one PolicyInformationClass row per
 * policy and terminal. It reads rows of tbl_policy2 with state 1 and a non-empty uids value, and
 * skips a policy whose detail lookup returns null. A policy's uids expand either to every normal
 * computer in TerminalPool or to a semicolon-separated uid list. Terminals that TerminalPool can't
 * find, or that fall outside the current administrator's organisations, are dropped. Errors are
 * swallowed, so a partial or empty list may come back, and the pooled connection is released in
 * the finally block.
 */
using System;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using Common.DB;
using NSEC.Core.Models.Common;
using NSEC.Core.Services;
using NSEC.Core.Util;
using static NSEC.Core.AppProfile;
using NSEC.View.Collection3.Views.Other;
using NSEC.Core.PO;
using System.Linq;

namespace NSEC.Core3
{
    public class PolicyAllUsersData
    {
        #region  获取策略信息 Fe000068 
    public static List<PolicyInformationClass> GetData()
    {
        List<PolicyInformationClass> _listReturn = new List<PolicyInformationClass>();
        string strSql = "select * from tbl_policy2 Where state = @state and uids !=''";
        MySqlConnection _conn = DBCPool.GetInstance().CreateConnection(DB_Type.type_main);
        MySqlCommand _cmd = new MySqlCommand(strSql, _conn);
        try
        {
            _cmd.Parameters.AddWithValue("@state", "1");
            MySqlDataReader dr = _cmd.ExecuteReader();
            while (dr.Read())
            {

                // A null detail means the policy can't supply a name or description, so all of its
                // terminals are skipped.
                if (NSEC.Core.Models.Common.PolicyInfo.GetPolicyDetail(System.Convert.ToInt32(dr["policy_id"])) != null)
                {


                    List<string> list = new List<string>();
                    // The wildcard "*" targets every terminal that GetNormalComputers returns
                    // instead of a listed set.
                    if (dr["uids"].Equals("*"))
                    {
                        foreach (Terminal terminal in TerminalPool.GetInstance().GetNormalComputers())
                        {
                            list.Add(terminal.uid);
                        }
                    }
                    else
                    {
                        // Splitting keeps empty pieces, e.g. "a;b;" gives "a", "b" and "", and the
                        // empty check below drops the last one.
                        list = dr["uids"].ToString().Split(';').ToList<String>();
                    }

                    foreach (string info in list)
                    {

                        if (!string.IsNullOrEmpty(info))
                        {

                            // A uid that TerminalPool doesn't know yields null and produces no
                            // row.
                            Terminal terminal = TerminalPool.GetInstance().GetComputer(info);
                            if (terminal != null)
                            {
                                // Only an administrator that is not super, with a non-empty org
                                // list, is restricted to terminals whose deptID is in that list;
                                // everyone else sees all terminals.
                                if (Token.SuperAdmin || Token.Orgs == null || Token.Orgs.Count <= 0 || Token.Orgs.Contains(terminal.deptID))
                                {
                                    PolicyInformationClass _policyData = new PolicyInformationClass();
                                    _policyData.Deptname = terminal.deptName;
                                    _policyData.Username = terminal.userName;
                                    _policyData.Devicename = terminal.devicename;
                                    _policyData.Ip = terminal.ip;
                                    // The detail is fetched again for each terminal; a null
                                    // PolicyName or PolicyDes is passed on as it is.
                                    _policyData.Policyname = NSEC.Core.Models.Common.PolicyInfo.GetPolicyDetail(System.Convert.ToInt32(dr["policy_id"])).PolicyName;
                                    _policyData.Des = NSEC.Core.Models.Common.PolicyInfo.GetPolicyDetail(System.Convert.ToInt32(dr["policy_id"])).PolicyDes;
                                    // The update time comes through CommonUtil.GetNullDbValue
                                    // rather than a direct ToString on the column.
                                    _policyData.Time = CommonUtil.GetNullDbValue(dr["update_date"]);
                                    _listReturn.Add(_policyData);

                                }
                            }

                        }


                    }
                }

            }
            dr.Close();

        }
        catch (Exception) { }
        finally
        {
            _cmd.Dispose();
            DBCPool.GetInstance().ReleaseConnection(_conn);
        }
        return _listReturn;
    }
    #endregion

    }
}
