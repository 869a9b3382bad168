using System;
using System.IO;
using NSEC.Util;
using ServerCore;
using ServerCore.PO;

namespace FileBackupServer.RequestHandler
{
    /// <summary>
    /// File transfer of the backup server: a client downloads or uploads one backed-up file, named by
    /// req.uri under TSData's \backup\file\ folder. An upload is then booked by
    /// FileBackupDeepHandler.UploadFileDeepHandle (req.additional carries the file's &lt;uploadfile/&gt; description).
    /// </summary>
    internal static class FileBackupHandler
    {
        private const string BACKUP_DIR = "\\backup\\file\\";

        /// <summary>
        /// Full path of req.uri inside TSData's backup folder, or null when it points elsewhere.
        /// </summary>
        private static string GetPath(string uri)
        {
            string baseDir = Path.GetFullPath((ServerConfig.TSData + BACKUP_DIR).Replace('\\', Path.DirectorySeparatorChar));
            string path = Path.GetFullPath((ServerConfig.TSData + "\\" + uri).Replace('\\', Path.DirectorySeparatorChar));
            return path.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) ? path : null;
        }

        public static ResponseInfo FileDownloadHandler(RequestInfo req)
        {
            ResponseInfo res = new ResponseInfo();
            string path = GetPath(req.uri);
            if (path == null)
            {
                res.error = TSError.TS_ERROR_ACCESSDENIED;
            }
            else if (!File.Exists(path))
            {
                res.error = TSError.TS_ERROR_FILENOTFOUND;
            }
            else
            {
                res.stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                res.error = TSError.TS_ERROR_SUCCESS;
            }
            return res;
        }

        public static ResponseInfo FileUploadHandler(RequestInfo req)
        {
            ResponseInfo res = new ResponseInfo();
            string path = GetPath(req.uri);
            if (path == null)
            {
                res.error = TSError.TS_ERROR_ACCESSDENIED;
                return res;
            }
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                {
                    if (req.body != null)
                    {
                        req.body.CopyTo(fs);
                    }
                }
                FileBackupDeepHandler.UploadFileDeepHandle(req.uid, path, req);
                res.error = TSError.TS_ERROR_SUCCESS;
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "FileBackupHandler!FileUploadHandler");
                res.error = TSError.TS_ERROR_EXCEPTION;
            }
            return res;
        }
    }
}
