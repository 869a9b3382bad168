using HyperServer.TCPServer.RequestHandler.Alert;
using HyperServer.TCPServer.RequestHandler.Common;
using HyperServer.TCPServer.RequestHandler.DLP;
using HyperServer.TCPServer.RequestHandler.File;
using HyperServer.TCPServer.RequestHandler.Internal;
using HyperServer.TCPServer.RequestHandler.NAC;
using HyperServer.TCPServer.RequestHandler.Net;
using HyperServer.TCPServer.RequestHandler.NSPolicy;
using HyperServer.TCPServer.RequestHandler.Operations;
using HyperServer.TCPServer.RequestHandler.Organization;
using HyperServer.TCPServer.RequestHandler.OS;
using HyperServer.TCPServer.RequestHandler.Others;
using HyperServer.TCPServer.RequestHandler.Reportform;
using HyperServer.TCPServer.RequestHandler.Reportform.PO;
using HyperServer.TCPServer.RequestHandler.Web;
using NSEC.Common;
using ServerCore;

namespace HyperServer
{
    /// <summary>
    /// Puts HyperServer's request handlers into the process-wide ServerCore.Handler table under the
    /// Command.cs code each serves (the three XServers share it; FileBackupServer adds its own).
    /// </summary>
    internal static class Init
    {
        public static void RegisterHandler()
        {
            Handler.RegisterHandler(Command.CMD_TS_M_LOGON, LogonHandler.Logon);
            Handler.RegisterHandler(Command.CMD_TS_MC_SERVTIME, ServInfoHandler.GetServerTime);
            Handler.RegisterHandler(Command.CMD_TS_M_MACHINECODE, ServInfoHandler.GetMachineCode);
            Handler.RegisterHandler(Command.CMD_TS_C_GETPOLICY, PolicyHandler.GetPolicies);
            Handler.RegisterHandler(Command.CMD_TS_C_PCBASICINFO, TerminalInfoHandler.ReportBasicInfo);
            Handler.RegisterHandler(Command.CMD_TS_C_FINDCOMPUTER, TerminalHandler.GetTerminal);
            Handler.RegisterHandler(Command.CMD_TS_C_WENBANLIST, NetHandler.GetWebBanList);
            Handler.RegisterHandler(Command.CMD_TS_C_APPBANLIST, OSHandler.GetAppBanList);
            Handler.RegisterHandler(Command.CMD_TS_C_GPOLICY, OSHandler.GetGPolicyInfo);
            Handler.RegisterHandler(Command.CMD_TS_MC_DOWNLOADFILE, FileHandler.DownloadFileHandle);
            Handler.RegisterHandler(Command.CMD_TS_MC_UPLOADFILE, FileHandler.UploadFileHandle);
            Handler.RegisterHandler(Command.CMD_TS_C_DEVCON, OSHandler.GetDevConInfo);
            Handler.RegisterHandler(Command.CMD_TS_C_POLICYDETAIL, PolicyHandler.GetPolicyDetail);
            Handler.RegisterHandler(Command.CMD_TS_MC_GETREGUSB, OSHandler.GetRegUSBInfo);
            Handler.RegisterHandler(Command.CMD_TS_MC_PCNOTIFY, TerminalHandler.PushNotifyToTerminal);
            Handler.RegisterHandler(Command.CMD_TS_C_ACKPOWERMARK, OSHandler.ACKPowerMark);
            Handler.RegisterHandler(Command.CMD_TS_C_DELETEPC, TerminalHandler.DeleteTerminal);
            Handler.RegisterHandler(Command.CMD_TS_M_GLOBALTRAFFIC, NetHandler.GlobalTraffic);
            Handler.RegisterHandler(Command.CMD_TS_M_FORWARDCMD, NetHandler.PushForwardCMD);
            Handler.RegisterHandler(Command.CMD_TS_C_ROUDINFO, OSHandler.GetROUDInfo);
            Handler.RegisterHandler(Command.CMD_TS_M_TOPNET, NetHandler.GetTOPNetTraffic);
            Handler.RegisterHandler(Command.CMD_TS_C_GETPCMARK, TerminalHandler.GetTerminalMark);
            Handler.RegisterHandler(Command.CMD_TS_C_AUTHCHECK, ServInfoHandler.GetAuthInfo);
            Handler.RegisterHandler(Command.CMD_TS_M_USERNETTRAFFIC, NetHandler.GetUserNetTraffic);
            Handler.RegisterHandler(Command.CMD_TS_M_GETKEY, ServInfoHandler.GetKey);
            Handler.RegisterHandler(Command.CMD_TS_M_GETBASICREPORT, ReportformHandler.GetBasicReport);
            Handler.RegisterHandler(Command.CMD_TS_M_GETTIMESTAT, ReportformHandler.GetTimeStatReport);
            Handler.RegisterHandler(Command.CMD_TS_MC_SERVERVERSION, ServInfoHandler.GetServerVersion);
            Handler.RegisterHandler(Command.CMD_TS_MC_GLOBALSTATE, ServInfoHandler.GetGlobalState);
            Handler.RegisterHandler(Command.CMD_TS_C_NEWALERT, AlertHandler.ReceiveAlertFromClient);
            Handler.RegisterHandler(Command.CMD_TS_M_READALERT, AlertHandler.MarkAlertReaded);
            Handler.RegisterHandler(Command.CMD_TS_M_POPALERT, AlertHandler.PopAlert);
            Handler.RegisterHandler(Command.CMD_TS_M_DELALERTS, AlertHandler.DeleteAlerts);
            Handler.RegisterHandler(Command.CMD_TS_C_POWEREVENT, OSHandler.PowerEventRecordHandler);
            Handler.RegisterHandler(Command.CMD_TS_M_SETPCMASK, TerminalHandler.SetTerminalMark);
            Handler.RegisterHandler(Command.CMD_TS_MC_SETUSERNAME, TerminalHandler.SetUserName);
            Handler.RegisterHandler(Command.CMD_TS_MC_WEBCLASS, WebHandler.WebClassHandler);
            Handler.RegisterHandler(Command.CMD_TS_M_SETWEBCLASS, WebHandler.SetWebClassHandler);
            Handler.RegisterHandler(Command.CMD_TS_C_ICONSET, IconSetHandler.InsertIconToDB);
            Handler.RegisterHandler(Command.CMD_TS_C_APPINFO, APPSetHandler.InsertAPPsInfoToDB);
            Handler.RegisterHandler(Command.CMD_TS_C_APPLOG, OSHandler.APPLogHandler);
            Handler.RegisterHandler(Command.CMD_TS_C_AUTHSETTING, TerminalHandler.TerminalAuthSetting);
            Handler.RegisterHandler(Command.CMD_TS_M_OGRANDTERMINALS, OrganizationHandler.GetOrganizationAndTerminals);
            Handler.RegisterHandler(Command.CMD_TS_DLP_M_DEAPP, DLPHandler.GetDeApps);
            Handler.RegisterHandler(Command.CMD_TS_DLP_M_DEAPPHANDLE, DLPHandler.HandleDeApp);
            Handler.RegisterHandler(Command.CMD_TS_C_CAPTURERECORD, DLPHandler.SaveCaptureRecords);
            Handler.RegisterHandler(Command.CMD_TS_DLP_MC_DESAPPS, DLPHandler.GetDESApps);
            Handler.RegisterHandler(Command.CMD_TS_DLP_MC_BASIC, DLPHandler.GetDESBasicPara);
            Handler.RegisterHandler(Command.CMD_TS_DLP_C_DESSOFTS, DLPHandler.GetDESSofts);
            Handler.RegisterHandler(Command.CMD_TS_DLP_C_DEAPP, DLPHandler.SaveDeApp);
            Handler.RegisterHandler(Command.CMD_TS_DLP_C_DEAPPRESULT, DLPHandler.GetDeAppResults);
            Handler.RegisterHandler(Command.CMD_TS_DLP_C_BACKUP, DLPHandler.InsertBackup);
            Handler.RegisterHandler(Command.CMD_TS_DLP_C_BACKUP_REQ, DLPHandler.DESBackupExist);
            Handler.RegisterHandler(Command.CMD_TS_C_GETDISKCRYPTTASK, DLPHandler.GetDiskCryptTasks);
            Handler.RegisterHandler(Command.CMD_TS_C_REPORTDISKCRYPT, DLPHandler.SaveTasksProcess);
            Handler.RegisterHandler(Command.CMD_TS_M_DELETEDISKCRYPTTASK, DLPHandler.DeleteDiskCryptTasks);
            Handler.RegisterHandler(Command.CMD_TS_M_DELETEDISTASK, OperationsHandler.DeleteDistributionTask);
            Handler.RegisterHandler(Command.CMD_TS_C_STAT_BASIC, ReportformHandler.ReportBasicStat);
            Handler.RegisterHandler(Command.CMD_TS_M_INTERNALLOG, InternalHandler.SaveInternalHandler);
            Handler.RegisterHandler(Command.CMD_TS_C_SESSIONINFO, OSHandler.ReportSessionInfo);
            Handler.RegisterHandler(Command.CMD_TS_C_DETAILINFO, TerminalInfoHandler.TerminalDetailInfo);
            Handler.RegisterHandler(Command.CMD_TS_M_MODIFYDEPT, OrganizationHandler.ModifyTerminalsOrganization);
            Handler.RegisterHandler(Command.CMD_TS_C_NETINFO, NetHandler.ReportNetState);
            Handler.RegisterHandler(Command.CMD_TS_C_ASSETSCHANGED, RequestHandler1.RequestHandler.Operations.AssetsStat.ChangedHandler);
            Handler.RegisterHandler(Command.CMD_TS_C_GETDCKEY, OSHandler.GetDiskCryptKey);
            Handler.RegisterHandler(Command.CMD_TS_C_STAT_SOFT, SoftwareHandler.InsertSoftwareToDB);
            Handler.RegisterHandler(Command.CMD_TS_N_DEVICES, NACHandler.NACDeviceInfo);
            Handler.RegisterHandler(Command.CMD_TS_N_TERMINALS, NACHandler.NACDevices);
            Handler.RegisterHandler(Command.CMD_TS_C_USBINFO, OSHandler.GetSystemDevice);
            Handler.RegisterHandler(Command.CMD_TS_C_CLIENTCONFIG, ConfigHandler.PrivateConfigHandler);
            Handler.RegisterHandler(Command.CMD_TS_S_INTERNAL, InternalHandler.NativeReportInternalInfo);
            Handler.RegisterHandler(Command.CMD_TS_MC_SETENDPOINTINFO, TerminalHandler.SetUserInfo);
            Handler.RegisterHandler(Command.CMD_TS_C_FINDDEPT, OrganizationHandler.GetOrganization);
            Handler.RegisterHandler(Command.CMD_TS_MC_DELETETERMINAL, TerminalHandler.DeleteTerminal_New);
            Handler.RegisterHandler(Command.CMD_TS_C_FILEBACKUPWAITUPLOAD, FileBackupServer.RequestHandler.FileBackupDeepHandler.UploadBackupFileHandle);
            Handler.RegisterHandler(Command.CMD_TS_M_GetDISKCAPACITY, SeverDiskSpace.GetServerSpaceHandle);
            Handler.RegisterHandler(Command.CMD_TS_I_TRIAL, InternalHandler.TrialInfoHandler);
            Handler.RegisterHandler(Command.CMD_TS_M_POSTACT, Monitor32Handler.Handle);
            Handler.RegisterHandler(Command.CMD_TS_M_POSTACT2, Monitor32Handler.Release);
            Handler.RegisterHandler(Command.CMD_TS_C_TERMINALINFO, TerminalInfoHandler.PackedTerminalInfoHandler);
        }
    }
}
