/*
 * A DevExpress validation rule that accepts a value only when CommonUtil.IsKey reports it as a
 * key.
 */
using System.Windows.Forms;
using NSEC.Common.Controls.Core;

namespace NSEC.Common.Controls.Views
{
    /// <summary>
    /// Key输入验证规则
    /// </summary>
    internal class CustomValidationRule: DevExpress.XtraEditors.DXErrorProvider.ValidationRule
    {
        public override bool Validate(Control control, object value)
        {
            return CommonUtil.IsKey(value);
        }
    }
}
