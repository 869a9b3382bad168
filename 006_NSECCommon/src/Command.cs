namespace NSEC.Common
{
    /// <summary>
    /// Command codes are fixed wire values shared by every party, so an existing number must never
    /// be renumbered or reused, and new codes take the next free value in their group.
    /// </summary>
    public class Command
    {
        /// <summary>
        /// The CMD_ codes are short while the CMD_TS_ codes below are int, so the two sets belong
        /// to different fields and a value from one must not be passed where the other is expected.
        /// </summary>
        public const short CMD_RTSCREEN = 1;
        public const short CMD_NETSTATE = 2;
        public const short CMD_TASKMGR = 3;
        public const short CMD_RTWINDOW = 4;
        public const short CMD_SMARTSNAP = 5;
        public const short CMD_CLIENTFILE = 6;
        public const short CMD_RTSCREEN2 = 7;
        public const short CMD_NSFTP = 8;
        public const short CMD_RESTART = 9;
        public const short CMD_SHUTDOWN = 10;
        public const short CMD_SLEEP = 11;

        public const short CMD_GETAUTORUNS = 12;
        public const short CMD_DELAUTORUN = 13;
        public const short CMD_GETSERVICES = 14;
        public const short CMD_SETSERVICES = 15;
        public const short CMD_DELETESNAPS = 16;

        public const short CMD_ENUMSHARED = 17;
        public const short CMD_DELETESHARED = 18;

        public const short CMD_STARTVNCSERVER = 19;
        public const short CMD_RTCAMARA = 20;
        public const short CMD_RTCAMARA2 = 21;
        public const short CMD_DELCAMERASNAPS = 22;
        public const short CMD_CAMERASNAP = 23;

        public const short CMD_UNSUPPORT = 24;

        public const short CMD_SCRECORDS = 25;

        public const short CMD_WINSERVICES = 26;
        public const short CMD_PERFORMANCE = 27;

        public const short CMD_GETDISTRIBUTIONTASK = 28;
        public const short CMD_OPERWINSERVICE = 29;
        public const short CMD_RTSCREEN_EX = 30;
        public const short CMD_RTSCREEN_EX2 = 31;
        public const short CMD_USERSETTING = 32;
        public const short CMD_COMPUTERNAMESETTING = 33;
        public const short CMD_VNCREQUEST = 34;
        public const short CMD_DELETETERMINAL = 35;

        public const short CMD_GETUSBINFO = 36;
        public const short CMD_CREATEDISK = 37;

        #region Client Data Forwarding
        /// <summary>
        /// Forwarding codes start at 101 to stay clear of the short command range above;
        /// CMD_TS_MC_DELETETERMINAL also equals 101, which is harmless only because the two sets
        /// never share a field.
        /// </summary>
        public const short CMD_FORWARD_AGENT = 101;
		public const short CMD_FORWARD_SERVICE = 102;
		public const short CMD_FORWARD_INITWAIT = 103;
		public const short CMD_FORWARD_AGENTUID = 104;
		public const short CMD_FORWARD_SERVICEUID = 105;
		public const short CMD_FORWARD_ACONSOLEUID = 106;
		public const short CMD_FORWARD_SCONSOLEUID = 107;
		public const short CMD_FORWARD_SUCCESS = 108;
		#endregion

		/// <summary>
		/// The CMD_TS_ set restarts at 1, so its values overlap the short CMD_ codes (both hold 1
		/// for different meanings); compare a received code only against the set its message
		/// carries.
		/// </summary>
		public const int CMD_TS_M_LOGON = 1; 
		public const int CMD_TS_MC_SERVTIME = 2;    
		public const int CMD_TS_M_MACHINECODE = 3; 
		public const int CMD_TS_C_GETPOLICY = 4; 
		public const int CMD_TS_C_PCBASICINFO = 5; 
		public const int CMD_TS_C_FINDCOMPUTER = 6; 
		public const int CMD_TS_C_WENBANLIST = 7; 
		public const int CMD_TS_C_APPBANLIST = 8; 
		public const int CMD_TS_C_GPOLICY = 9; 
		public const int CMD_TS_MC_DOWNLOADFILE = 10;   
		public const int CMD_TS_MC_UPLOADFILE = 11;    
		public const int CMD_TS_C_DEVCON = 12; 
		public const int CMD_TS_C_POLICYDETAIL = 13;    
		public const int CMD_TS_MC_GETREGUSB = 14;  
		public const int CMD_TS_MC_PCNOTIFY = 15;  
		public const int CMD_TS_C_ACKPOWERMARK = 16; 
		public const int CMD_TS_C_DELETEPC = 17; 
		public const int CMD_TS_C_IMRECORD = 18; 
		public const int CMD_TS_C_WEBRECORD = 19; 
		public const int CMD_TS_C_MAILRECORD = 20; 
		public const int CMD_TS_C_FILERECORD = 21; 
		public const int CMD_TS_C_PRINTRECORD = 22; 
		public const int CMD_TS_C_LEAKTRACK = 23; 
		public const int CMD_TS_M_GLOBALTRAFFIC = 24; 
		public const int CMD_TS_M_FORWARDCMD = 25;  
		public const int CMD_TS_C_ROUDINFO = 26; 
		public const int CMD_TS_M_TOPNET = 27; 
		public const int CMD_TS_M_ALLCOMPUTERS = 28; 
		public const int CMD_TS_C_GETPCMARK = 29; 
		public const int CMD_TS_C_AUTHCHECK = 30; 
		public const int CMD_TS_M_USERNETTRAFFIC = 31; 
		public const int CMD_TS_C_CAPTURERECORD = 32; 
		public const int CMD_TS_M_GETKEY = 33;  
		public const int CMD_TS_M_GETBASICREPORT = 34;  
		public const int CMD_TS_M_GETTIMESTAT = 35;  
		public const int CMD_TS_MC_SERVERVERSION = 36;   
		public const int CMD_TS_MC_GLOBALSTATE = 37;   
		public const int CMD_TS_C_NEWALERT = 38; 
		public const int CMD_TS_M_READALERT = 39;  
		public const int CMD_TS_M_SETIMDATA = 40;  
		public const int CMD_TS_C_GETIMDATA = 41; 
		public const int CMD_TS_M_POPALERT = 42;  
		public const int CMD_TS_M_DELALERTS = 43;  
		public const int CMD_TS_C_POWEREVENT = 44; 
		public const int CMD_TS_M_SETPCMASK = 45;  
		public const int CMD_TS_MC_SETUSERNAME = 46;   
		public const int CMD_TS_C_CLIPBOARD = 47; 
		public const int CMD_TS_MC_WEBCLASS = 48;    
		public const int CMD_TS_M_SETWEBCLASS = 49;  
		public const int CMD_TS_C_ICONSET = 50; 
		public const int CMD_TS_C_GETICONSET = 51; 
		public const int CMD_TS_C_USBLOG = 52; 
		public const int CMD_TS_C_APPINFO = 53; 
		public const int CMD_TS_DLP_MC_DESAPPS = 54; 
		public const int CMD_TS_C_CONFIG = 55; 
		public const int CMD_TS_C_APPLOG = 56; 
		public const int CMD_TS_DLP_MC_BASIC = 57; 
		public const int CMD_TS_C_AUTHSETTING = 58; 
		public const int CMD_TS_M_OGRANDTERMINALS = 59; 
		public const int CMD_TS_DLP_C_DEAPP = 60; 
		public const int CMD_TS_DLP_C_DEAPPRESULT = 61; 
		public const int CMD_TS_DLP_C_BACKUP = 62; 
		public const int CMD_TS_DLP_C_BACKUP_REQ = 63; 
		public const int CMD_TS_DLP_M_DEAPP = 64; 
		public const int CMD_TS_C_SCREENVIDEO = 65; 
		public const int CMD_TS_C_RECORD = 66; 
		public const int CMD_TS_DLP_M_DEAPPHANDLE = 67; 
		public const int CMD_TS_DLP_C_DESSOFTS = 68; 
		public const int CMD_TS_C_USERLEAKTRACK = 69; 
		public const int CMD_TS_C_GETDISKCRYPTTASK = 70; 
		public const int CMD_TS_C_REPORTDISKCRYPT = 71; 
		public const int CMD_TS_C_GETDISTRIBUTIONTASKS = 72; 
		public const int CMD_TS_C_REPORTDISTASK = 73; 
		public const int CMD_TS_M_DELETEDISTASK = 74; 
		public const int CMD_TS_C_STAT_BASIC = 75; 
		public const int CMD_TS_M_DELETEDISKCRYPTTASK = 76; 
		public const int CMD_TS_C_GETDISTASKSTATE = 77; 
		public const int CMD_TS_C_REPORTWU = 78; 
		public const int CMD_TS_M_INTERNALLOG = 79; 
		public const int CMD_TS_C_SESSIONINFO = 80; 
		public const int CMD_TS_C_DETAILINFO = 81; 
		public const int CMD_TS_C_HARDWARE2 = 82; 
		public const int CMD_TS_N_UPDATEINFO = 83; 
		public const int CMD_TS_M_MODIFYDEPT = 84; 
		public const int CMD_TS_C_NETINFO = 85; 
		public const int CMD_TS_C_IDENTITYAUTH = 86; 
		public const int CMD_TS_C_REPORTTICKET = 87; 
		public const int CMD_TS_C_GETALLTICKETINFO = 88; 
		public const int CMD_TS_C_FILEBACKUP = 89; 
		public const int CMD_TS_C_ASSETSSTAT = 90; 
		public const int CMD_TS_C_ASSETSCHANGED = 91; 
		public const int CMD_TS_C_GETDCKEY = 92; 
		public const int CMD_TS_C_STAT_SOFT = 93; 
		public const int CMD_TS_N_DEVICES = 94; 
		public const int CMD_TS_N_TERMINALS = 95; 
		public const int CMD_TS_C_USBINFO = 96; 	
		public const int CMD_TS_C_CLIENTCONFIG = 97; 		
		public const int CMD_TS_S_INTERNAL = 98;  
		public const int CMD_TS_MC_SETENDPOINTINFO = 99;
		public const int CMD_TS_C_FINDDEPT = 100;  
		public const int CMD_TS_MC_DELETETERMINAL = 101;   
		public const int CMD_TS_C_GETUNINSTALLINFO = 102; 
		public const int CMD_TS_C_REPORTUNINSTALLINFO = 103; 
		public const int CMD_TS_C_FILEBACKUPWAITUPLOAD = 104; 
		/// <summary>
		/// The mixed-case "Get" in this name and in CMD_TS_M_GetSCREENMOVE is part of the
		/// identifier, and callers refer to it exactly as written.
		/// </summary>
		public const int CMD_TS_M_GetDISKCAPACITY = 105;   
		public const int CMD_TS_I_TRIAL = 106;
		public const int CMD_TS_M_GetSCREENMOVE = 107;   
		public const int CMD_TS_M_POSTACT = 108;   
		public const int CMD_TS_M_POSTACT2 = 109;   
		/// <summary>
		/// The highest sequential value in this set is 110; 1001 below sits well outside it, so new
		/// sequential codes can take 111 onward without touching it.
		/// </summary>
		public const int CMD_TS_C_TERMINALINFO = 110;


		//===========临时定义高位//
		public const int CMD_TS_C_PPSHOW = 1001; //App使用情况
	}
}
