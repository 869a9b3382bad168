using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace HyperServer.PO
{
    /// <summary>
    /// Bit positions of a terminal's mark (tbl_computer.mark), as the console reads them.
    /// </summary>
    static class TerminalMask
    {
        public const int BIT_DELETE = 0;
        public const int BIT_DELETE2 = 1;
    }

    /// <summary>
    /// One terminal, a row of tbl_computer. additional holds Base64 of the agent's &lt;DetailInfo/&gt;
    /// XML, read into detailInfo.
    /// </summary>
    public class Terminal
    {
        public string uid = "";
        public string ip = "";
        public int mark;
        public string userName = "";
        public string pcName = "";
        public string cpu = "";
        public string memory = "";
        public string osName = "";
        public string version = "";
        public string dept = "00000000-0000-0000-0000-000000000000";
        public string additional = "";
        public TerminalDetailInfo detailInfo;
        public TerminalWinSessions winSessions;

        public void SetMark(int bit)
        {
            mark |= (1 << bit);
        }

        public void ResetMark(int bit)
        {
            mark &= ~(1 << bit);
        }

        /// <summary>
        /// Either delete bit set: the terminal is being removed (console: IsUnAvilable).
        /// </summary>
        public bool IsDeleting()
        {
            return ((mark >> TerminalMask.BIT_DELETE) & 1) == 1 || ((mark >> TerminalMask.BIT_DELETE2) & 1) == 1;
        }
    }

    /// <summary>
    /// The agent's &lt;DetailInfo/&gt; (stored Base64 in tbl_computer.additional): the custom name
    /// (custom_en) and whether the terminal is a server OS (NTServer).
    /// </summary>
    public class TerminalDetailInfo
    {
        public string custom_en = "";
        public int ntServer;

        public static TerminalDetailInfo FromAdditional(string additional)
        {
            if (string.IsNullOrEmpty(additional))
            {
                return null;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(additional)));
                XmlElement e = doc.SelectSingleNode("DetailInfo") as XmlElement;
                if (e == null)
                {
                    return null;
                }
                int nt;
                int.TryParse(e.GetAttribute("NTServer"), out nt);
                return new TerminalDetailInfo { custom_en = e.GetAttribute("custom_en"), ntServer = nt };
            }
            catch
            {
                return null;
            }
        }
    }

    /// <summary>
    /// One Windows session on a terminal (tbl_win_session).
    /// </summary>
    public class WinSession
    {
        public string uid;
        public int session_id;
        public int agent_pid;
        public int agent_port;
        public string user_name;
    }

    public class TerminalWinSessions
    {
        public List<WinSession> lstWinSessions = new List<WinSession>();
    }
}
