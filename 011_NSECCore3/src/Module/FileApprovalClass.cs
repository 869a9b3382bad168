using System.Collections.Generic;

namespace NSEC.Core3.Module
{
    /// <summary>
    /// One file-sending approval (a tbl_om_approval row with its terminal's user, IP and department),
    /// as FileApprovalHandlercs.GetData fills it.
    /// </summary>
    public class FileApprovalClass
    {
        public string Username { get; set; }
        public string Ip { get; set; }
        public string Deptname { get; set; }
        public string Id { get; set; }
        public string Uid { get; set; }
        public string Reason { get; set; }
        public string Filecount { get; set; }
        public string Tel { get; set; }
        public string Time { get; set; }
        public string Result { get; set; }
        public string Additional { get; set; }
        /// <summary>
        /// The display text of IState (0, 1, 2).
        /// </summary>
        public string State { get; set; }
        public int IState { get; set; }
        /// <summary>
        /// The files of the request, from the "file" XML in Additional.
        /// </summary>
        public List<FileAdditionalClass> list { get; set; } = new List<FileAdditionalClass>();
    }
}
