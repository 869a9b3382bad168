/*
 * Changes NIS and DES licence flags for a set of terminals without blocking the caller. ChangeAuth
 * starts a background thread that builds an auth document with one item per uid known to the
 * terminal pool. The thread sends it as an export-auth NSTP request and then raises
 * ThreadTranEvent with the outcome. ThreadTranEvent fires on that worker thread, so handlers that
 * touch UI must marshal back themselves.
 */
using System.Runtime.CompilerServices;
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using NSEC.Core.Util;
using NSEC.Util;

namespace NSEC.Core.Models.Organization
{
    public class TerminalTranHandler
    {
        #region 事件处理

        /// <summary>
        /// 客户端授权修改完成事件
        /// </summary>
        public event CommonEventHandler.ThreadTranEventHander ThreadTranEvent;

        #endregion

        #region public

        /// <summary>
        /// 修改客户端授权
        /// </summary>
        /// <param name="dao"></param>
        public void ChangeAuth(TerminalTranDao dao)
        {
            Thread thread = new Thread(this.ChangeAuthThread);
            // A background thread does not keep the process alive, so a pending change is
            // abandoned if the application exits.
            thread.IsBackground = true;
            thread.Start(dao);
        }

        #endregion

        #region private
        private void ChangeAuthThread(object obj)
        {
            TerminalTranDao para = obj as TerminalTranDao;
            // An argument that is not a TerminalTranDao returns without raising the event.
            if (para == null) return;


            XmlDocument xd = new XmlDocument();
            XmlElement xe = xd.CreateElement("auth");
            xd.AppendChild(xe);

            foreach (string uid in para.uids)
            {
                PO.Terminal pc = Services.TerminalPool.GetInstance().GetComputer(uid);
                // Uids not found in the terminal pool are skipped and get no item.
                if (pc == null) continue;

                XmlElement xeitem = xd.CreateElement("item");
                xe.AppendChild(xeitem);
                xeitem.SetAttribute("uid", uid);

                // Each item states both flags: the operation sets one, and the other is copied
                // from the terminal's current state. For AddDES on a terminal that already has
                // NIS, the item gets nis="1" des="1". An operation outside these four leaves the
                // item with only its uid.
                switch (para.operation)
                {
                    case TerminalLicenseOperation.AddNIS:
                        {
                            xeitem.SetAttribute("nis", "1");
                            xeitem.SetAttribute("des", pc.IsDESAuth() ? "1" : "0");
                        }
                        break;
                    case TerminalLicenseOperation.RemoveNIS:
                        {
                            xeitem.SetAttribute("nis", "0");
                            xeitem.SetAttribute("des", pc.IsDESAuth() ? "1" : "0");
                        }
                        break;
                    case TerminalLicenseOperation.AddDES:
                        {
                            xeitem.SetAttribute("nis", pc.IsNISAuth() ? "1" : "0");
                            xeitem.SetAttribute("des", "1");
                        }
                        break;
                    case TerminalLicenseOperation.RemoveDES:
                        {
                            xeitem.SetAttribute("nis", pc.IsNISAuth() ? "1" : "0");
                            xeitem.SetAttribute("des", "0");
                        }
                        break;
                }
            }

            NSTPRequest request = new NSTPRequest();
            request.cmd = (short)NSTPCommandType.TS_NSTP_CMD_EXPORT_AUTH;
            request.para.encode = true;
            request.stream = new MemoryStream(Encoding.UTF8.GetBytes(xd.InnerXml));

            bool success = false;
            try
            {
                NSTPResponse response = NSTP.TSSendRequest(request);
                // Only TS_ERROR_SUCCESS counts as success; exceptions are logged and reported as
                // failure.
                success = (response.error == NSTPError.TS_ERROR_SUCCESS);
            }
            catch (Exception e)
            {
                success = false;
                Logger.Log(LOG_LEVEL.ERR, "AUTH_UPDATE_ERROR!", e.Message);
            }

            if (ThreadTranEvent != null)
            {
                ThreadTranEvent(success, true);
            }
        }

        #endregion
    }
}
