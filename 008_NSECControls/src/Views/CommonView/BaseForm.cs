/*
 * Form type based on XtraForm that adds no members of its own.
 */
using NSEC.Controls.Component;
using DevExpress.XtraEditors;

namespace NSEC.Controls.Views.CommonView
{
    public class BaseForm : XtraForm
    {
        
        public BaseForm()
        {
        }
    }
}
