using System;
using System.Net;

namespace HyperServer.PO
{
    /// <summary>
    /// Bit positions of a client session's notify mask beside those the handlers name by number
    /// (0 policy, 2 terminal mark, 9 config, 10 disk-crypt key).
    /// </summary>
    public enum SESSION_MARK_POSITION
    {
        POSITION_INFORM_DISTRIBUTION_TASK = 3
    }

    /// <summary>
    /// An agent's live session, fed by its heartbeats. The notify mask tells the agent what to
    /// fetch; a bit stays set until the agent acknowledges it (ClientSessionPool.ACKNotifyMask).
    /// sendSize/recvSize are the traffic of the last heartbeat, the totals are summed over them.
    /// </summary>
    public class ClientSession
    {
        public IPEndPoint remotePoint;
        public string uid = "";
        public string wid = "";
        public string ip = "";
        public long sendSize;
        public long recvSize;
        public long totalSendSize;
        public long totalRecvSize;
        public int servPort;
        public int userPort;
        public bool agePresent;
        public bool bHBEX;
        /// <summary>0 inner, 1 internet, 2 proxy.</summary>
        public int connectionType;
        /// <summary>1 online, 0 offline.</summary>
        public int activeStatus;
        public DateTime updateTime = DateTime.Now;

        private int mark;
        private readonly object markLock = new object();

        public int GetMark()
        {
            lock (markLock)
            {
                return mark;
            }
        }

        /// <summary>
        /// Sets the bits of mask, keeping those already set.
        /// </summary>
        public void SetMark(int mask)
        {
            lock (markLock)
            {
                mark |= mask;
            }
        }

        /// <summary>
        /// Clears bit position bit; true when it was set.
        /// </summary>
        public bool ResetMark(int bit)
        {
            lock (markLock)
            {
                bool wasSet = (mark & (1 << bit)) != 0;
                mark &= ~(1 << bit);
                return wasSet;
            }
        }
    }

    /// <summary>
    /// A console's session, fed by its heartbeats (HB type 2). consoleMark is its admin's mark
    /// (tbl_admin.mark, AdminMask bits).
    /// </summary>
    public class ConsoleSession
    {
        public string id = "";
        public string uid = "";
        public IPEndPoint remotePoint;
        public int consoleMark;
        public DateTime updateTime = DateTime.Now;
    }

    /// <summary>
    /// Result of the last licence check (AuthService): whether it passed and what the DLP (DES)
    /// part grants, whose key the heartbeat hands to the agents.
    /// </summary>
    public class ActivationInfo
    {
        public bool LastCheckResult;
        public bool DESAuth;
        public string DESKey = "0";
    }

    /// <summary>
    /// The end user of a terminal (tbl_client_user), sent by the console as JSON (cmd 99).
    /// </summary>
    public class EndUser
    {
        public string UID { get; set; }
        public string Uname { get; set; }
        public string Dept { get; set; }
        public string Sid { get; set; }
        public string Sex { get; set; }
        public string Birthday { get; set; }
        public string BloodType { get; set; }
        public string IdCard { get; set; }
        public string Position { get; set; }
        public string Mobile { get; set; }
        public string Tel { get; set; }
        public string Email { get; set; }
        public string Wechat { get; set; }
        public string Qq { get; set; }
        public string Address { get; set; }
        public string Education { get; set; }
        public string Major { get; set; }
        public string School { get; set; }
        public string EmergencyContact { get; set; }
        public string EmergencyPhone { get; set; }
        public string Leader { get; set; }
        public string HireDate { get; set; }
        public string Worklife { get; set; }
        public string Incumbency { get; set; }
        public string DepartureTime { get; set; }
        public string Memo { get; set; }
        public string Headportrait { get; set; }
    }
}
