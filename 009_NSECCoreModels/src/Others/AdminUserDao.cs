/*
 * One saved administrator login under a server entry; LogonSelected marks the one LocalConfig
 * treats as current.
 */
namespace NSEC.Core.Models.Others
{
    public class AdminUserDao
    {
        public bool LogonSavePsw = false;
        public bool LogonAuto = false;
        public bool LogonSelected = false;
        public string LogonUserName = "";
        public string LogonPassword = "";
    }
}
