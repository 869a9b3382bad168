using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.Util;

namespace NSEC.Core.Models.DesktopManagement
{
   public class UdiskPolicyDao
    {
        public short access1;
        public short access2;
        public short access3;
        public string roIDs;

        /// <summary>
        /// 策略类型 1、全部 2、白名单 3、分组 4、个人
        /// </summary>
        public short type;

        public UdiskPolicyDao()
        {
            this.access1 = 0;
            this.access2 = 0;
            this.access3 = 0;
            this.roIDs = "";
        }
    }
}
