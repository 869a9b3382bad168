using System;
using System.Windows.Forms;

namespace NSEC.OneDLP.Views.DLPApproval
{
    /// <summary>
    /// Stands in for user32's SetForegroundWindow (absent under Mono): activates the form that owns
    /// the handle.
    /// </summary>
    internal static class NativeMethod
    {
        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            Form form = Control.FromHandle(hWnd) as Form;
            if (form == null)
            {
                return false;
            }
            form.Activate();
            return true;
        }
    }
}
