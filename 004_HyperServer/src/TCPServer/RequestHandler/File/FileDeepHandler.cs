/*
 * Routes uploaded and downloaded client files to follow-up processing, chosen by file name or by a
 * path fragment. UploadFileDeepHandle checks the bare file name first (key file, update packages),
 * then path fragments in a fixed order, and hands the first match to one service. Because the
 * first match wins, the order of the checks matters when a path holds more than one fragment.
 * LeaktrackHandler reads one leak record from the request's additional stream, not from the file,
 * then saves it and passes it to alert handling only after the save succeeds.
 * DownloadFileDeepHandle acts only when the client config file is fetched.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using NSEC.Util;
using HyperServer.Service;
using HyperServer.Service.Monitor32;
using HyperServer.Service.Record;
using HyperServer.Dao;
using ServerCore.PO;
using Common.Service;
using HyperServer.TCPServer.RequestHandler.DLP.PO;
using HyperServer.TCPServer.RequestHandler.Alert;

namespace HyperServer.TCPServer.RequestHandler.File
{
    public static class LeaktrackHandler
    {
        /// <summary>
        /// Returns true only when a record was read, parsed and saved. It returns false when there
        /// is no additional data, when the read fails, when the text is empty, or when the save
        /// fails.
        /// </summary>
        public static bool SaveLeaktrack(string uid, string file, RequestInfo req)
        {
            bool ret = false;

            // Both the declared length and the stream must be present; otherwise nothing is read
            // and false is returned.
            if (req.additionalLen > 0 && req.additional != null)  //有数据则插入leaktrack表
            {
                #region read
                StreamReader reader = null;
                string recordStr = "";

                // Read errors are swallowed and leave recordStr empty, which the emptiness check
                // below turns into a false result.
                try
                {
                    reader = new StreamReader(req.additional);
                    recordStr = reader.ReadToEnd();
                }
                catch { }
                finally
                {
                    // Closing the StreamReader in finally also closes the underlying
                    // req.additional stream, on success and on failure alike.
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
                #endregion

                if (!string.IsNullOrEmpty(recordStr))
                {
                    var leak = Service.Record.RecordParser.LeakRecordParser("", uid, recordStr);//没有uuid
                   
                    var Leaks = new List<LeakRecord>() { leak };
                    
                    ret = LeaktrackDao.SaveLeakTrack(new List<LeakRecord>() { leak });

                    // Alerts are raised only for records the database save accepted.
                    if (ret)
                    {
                        AlertHandler.LeakRecordsExtraHandler(Leaks);
                    }
                }

            }

            return ret;
        }
    }

    static class FileDeepHandler
    {
        /// <summary>
        /// 下载配置文件
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="file"></param>
        public static void DownloadFileDeepHandle(string uid, string file)
        {
            // The match is case-insensitive, and IndexOf > 0 needs at least one character before
            // the fragment, so a path that starts with it does not match.
            if (file.IndexOf(@"\config\cfg.xml", StringComparison.OrdinalIgnoreCase) > 0)
            {
                Service.Others.ClientSessionPool.GetInstance().ACKNotifyMask(uid, 9);
            }
        }

        /// <summary>
        /// 上传文件时回调
        /// 包含文件形式的客户端资料和日志信息
        /// 在此对特殊文件进行特殊处理
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        public static bool UploadFileDeepHandle(string uid, string file, RequestInfo req)
        {
            // Path.GetFileName returns null only for a null path.
            var fileName = Path.GetFileName(file);

            
            // A null path is the only false result; every other path returns true, whether or not
            // a branch matched or its work succeeded.
            if (fileName == null) return false;

            if (fileName.Equals("NSec.nKey", StringComparison.OrdinalIgnoreCase))
            {
                AuthService.GetInstance().AuthCheckNow();
            }
            else if (fileName.Equals("update.zip", StringComparison.OrdinalIgnoreCase)
                || fileName.Equals("update.nsp", StringComparison.OrdinalIgnoreCase))
            {
                //升级包 
                PackService.UnzipUpdatePack(file);
            }
            else if (fileName.Equals("update.cab"))
            {
                //升级包 
                PackService.UncabUpdatePack(file);
            }
            //[检测体探针 -> 详细硬件信息] 散文件形式
            else if (file.IndexOf(@"\detailinfo\", StringComparison.OrdinalIgnoreCase) > 0)
            {
                FileStream fs = null;
                try
                {
                    // Opening with FileShare.ReadWrite lets the XML be read while another handle
                    // still has the file open. Load and database errors are ignored.
                    fs = new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                    XmlDocument xmlTxts = new XmlDocument();
                    xmlTxts.Load(fs);
                    TerminalDao.UpdateTerminalDetailInfo(uid, xmlTxts.InnerXml);
                }
                catch { }
                // The close sits after the catch-all, so it runs whether loading succeeded or
                // failed.
                if (fs != null)
                {
                    fs.Close();
                }
            }
            //客户端 ->  app
            else if (file.IndexOf(@"\app\app.7z", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                // This check uses >= 0, so unlike the other fragments it also matches at the very
                // start of the path.
                PackService.Pack(uid, file);
            }
            //客户端 -> 记录文件
            else if (file.IndexOf(@"\data\record\", StringComparison.OrdinalIgnoreCase) > 0)
            {
                try
                {
                    FileInfo RecordFileInfo = new FileInfo(file);
                    // The limit is 100 * 1024 * 1024 = 104,857,600 bytes. A file of that size or
                    // larger is only logged and stays unqueued, and a missing file throws from
                    // Length into the empty catch.
                    if (RecordFileInfo.Length < 100 * 1024 * 1024 /*100MB*/)
                    {
                        RecordsHandlerService.GetInstance().Push(file);
                    }
                    else
                    {
                        Logger.Log(LOG_LEVEL.DEBUG, string.Format("{0} size > 100MB, will not handle this time.", file));
                    }
                }
                catch { }
            }
            //[客户端 -> 备份文件] 云备份服务
            else if (file.IndexOf(@"\backup\file\", StringComparison.OrdinalIgnoreCase) > 0)
            {
                FileBackupServer.RequestHandler.FileBackupDeepHandler.UploadFileDeepHandle(uid, file, req);
            }
            //[客户端 -> 客户端硬件配置信息]
            else if (file.IndexOf(@"\data\hwinfo\", StringComparison.OrdinalIgnoreCase) > 0)
            {
                RequestHandler1.RequestHandler.Operations.AssetsStat.ParseStatFile(uid, file);
            }
            //[客户端 -> leaktrack]
            else if (file.IndexOf(@"\data\leakbackup\", StringComparison.OrdinalIgnoreCase) > 0)
            {
                LeaktrackHandler.SaveLeaktrack(uid, file, req);
            }
            //[客户端 -> 软件安装检测 ]
            else if (file.IndexOf(@"\data\softinfo\", StringComparison.OrdinalIgnoreCase) > 0)
            {
                Operations.OperationsHandler.UpdateInstalledSoftware(uid, file);
            }
            // True here means only that the path was non-null, not that any handler ran or
            // succeeded.
            return true;
        }
    }
}
