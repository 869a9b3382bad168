using System;
using System.Collections.Generic;
using System.IO;
using NSEC.Core.Models.Logon;
using NSEC.Core.Services;

namespace NSEC.Core
{
    /// <summary>
    /// The console's process-wide state: the logged-in administrator, the licence state, the
    /// server address and ports, and the local directories.
    /// </summary>
    public class AppProfile
    {
        private static readonly AppProfile instance = new AppProfile();

        /// <summary>
        /// Replaced by Logon.Parse after a successful login; until then an empty, non-super token.
        /// </summary>
        public static AdminToken Token = new AdminToken();
        public static ActivationInfo ActivationState = new ActivationInfo();

        public static string ServIP = "127.0.0.1";
        public static bool SaaSMode = false;
        public static int MasterPort = 7700;
        public static int TransitPort = 7704;
        public static int HBPort = 8288;
        public static int SVPort = 7711;

        public static string ConfigDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config");
        public static string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        /// <summary>
        /// The edition this console was built as; Logon.ParseType compares it with the licensed NIS type.
        /// </summary>
        public _ProductType ProductType = _ProductType.Ultimate;

        public _ProductType ProductTypeForLayout
        {
            get { return ProductType; }
        }

        public static AppProfile GetInstance()
        {
            return instance;
        }
    }

    /// <summary>
    /// The licence state of the console, filled by Logon.Parse (trial count) and Activation.VerifyKey.
    /// </summary>
    public class ActivationInfo
    {
        public ActivationState State = ActivationState.Unknown;
        public int TrialLeft;
        public int NISType = -1;
        public string NISID = "";
        public bool DESAuth;
        public string CompanyName = "";
        public string ShortName = "";
    }
}

namespace NSEC.Core.Models.Logon
{
    public class AdminToken
    {
        public string ID = "";
        public string AdminName = "";
        public string SessionID = "";
        public bool SuperAdmin;
        public bool Setting;
        public string Management = "";
        public List<string> Orgs = new List<string>();
        public List<string> OrgParents = new List<string>();
        public List<string> AccessibleModules = new List<string>();
        public bool OnlyAgent;
    }

    public class LoginDao
    {
        public string district;
        public string connect_address;
        public int connect_type;
        public string administrator;
        public string psw;
        public long pswlength;
        public int state;
        public DateTime time;
    }
}
