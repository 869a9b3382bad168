using System;
using System.Collections;
using System.Collections.Generic;
using NSEC.Common;
using NSEC.Controls;
using NSEC.Core.Models.Common;
using NSEC.View.Policy.Views.Operations;

namespace NSEC.OneDLP.Views
{
    /// <summary>
    /// The DLP module's editor (policy 28; page DlpPolicyView). Its policy keeps in additional the
    /// id of a tbl_des_zone row that holds the DLP settings (parameter, DlpPolicyData's XML); a new
    /// policy gets a new zone, written in the same transaction as the policy row.
    /// </summary>
    public class DLPPolicyForm : PolicySelectForm
    {
        public DLPPolicyForm(Hashtable policies, Policy2Datas item)
            : base(CurrentBarButtonItem.text, PolicyID.POLICY_DLP_UPDATE, policies, item)
        {
        }

        protected override int Save(Policy2Datas item)
        {
            string sql;
            if (item.Flg == Policy2Flg.Insert || string.IsNullOrEmpty(item.Additional))
            {
                item.Additional = Guid.NewGuid().ToString();
                sql = " INSERT INTO tbl_des_zone(id,name,des,init_time,parameter,valid) VALUES(@zoneid,@zonename,'',NOW(),@parameter,1);";
            }
            else
            {
                sql = " UPDATE tbl_des_zone SET name=@zonename,init_time=NOW(),parameter=@parameter WHERE id=@zoneid;";
            }
            var paras = new Hashtable
            {
                { "@zoneid", item.Additional },
                { "@zonename", item.Name },
                { "@parameter", ((DlpPolicyView)Page).Parameter }
            };
            return CommonMonitorPolicyData.UpdatePolicy(new Hashtable { { item.Id, item } }, new List<string> { sql }, paras);
        }
    }
}
