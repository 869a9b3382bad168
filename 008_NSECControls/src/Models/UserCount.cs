using System;
using System.Collections.Generic;

namespace NSEC.Controls
{
    /// <summary>
    /// Online and total terminal counts of one department in the terminal tree.
    /// </summary>
    public class UserCount : ICloneable
    {
        public string Parent { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
        public int Online { get; set; }
        public int All { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// The departments and terminals below a department that is being deleted.
    /// </summary>
    public class UserInOrg
    {
        public List<string> Orgs { get; } = new List<string>();
        public List<TreeEventArgs> Users { get; } = new List<TreeEventArgs>();
    }
}
