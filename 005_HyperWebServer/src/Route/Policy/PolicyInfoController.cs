/*
 * Answers a policy query for the user named in the NSEC-UID header. It first sends the IPC layer a
 * mask value of 0, then reads that user's policies from the PolicyPool. Every policy with a
 * nonzero state is returned as a Policy element under a policyDtoes root.
 */
using AxWebServer;
using HyperWebServer.Cache.Policy;
using HyperWebServer.IPC;
using System.Text;
using System.Threading.Tasks;
using System.Xml;

namespace HyperWebServer.Route.Policy {
    class PolicyInfoController {
        public static async Task Route_GetPolicyInfoData(HttpContext ctx) {
            string uid = ctx.Request.Headers["NSEC-UID"];

            // 专家模式标记控制
            IPCApi.PolicyMaskInform(uid, 0);

            var policys = PolicyPool.GetInstance().GetUserPolicies(uid);

            bool failed = true;

            try {
                // 创建返回的 XML 数据集
                XmlDocument doc = new XmlDocument();

                // The declaration is built here but inserted only after the list is filled, and it
                // goes ahead of the root element.
                XmlNode declarationNode = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                XmlElement ListNode = doc.CreateElement("policyDtoes");
                doc.AppendChild(ListNode);

                // 类型策略
                foreach (var item in policys) {
                    if (item.state == 0) {
                        continue;
                    }

                    XmlElement ItemNode = doc.CreateElement("Policy");
                    ItemNode.SetAttribute("policyId", item.policy_id.ToString());
                    ItemNode.SetAttribute("state", item.state.ToString());
                    ItemNode.SetAttribute("name", item.name);
                    ItemNode.SetAttribute("des", item.des);
                    ItemNode.SetAttribute("time", item.time);
                    ItemNode.SetAttribute("additional", item.additional);
                    ItemNode.SetAttribute("commonPara", item.common_para);

                    ListNode.AppendChild(ItemNode);
                }

                doc.InsertBefore(declarationNode, doc.DocumentElement);

                ctx.Response.StatusCode = 200;
                ctx.Response.ContentType = "text/xml";
                // InnerXml serializes the whole document, declaration included, and it is sent as
                // UTF-8 bytes.
                await ctx.Response.Send(Encoding.UTF8.GetBytes(doc.InnerXml));

                failed = false;
            } catch {
                ctx.Response.StatusCode = 500;
            }

            // The flag keeps the response from being sent twice: on success the XML body has
            // already gone out, and on failure an empty 500 response is sent here.
            if (failed) {
                await ctx.Response.Send();
            }
        }
    }
}
