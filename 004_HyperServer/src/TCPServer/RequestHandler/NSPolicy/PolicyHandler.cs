/*
 * Serves a terminal's policies from the shared PolicyPool. GetPolicies lists each policy of the
 * requesting uid whose state is not 0 as attributes of a Policy element, after first calling
 * ACKNotifyMask for that uid with 0. GetPolicyDetail returns one policy with its additional text
 * as a child element. It takes that policy from the pool when the pool has both additional and
 * time, and from PolicyDao otherwise.
 */
using Common.DB;
using Common.Dao;
using Common.Service;
using HyperServer.PO;
using NSEC.Util;
using ServerCore.PO;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace HyperServer.TCPServer.RequestHandler.NSPolicy
{
    static class PolicyHandler
    {
        public static ResponseInfo GetPolicies(RequestInfo req)
        {
            ResponseInfo response = new ResponseInfo();

            XmlDocument doc = new XmlDocument();
            XmlElement re = doc.CreateElement("policyDtoes");
            doc.AppendChild(re);
            
            //clear policy notify
            Service.Others.ClientSessionPool.GetInstance().ACKNotifyMask(req.uid, 0);

            // A null list leaves the response with no stream and no success code, even though the
            // empty root has already been built.
            List<global::Common.PO.Policy> lp = global::Common.Service.PolicyPool.GetInstance().GetUserPolicies(req.uid);
            if (lp != null)
            {
                foreach (global::Common.PO.Policy p in lp)
                {
                    // Policies with state 0 are left out of the reply.
                    if (p.state == 0)
                        continue;

                    XmlElement e = doc.CreateElement("Policy");
                    e.SetAttribute("policyId", p.policy_id.ToString());
                    e.SetAttribute("uid", req.uid);
                    e.SetAttribute("time", p.time);
                    e.SetAttribute("additional", p.additional);
                    e.SetAttribute("commonPara", p.common_para);
                    re.AppendChild(e);
                }

                response.stream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(doc.InnerXml));
                response.error = TSError.TS_ERROR_SUCCESS;
            }

            return response;
        }

        public static ResponseInfo GetPolicyDetail(RequestInfo req)
        {
            ResponseInfo response = new ResponseInfo();
            try
            {

                XmlDocument doc = new XmlDocument();
                doc.Load(req.body);
                // The body must have a root policy element with an id attribute; a missing element
                // throws here, and the catch below returns the default response.
                string id = (doc.SelectSingleNode("policy") as XmlElement).GetAttribute("id");

                string additional = null;
                string time = null;

                //不每次都查数据库
                List<global::Common.PO.Policy> lp = global::Common.Service.PolicyPool.GetInstance().GetUserPolicies(req.uid);
                if (lp != null)
                {
                    foreach (global::Common.PO.Policy policy in lp)
                    {
                        // Ids are compared as strings, so "7" matches policy_id 7 but "07" does
                        // not.
                        if (policy.policy_id.ToString().Equals(id))
                        {
                            additional = policy.additional;
                            time = policy.time;
                            break;
                        }
                    }
                }

                // An empty additional or time, including an id not found in the pool, sends the
                // lookup to the database.
                if (string.IsNullOrEmpty(additional) || string.IsNullOrEmpty(time))
                {
                    var data = PolicyDao.GetPolicyDetail(req.uid, id);
                    // Only the first row is used; if there is no row, this throws and ends in the
                    // catch with the default response.
                    System.Data.DataRow tmp = data.Tables[0].Rows[0];
                    additional = DBHelper.GetString(tmp["additional"]);
                    // update_date is formatted as yyyy-MM-dd HH:mm:ss.
                    time = Convert.ToDateTime(tmp["update_date"]).ToString("yyyy-MM-dd HH:mm:ss");
                }

              
                XmlDocument res = new XmlDocument();
                XmlElement e = res.CreateElement("Policy");
                e.SetAttribute("policyId", id);
                e.SetAttribute("uid", req.uid);
                e.SetAttribute("time", time);
                res.AppendChild(e);


                XmlElement r = res.CreateElement("additional");
                // Placed as element text rather than as an attribute; InnerText escapes any markup
                // characters.
                r.InnerText = additional;
                e.AppendChild(r);
                response.stream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(res.InnerXml));
                response.error = TSError.TS_ERROR_SUCCESS;

            }
            catch
            {
            }
            return response;
        }
    }
}
