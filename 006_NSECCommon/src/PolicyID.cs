namespace NSEC.Common
{
    /// <summary>
    /// Policy IDs are stored and sent as plain ints; changing a value breaks policies that are
    /// already saved or deployed.
    /// </summary>
    public static class PolicyID
    {

        /// <summary>
        /// Ordinary policies run from 1 to 54 with no gaps; new ones continue from 55.
        /// </summary>
        public const int POLICY_WEBAU = 1;
        public const int POLICY_IMAU = 2;
        public const int POLICY_MAILAU = 3;
        public const int POLICY_WEBBAN = 4;
        public const int POLICY_GPOLICY = 5;
        public const int POLICY_APPBAN = 6;
        public const int POLICY_DEVCON = 7;
        public const int POLICY_SCRECORD = 8;
        public const int POLICY_ROUD = 9;
        public const int POLICY_SOFTLOG = 10;
        public const int POLICY_FILEOPER = 11;
        public const int POLICY_PRINTER = 12;
        public const int POLICY_CAPTUREBAN = 13;
        public const int POLICY_PROXYBAN = 14;
        public const int POLICY_IMBAN = 15;
        public const int POLICY_MAILCTRL = 16;
        public const int POLICY_LEAKTRACK = 17;
        public const int POLICY_SMARTSNAP = 18;
        public const int POLICY_KEYWORDSBAN = 19;
        public const int POLICY_PORTBLOCKING = 20;
        public const int POLICY_NETTIMECTRL = 21;
        public const int POLICY_TIMECORRECT = 22;
        public const int POLICY_QQBLOCK = 23;
        public const int POLICY_CAMERACAPTURE = 24;
        public const int POLICY_TRANSFERFILECTRL = 25;
        public const int POLICY_PROCALERT = 26;
        public const int POLICY_CLIPBOARD = 27;
        public const int POLICY_DLP_UPDATE = 28;
        public const int POLICY_DLP_BACKUP = 29;
        public const int POLICY_ENERGYSAVING = 30;
        public const int POLICY_TRAFFICLIMIT = 31;
        public const int POLICY_ALARM = 32;
        public const int POLICY_PATCHMGR = 33;
        public const int POLICY_UNAUTHEDCONNECTION = 34;
        public const int POLICY_IPSEC = 35;
        public const int POLICY_FIREWALL = 36;
        public const int POLICY_POSTFILTER = 37;
        public const int POLICY_IDENTITYVERIFY = 38;
        public const int POLICY_SUPPORTTICKET = 39;
        public const int POLICY_BACKUP = 40;
        public const int POLICY_ASSETSCHANGED = 41;
        public const int POLICY_DISKCRYPT = 42;
        public const int POLICY_WATERMARK = 43;
        public const int POLICY_NAC_SETTING = 44;
        public const int POLICY_ASSETSOFTWARE = 45;
        public const int POLICY_KEYBOARD = 46;
        /// <summary>
        /// The mixed-case names POLICY_TrustedNetwork and POLICY_IPMac are identifiers in use and
        /// keep their spelling.
        /// </summary>
        public const int POLICY_TrustedNetwork = 47;
        public const int POLICY_IPMac = 48;
        public const int POLICY_SCREENSAVER = 49;
        public const int POLICY_ALARMSETTING = 50;
        public const int POLICY_OFFSETTING = 51;
        public const int POLICY_NET = 52;
        public const int POLICY_DOC = 53;
        public const int POLICY_EQUIPMENT = 54;

        //Custom/////////////////////

        public const int CUSTOM_LOCKSCREEN = 501;
        /// <summary>
        /// Custom policies sit at 501 and up, separate from the ordinary range.
        /// </summary>
        public const int CUSTOM_POSTCTRL = 502; // POLICY_SMTP or POLICY_HTTP

        //Configuarion/////////////////

        public const int CONFIG_GLOBAL = 1001;
        /// <summary>
        /// Configuration entries take 1001 and up; POLICY_UPDATETERMINAL shares this range in spite
        /// of its prefix.
        /// </summary>
        public const int CONFIG_DEBUGCFG = 1002;
        public const int CONFIG_DLP = 1003;
        public const int CONFIG_DLP_APPNOTIFY = 1004;
        public const int CONFIG_DEBUG_DISNF = 1005;
        public const int CONFIG_DEBUG_DISSSL = 1006;
        public const int CONFIG_DEBUG_DISDT = 1007;
        public const int CONFIG_DEBUG_INJEXP = 1008;
        /// <summary>
        /// Values marked obsolete stay defined so that their numbers are not handed out again.
        /// </summary>
        public const int CONFIG_DEBUG_NFSFLT = 1009;		// Obsoleted
        public const int CONFIG_DEBUG_MINIFILTER = 1010;    // Obsoleted
        public const int POLICY_UPDATETERMINAL = 1011;
        


        /// <summary>
        /// The NAC policy is set apart at 1200, clear of the configuration range.
        /// </summary>
        public const int NAC_POLICY = 1200;

    }
}
