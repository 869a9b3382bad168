/*
 * Builds and evaluates multi-step approval chains for decryption applications.
 * GetDLPUserApprovalProcess finds a user's process through the DLP decryption policy, the DES zone
 * parameters and DESDao. If that lookup fails in any way, it falls back to a one-step chain owned
 * by DefaultAdmin. ConvertObjToXml and ConvertXmlToObj map link lists to and from the
 * approval_process XML that DESDao stores. HandleDecryptionApplication records one processor's
 * vote, recomputes the step and application results and saves them. FilterDeApps decides which
 * applications an administrator sees.
 */
using Common.Service;
using HyperServer.TCPServer.RequestHandler.DLP.PO;
using Model;
using NSEC.Util;
using RequestHandler1.Dao;
using RequestHandler1.PO;
using RequestHandler1.RequestHandler.DES.PO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace RequestHandler1.RequestHandler.DES.Model
{
    internal class ProcessApprovalModel
    {
        /// <summary>
        /// Processor id of the fallback chain. FilterDeApps also checks for it, so super admins see
        /// applications routed to that chain.
        /// </summary>
        private static string DefaultAdmin = "FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF";

        /// <summary>
        /// Decodes the zone's base64 UTF-8 parameter XML and returns the process attribute of
        /// dlp/normal/decrypt, or an empty string if that attribute is absent. It throws if the
        /// zone, its parameter or any of these elements is missing; the caller below catches that.
        /// </summary>
        static string GetApprovalProcessIDs(string desID)
        {
            DESBasicPara basicPara = DESDao.GetDESBasicPara(desID);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(basicPara.para)));
            return ((XmlElement)((XmlElement)((XmlElement)doc.SelectSingleNode("dlp")).SelectSingleNode("normal")).SelectSingleNode("decrypt")).GetAttribute("process");
        }

        public static ApprovalProcess GetDLPUserApprovalProcess(string uid)
        {
            ApprovalProcess process = null;

            try
            {
                // The additional field of the user's DLP decryption policy is taken as the DES
                // zone id. The zone's process attribute is then used as the guid looked up in
                // tbl_des_process.
                process = DESDao.GetApprovalProcess(GetApprovalProcessIDs(
                    PolicyPool.GetInstance().GetPolicyInfo(uid, (int)POLICY_TYPE.PLCY_TYPE_DLP_DECRYPTION).additional));
                if (process == null)
                {
                    // A missing process row is turned into an exception, so it reaches the same
                    // fallback as any other lookup failure.
                    throw new Exception();
                }
            }
            catch
            {
                // The fallback is one link with index 1 and type 0, so every processor must allow.
                // DefaultAdmin is its only processor, holding one unprocessed result. The person
                // field stays 0 and the name stays null.
                ApprovalResult result = new ApprovalResult();
                result.processor = DefaultAdmin;
                result.reason = "";
                result.result = (int)PROCESS_RESULT.RESULT_UNPROCESS;

                process = new ApprovalProcess();
                ApprovalLink link = new ApprovalLink();
                link.index = 1;
                link.processor.Add(DefaultAdmin);
                link.type = 0;
                link.approval_result.Add(result);
                process.lstLinks.Add(link);
            }

            return process;
        }

        /// <summary>
        /// Produces approval_process with one link element per step. The element carries rand (the
        /// index), name, result, type, person and processor attributes, plus one result child per
        /// vote. Example: processors ["a", "", "b"] with no recorded votes give processor="a;b;"
        /// and two result children, for a and b, each with result "2" and an empty reason.
        /// </summary>
        public static XmlDocument ConvertObjToXml(List<ApprovalLink> lstLinks)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement decAppXml = doc.CreateElement("approval_process");
            doc.AppendChild(decAppXml);
            foreach (ApprovalLink link in lstLinks)
            {
                XmlElement xmlLink = doc.CreateElement("link");
                decAppXml.AppendChild(xmlLink);
                xmlLink.SetAttribute("rand", link.index.ToString());
                xmlLink.SetAttribute("name", link.name);
                xmlLink.SetAttribute("result", link.result.ToString());
                xmlLink.SetAttribute("type", link.type.ToString());
                xmlLink.SetAttribute("person", link.person.ToString());
                string proc = "";
                foreach (string one in link.processor)
                {
                    if (!string.IsNullOrEmpty(one))
                    {
                        // Each processor id is followed by ";" ("a;b;"); ConvertXmlToObj drops
                        // the empty last entry.
                        proc += one + ";";
                    }
                }
                xmlLink.SetAttribute("processor", proc);

                // A link with no recorded votes gets a pending entry for each non-empty processor,
                // so a later vote has an entry to update. Empty ids are skipped, as in the
                // processor attribute.
                if (link.approval_result.Count == 0)
                {
                    foreach (string one in link.processor)
                    {
                        if (!string.IsNullOrEmpty(one))
                        {
                            XmlElement itemResult = doc.CreateElement("result");
                            xmlLink.AppendChild(itemResult);
                            itemResult.SetAttribute("processor", one);
                            itemResult.SetAttribute("result", "2");
                            itemResult.SetAttribute("reason", "");
                        }
                    }
                }
                else
                {
                    foreach (ApprovalResult one in link.approval_result)
                    {
                        XmlElement itemResult = doc.CreateElement("result");
                        xmlLink.AppendChild(itemResult);
                        itemResult.SetAttribute("processor", one.processor);
                        itemResult.SetAttribute("result", one.result.ToString());
                        itemResult.SetAttribute("reason", one.reason);
                    }
                }

            }
            return doc;
        }

        /// <summary>
        /// Never returns null. An exception stops parsing and returns the links completed so far,
        /// so broken XML gives a partial or empty list.
        /// </summary>
        public static List<ApprovalLink> ConvertXmlToObj(string xml)
        {
            List<ApprovalLink> links = new List<ApprovalLink>();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                // Every child of approval_process and of each link is cast to XmlElement, so a
                // comment or text node there ends parsing at that point.
                foreach (XmlNode node in ((XmlElement)doc.SelectSingleNode("approval_process")).ChildNodes)

                {
                    // rand, type and person go through int.Parse and throw on non-numeric text.
                    // The link's own result uses StringHelper.StringToInt with 2 as its second
                    // argument. The processor list and the vote list come from different parts of
                    // the XML, so their contents can differ.
                    var link = new ApprovalLink()
                    {
                        index = int.Parse(((XmlElement)node).GetAttribute("rand")),
                        name = ((XmlElement)node).GetAttribute("name"),
                        type = int.Parse(((XmlElement)node).GetAttribute("type")),
                        person = int.Parse(((XmlElement)node).GetAttribute("person")),
                        result = StringHelper.StringToInt(((XmlElement)node).GetAttribute("result"), 2),
                        processor = ((XmlElement)node).GetAttribute("processor").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList()
                    };
                    foreach (XmlNode node1 in node.ChildNodes)
                    {
                        var res = new ApprovalResult()
                        {
                            processor = ((XmlElement)node1).GetAttribute("processor"),
                            result = int.Parse(((XmlElement)node1).GetAttribute("result")),
                            reason = ((XmlElement)node1).GetAttribute("reason")
                        };
                        link.approval_result.Add(res);
                    }

                    links.Add(link);
                }
            }
            catch
            {
            }
            return links;
        }

        /// <summary>
        /// Returns the subset of applications the administrator may see, preserving input order. An
        /// unknown admin id gives an empty list. Applications whose state is not refused,
        /// accredited or waiting are never included.
        /// </summary>
        public static List<DeApp> FilterDeApps(string adminID, List<DeApp> rawDeApps)
        {
            List<DeApp> apps = new List<DeApp>();
            AdminProfile admin = AdminDao.GetAdminProfile(adminID);
            if (admin == null)
            {
                return apps;
            }

            foreach(DeApp one in rawDeApps)
            {
                // A super admin sees every application whose chain is only the DefaultAdmin step,
                // whatever its state.
                if(admin.SuperAdmin&&one.lstLinks.Count==1&&one.lstLinks[0].processor.Count==1&&one.lstLinks[0].processor[0].Equals(DefaultAdmin))
                {
                    apps.Add(one);
                    continue;
                }

                // A finished application is visible to anyone listed as a processor on any of its
                // links.
                if(one.state==(int)DECRYPTION_STATE.STATE_REFUSED||one.state==(int)DECRYPTION_STATE.STATE_ACCREDITED)
                {
                    bool isSet = false;
                    foreach (ApprovalLink link in one.lstLinks)
                    {
                        foreach (string proc in link.processor)
                        {
                            if (proc.Equals(adminID))
                            {
                                isSet = true;
                            }
                        }
                    }

                    if(isSet)
                    {
                        apps.Add(one);
                    }
                }
                else if(one.state==(int)DECRYPTION_STATE.STATE_WAITING)
                {
                    bool isSet = false;

                    #region create link state

                    // Only the first unprocessed link counts. With L1 passed by x, L2 unprocessed
                    // for y and L3 unprocessed for z, x and y see the application but z does not.
                    // Unpassed links are skipped, and results other than the three checked are
                    // ignored.
                    int haveResult = 0;
                    foreach (ApprovalLink link in one.lstLinks)
                    {
                        if (link.result == (int)PROCESS_RESULT.RESULT_UNPASSED)
                        {
                            continue;
                        }
                        else if(link.result == (int)PROCESS_RESULT.RESULT_PASSED)
                        {
                            foreach (string proc in link.processor)
                            {
                                if (proc.Equals(adminID))
                                {
                                    isSet = true;
                                }
                            }
                        }
                        else if (link.result == (int)PROCESS_RESULT.RESULT_UNPROCESS)
                        {
                            haveResult++;
                            if(haveResult==1)
                            {
                                foreach (string proc in link.processor)
                                {
                                    if (proc.Equals(adminID))
                                    {
                                        isSet = true;
                                    }
                                }
                            }
                        }

                    }

                    #endregion

                    if (isSet)
                    {
                        apps.Add(one);
                    }
                }
            }

            return apps;
        }

        public static void RaiseDeAppNotify(DeApp deApp)
        {
            if (deApp.state == (int)DECRYPTION_STATE.STATE_WAITING)
            {
                foreach (ApprovalLink link in deApp.lstLinks)
                {
                    if (link.result == (int)PROCESS_RESULT.RESULT_UNPROCESS)
                    {
                        foreach (string name in link.processor)
                        {
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The vote is applied to every link whose index matches and to every result entry with the
        /// same processor id. If no entry matches, no vote is stored, but the link result is still
        /// recomputed from the existing entries.
        /// </summary>
        public static void HandleDecryptionApplication(string guid, int index, ApprovalResult result)
        {
            DeApp deApp = DESDao.GetDecryptionApplication(guid);
            int waitNum = 0;
            foreach (var link in deApp.lstLinks)
            {
                if (link.index == index)
                {
                    int allNum = link.approval_result.Count;
                    int AllowNum = 0;
                    int refusedNum = 0;
                    foreach (var app in link.approval_result)
                    {
                        if (app.processor.Equals(result.processor))
                        {
                            app.reason = result.reason;
                            app.result = result.result;
                        }

                        // Only 1 counts as an allow and 0 as a refusal. Any other value, such as
                        // the pending 2, counts as neither.
                        if (app.result == 1)
                        {
                            AllowNum++;
                        }
                        else if (app.result == 0)
                        {
                            refusedNum++;
                        }
                    }

                    // Type 0 needs every entry to allow. With three entries, two allowed and one
                    // pending, the link stays unprocessed; one refusal makes it unpassed. A link
                    // with no entries has 0 equal to 0 and passes.
                    if (link.type == 0)
                    {
                        if (AllowNum == allNum)
                        {
                            link.result = (int)PROCESS_RESULT.RESULT_PASSED;
                        }
                        else if (refusedNum > 0)
                        {
                            link.result = (int)PROCESS_RESULT.RESULT_UNPASSED;
                        }
                        else
                        {
                            link.result = (int)PROCESS_RESULT.RESULT_UNPROCESS;
                        }
                    }
                    else if (link.type == 1)
                    {
                        // Type 1 passes once the allows reach person. It fails as soon as the
                        // entries not yet refused can no longer reach person. With four entries
                        // and person 2, the votes allow, refuse, refuse, pending give 1 allow and
                        // 4 - 2 = 2 still possible, so the link stays unprocessed. A third refusal
                        // leaves 1 < 2 and the link becomes unpassed. Links of any other type keep
                        // their result.
                        if (AllowNum >= link.person)
                        {
                            link.result = (int)PROCESS_RESULT.RESULT_PASSED;
                        }
                        else if ((allNum - refusedNum) < link.person)
                        {
                            link.result = (int)PROCESS_RESULT.RESULT_UNPASSED;
                        }
                        else
                        {
                            link.result = (int)PROCESS_RESULT.RESULT_UNPROCESS;
                        }
                    }

                }
            }

            #region update deApp status

            waitNum = 0;

            // Links are scanned in order, and the first unpassed one marks the whole application
            // refused. Passed links are counted only up to that point.
            foreach (var link in deApp.lstLinks)
            {
                if (link.result == (int)PROCESS_RESULT.RESULT_UNPASSED)
                {
                    deApp.state = (int)DECRYPTION_STATE.STATE_REFUSED;

                    break;
                }
                else if(link.result == (int)PROCESS_RESULT.RESULT_PASSED)
                {
                    waitNum++;
                }
            }

            // Accredited requires every link to have passed. An empty link list also qualifies,
            // since 0 equals 0. Otherwise the state keeps its loaded value.
            if (waitNum == deApp.lstLinks.Count)
            {
                deApp.state = (int)DECRYPTION_STATE.STATE_ACCREDITED;
            }

            #endregion

            // Saves both the new state and the updated link votes in one row update.
            DESDao.UpdateDeAppInfo(deApp);

            RaiseDeAppNotify(deApp);
        }
    }

}
