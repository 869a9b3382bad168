using System;
using System.Collections.Generic;
using HyperWebServer.Dal.Monitor;
using HyperWebServer.Model.Monitor.ScreenVideos;

namespace HyperWebServer.Model.Monitor.Record
{
    /// <summary>
    /// One batch of cached records of one type, decoded. lstRawRecords holds the raw rows the lists
    /// were decoded from. The lists start empty, so consumers can iterate them without null checks.
    /// </summary>
    class TerminalRecordModel
    {
        public List<RawRecord> lstRawRecords = new List<RawRecord>();
        public List<WebRecordModel> lstWebRecords = new List<WebRecordModel>();
        public List<IMRecordModel> lstIMRecords = new List<IMRecordModel>();
        public List<MailRecordModel> lstMailRecords = new List<MailRecordModel>();
        public List<FileRecordModel> lstFileRecords = new List<FileRecordModel>();
        public List<PrintRecordModel> lstPrintRecords = new List<PrintRecordModel>();
        public List<CaptureRecordModel> lstCaptureRecords = new List<CaptureRecordModel>();
        public List<LeakRecordModel> lstLeakRecords = new List<LeakRecordModel>();
        public List<PowerEventModel> lstPowerEvents = new List<PowerEventModel>();
        public List<ClipboardRecordModel> lstClipboardRecords = new List<ClipboardRecordModel>();
        public List<USBLogModel> lstUSBLogs = new List<USBLogModel>();
        public List<AppLogModel> lstAppLogs = new List<AppLogModel>();
        public List<RecordVideoModel> lstScreenVideos = new List<RecordVideoModel>();
        public List<UnAuthedConnectionModel> lstUnAuthedConnectionRecords = new List<UnAuthedConnectionModel>();
        public List<POSTInfoModel> lstPOSTInfo = new List<POSTInfoModel>();
        public List<IVEventModel> lstIVEvents = new List<IVEventModel>();
        public List<AssetsChangedModel> lstAssetsChanged = new List<AssetsChangedModel>();
        public List<KeyboardRecordModel> lstKbdRecords = new List<KeyboardRecordModel>();
        public List<EfficiencyRecordModel> lstefficiency = new List<EfficiencyRecordModel>();
        public List<WebOperateRecordModel> lstWebOperate = new List<WebOperateRecordModel>();
    }

    class IMRecordModel
    {
        public string Uid { get; set; }
        public DateTime Time { get; set; }
        /// <summary>0 = sent, otherwise received.</summary>
        public int Recv { get; set; }
        /// <summary>The keyword the terminal matched in the message; empty when none.</summary>
        public string Keyword { get; set; }
    }

    class MailRecordModel
    {
        public string Uid { get; set; }
        public DateTime Date { get; set; }
    }

    class FileRecordModel
    {
        public string Uid { get; set; }
        public DateTime Date { get; set; }
        /// <summary>FileUsbType: 1 source on USB, 2 destination, 3 both; 0 no USB.</summary>
        public int Usb { get; set; }
        /// <summary>FileType.</summary>
        public int Type { get; set; }
        public long Size { get; set; }
        public string UsbInsertID { get; set; }
        public string SrcUsbInsertId { get; set; }
        public string DstUsbInsertId { get; set; }
    }

    class PrintRecordModel
    {
        public string Uid { get; set; }
        public DateTime Date { get; set; }
    }

    class CaptureRecordModel
    {
        public string Uid { get; set; }
        public DateTime Date { get; set; }
    }

    class LeakRecordModel
    {
        public string Uid { get; set; }
        public DateTime Date { get; set; }
        /// <summary>LeakProc.</summary>
        public int Type { get; set; }
        public string File { get; set; }
    }

    class PowerEventModel
    {
        public string Uid { get; set; }
        public string Time { get; set; }
    }

    class ClipboardRecordModel
    {
        public string Uid { get; set; }
        public string Time { get; set; }
    }

    class AppLogModel
    {
        public string Uid { get; set; }
        public string Date { get; set; }
    }

    class POSTInfoModel
    {
        public string Uid { get; set; }
        public string Time { get; set; }
    }

    class IVEventModel
    {
        public string Uid { get; set; }
        public string Time { get; set; }
    }

    class AssetsChangedModel
    {
        public string Uid { get; set; }
        public string Time { get; set; }
        /// <summary>AssetType: 2 to 16 hardware, 17 and up software.</summary>
        public int Type { get; set; }
        public string Pre { get; set; }
        public string Current { get; set; }
    }

    class KeyboardRecordModel
    {
        public string Uid { get; set; }
        public string Time { get; set; }
    }

    class EfficiencyRecordModel
    {
        public string Uid { get; set; }
        public DateTime TimeStart { get; set; }
    }
}
