using System.Collections;
using NSEC.Common;
using NSEC.Controls;
using NSEC.Core.Models.Common;
using NSEC.View.Policy.Views.Operations;

namespace NSEC.View.Collection2.Views.DesktopManagement
{
    /// <summary>The IPSec module's editor (policy 35).</summary>
    public class IPSecForm : PolicySelectForm
    {
        public IPSecForm(Hashtable policies, Policy2Datas item)
            : base(CurrentBarButtonItem.text, PolicyID.POLICY_IPSEC, policies, item)
        {
        }
    }
}
