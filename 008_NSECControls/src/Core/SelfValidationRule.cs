/*
 * Accepts a DevExpress editor value only when its text has four dot-separated numbers that pack to
 * a value above zero and IPAddress.TryParse also accepts it.
 */
using System.Net;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace NSEC.Controls.Core
{
    /// <summary>
    /// 自定义验证规则
    /// </summary>
    public class SelfValidationRule
    {
        #region IP 检查
        /// <summary>
        /// 检查验证（外部可调用）
        /// </summary>
        public class IPValidationRule : ValidationRule
        {
            public override bool Validate(Control control, object value)
            {
                bool result = value != null && IsIP(value.ToString());
                return result;
            }
        }
        static bool IsIP(string ipsource)
        {
            bool bResult = false;
            long ipl = IpToInt(ipsource);
            IPAddress address;
            if (ipl > 0 && IPAddress.TryParse(ipsource, out address))
            {
                bResult = true;
            }
            return bResult;
        }

        static long IpToInt(string ip)
        {
            long result = 0;
            try
            {
                string[] arr = ip.Split('.');
                if (arr.Length == 4) result = (long.Parse(arr[0]) << 24) | (long.Parse(arr[1]) << 16) | (long.Parse(arr[2]) << 8) | long.Parse(arr[3]);
                else result = 0;
            }
            catch { }
            return result;
        }
        #endregion
    }
}
