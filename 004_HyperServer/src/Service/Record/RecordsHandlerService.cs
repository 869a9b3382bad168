using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml;
using Common;
using HyperServer.PO.Record;
using HyperServer.Service.Record.Dao;
using HyperServer.Service.Record.PO;
using HyperServer.TCPServer.RequestHandler.DLP;
using HyperServer.TCPServer.RequestHandler.Alert;
using HyperServer.TCPServer.RequestHandler.DLP.PO;
using HyperServer.TCPServer.RequestHandler.OS;
using HyperServer.TCPServer.RequestHandler.Reportform;
using NSEC.Util;

namespace HyperServer.Service.Record
{
    /// <summary>
    /// Record files agents upload to TSData\...\data\record\&lt;uid&gt;\..., handled one after another
    /// on a worker thread. A record file is an XML document (root attribute uid, else the uid of the
    /// upload's folder) whose blocks are the ones the agents also report one at a time:
    /// &lt;PowerEvents/&gt;, &lt;APPLogs/&gt;, &lt;usbinfo/&gt; and &lt;LeakRecords/&gt;, and the kinds of
    /// TerminalRecord that have a writer: &lt;IVEvents/&gt;, &lt;AssetsChanged/&gt;,
    /// &lt;CaptureRecords/&gt; and &lt;IMRecords/&gt; (IM records are counted per day). A handled file
    /// is deleted.
    /// </summary>
    public class RecordsHandlerService
    {
        private static RecordsHandlerService instance;
        private static readonly object locker = new object();

        private readonly Queue<string> pending = new Queue<string>();

        public static RecordsHandlerService GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new RecordsHandlerService();
                }
            }
            return instance;
        }

        private RecordsHandlerService()
        {
            new Thread(Run) { IsBackground = true }.Start();
        }

        public void Push(string file)
        {
            lock (pending)
            {
                pending.Enqueue(file);
                ServerPerfMonitor.GetInstance().PendingRecordFileCount = pending.Count;
                Monitor.Pulse(pending);
            }
        }

        private void Run()
        {
            while (true)
            {
                string file;
                lock (pending)
                {
                    while (pending.Count == 0)
                    {
                        Monitor.Wait(pending);
                    }
                    file = pending.Dequeue();
                    ServerPerfMonitor.GetInstance().PendingRecordFileCount = pending.Count;
                }
                Interlocked.Increment(ref ServerPerfMonitor.GetInstance().RecordFileHandlerCount);
                try
                {
                    Handle(file);
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, ex, "RecordsHandlerService!Handle " + file);
                }
                Interlocked.Decrement(ref ServerPerfMonitor.GetInstance().RecordFileHandlerCount);
            }
        }

        public static void Handle(string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(file);
            XmlElement root = doc.DocumentElement;
            string uid = root.GetAttribute("uid");
            if (string.IsNullOrEmpty(uid))
            {
                uid = Path.GetFileName(Path.GetDirectoryName(file.Replace('\\', Path.DirectorySeparatorChar)));
            }
            string cid = ServerProfile.DefaultCID;

            List<PowerEvent> power = new List<PowerEvent>();
            List<APPLog> apps = new List<APPLog>();
            List<SystemDevice> devices = new List<SystemDevice>();
            List<LeakRecord> leaks = new List<LeakRecord>();
            List<IdentityVerify> ivs = new List<IdentityVerify>();
            List<AssetsChanged> assets = new List<AssetsChanged>();
            List<CaptureRecord> captures = new List<CaptureRecord>();
            List<IMRecord> ims = new List<IMRecord>();
            foreach (XmlNode block in root.ChildNodes)
            {
                foreach (XmlNode node in block.ChildNodes)
                {
                    if (!(node is XmlElement))
                    {
                        continue;
                    }
                    try
                    {
                        switch (block.Name)
                        {
                            case "PowerEvents": power.Add(RecordParser.PowerEventParser(cid, uid, node.OuterXml)); break;
                            case "APPLogs": apps.Add(RecordParser.APPLogParser(cid, uid, node.OuterXml)); break;
                            case "usbinfo": devices.Add(RecordParser.SystemDeviceParser(cid, uid, node.OuterXml)); break;
                            case "LeakRecords": leaks.Add(RecordParser.LeakRecordParser(cid, uid, node.OuterXml)); break;
                            case "IVEvents": ivs.Add(RecordParser.IdentityVerifyParser(cid, uid, node.OuterXml)); break;
                            case "AssetsChanged": assets.Add(RecordParser.AssetsChangedParser(cid, uid, node.OuterXml)); break;
                            case "CaptureRecords": captures.Add(RecordParser.CaptureRecordParser(cid, uid, node.OuterXml)); break;
                            case "IMRecords": ims.Add(RecordParser.IMRecordParser(cid, uid, node.OuterXml)); break;
                        }
                    }
                    catch
                    {
                        // A record that does not parse is skipped.
                    }
                }
            }
            if (power.Count > 0)
            {
                OSDao.SavePowerEvents(power);
            }
            if (apps.Count > 0)
            {
                OSDao.SaveAPPLogs(apps);
            }
            if (devices.Count > 0)
            {
                OSDao.SaveDeviceEvents(devices);
            }
            if (leaks.Count > 0 && TCPServer.RequestHandler.DLP.PO.LeaktrackDao.SaveLeakTrack(leaks))
            {
                AlertHandler.LeakRecordsExtraHandler(leaks);
            }
            EventDao.SaveIVEvents(ivs);
            EventDao.SaveAssetsChangedEvents(assets);
            DLPDao.SaveCaptureRecords(captures);
            if (ims.Count > 0)
            {
                ReportformModels.IMCountStat(ims);
            }
            System.IO.File.Delete(file);
        }
    }

    /// <summary>
    /// Started with the server; scans no IM content here (record files' IM records are only counted).
    /// </summary>
    public class IMScanner
    {
        private static IMScanner instance;
        private static readonly object locker = new object();

        public static IMScanner GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new IMScanner();
                }
            }
            return instance;
        }
    }
}
