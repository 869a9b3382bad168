/*
 * Groups thirteen string switches for a rule's control attributes, each stored as text rather than
 * as a boolean or number.
 */
namespace NSEC.Core.Models.DLP
{
    public class ControlAttributes
    {
        public string DirQuery { get; set; }
        public string ChildInherit { get; set; }
        public string ChildClose { get; set; }
        public string ParentInherit { get; set; }
        public string ChildRemove { get; set; }
        public string ParentVerify { get; set; }
        public string Explorer { get; set; }
        public string Svchost { get; set; }
        public string Trigger { get; set; }
        public string Global { get; set; }
        public string ProcessDir { get; set; }
        public string OpenFile { get; set; }
        /// <summary>
        /// Os is the one property the constructor leaves unset, so on a new instance it reads null
        /// rather than "0".
        /// </summary>
        public string Os { get; set; }
        /// <summary>
        /// Each other switch starts as the string "0", so any check against these values has to be
        /// a string comparison.
        /// </summary>
        public ControlAttributes()
        {
            DirQuery = "0";
            ChildInherit = "0";
            ChildClose = "0";
            ParentInherit = "0";
            ChildRemove = "0";
            ParentVerify = "0";
            Explorer = "0";
            Svchost = "0";
            Trigger = "0";
            Global = "0";
            ProcessDir = "0";
            OpenFile = "0";
        }
    }
}
