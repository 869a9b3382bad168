using System.Collections;
using NSEC.Common;
using NSEC.Controls;
using NSEC.Core.Models.Common;
using NSEC.View.Policy.Views.Operations;

namespace NSEC.OneDLP.Views.DLPSetting
{
    /// <summary>The DLP backup module's editor (policy 29).</summary>
    public class DLPBackupForm : PolicySelectForm
    {
        public DLPBackupForm(Hashtable policies, Policy2Datas item)
            : base(CurrentBarButtonItem.text, PolicyID.POLICY_DLP_BACKUP, policies, item)
        {
        }
    }
}
