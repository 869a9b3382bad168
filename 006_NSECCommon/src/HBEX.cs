using System;

namespace NSEC.Common
{
    /// <summary>
    /// A single heartbeat message; the string fields start empty rather than null, so they can be
    /// read or concatenated before being set.
    /// </summary>
    public class HBEX
	{
		public int CMD;
		/// <summary>
		/// Type is the sender's role and RType the receiver's role; CType selects which of WID,
		/// CID, IP or a domain identifies the remote end.
		/// </summary>
		public HB_Type Type;
		public HB_Type RType;
		public C_Type CType;
		public string WID = "";
		public string CID = "";
		public string UID = "";
		public string IP = "";
	}
}
