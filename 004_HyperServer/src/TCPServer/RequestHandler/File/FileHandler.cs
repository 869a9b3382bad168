using System;
using System.IO;
using NSEC.Util;
using ServerCore;
using ServerCore.PO;

namespace HyperServer.TCPServer.RequestHandler.File
{
    /// <summary>
    /// File transfer under TSData (cmd 10 download, cmd 11 upload): req.uri names the file,
    /// backslashes as the clients send them. After a transfer FileDeepHandler acts on what the file
    /// is. (An encoded download, cmd 10 with encode, is served by XServer from UpdatePatch's cached
    /// encoded copy.) A path outside TSData is refused; an upload is refused when the server's disk
    /// has less than MIN_FREE_GB left.
    /// </summary>
    public static class FileHandler
    {
        public const int MIN_FREE_GB = 1;

        /// <summary>
        /// TSData + uri, or null when uri leads outside TSData.
        /// </summary>
        public static string GetFilePath(string uri)
        {
            string baseDir = Path.GetFullPath((ServerConfig.TSData + "\\").Replace('\\', Path.DirectorySeparatorChar));
            string path = Path.GetFullPath((ServerConfig.TSData + "\\" + uri).Replace('\\', Path.DirectorySeparatorChar));
            return path.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) ? path : null;
        }

        public static ResponseInfo DownloadFileHandle(RequestInfo req)
        {
            ResponseInfo res = new ResponseInfo();
            string path = GetFilePath(req.uri);
            if (path == null)
            {
                res.error = TSError.TS_ERROR_ACCESSDENIED;
            }
            else if (!System.IO.File.Exists(path))
            {
                res.error = TSError.TS_ERROR_FILENOTFOUND;
            }
            else
            {
                res.stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                res.error = TSError.TS_ERROR_SUCCESS;
                FileDeepHandler.DownloadFileDeepHandle(req.uid, ServerConfig.TSData + req.uri);
            }
            return res;
        }

        public static ResponseInfo UploadFileHandle(RequestInfo req)
        {
            ResponseInfo res = new ResponseInfo();
            string path = GetFilePath(req.uri);
            if (path == null)
            {
                res.error = TSError.TS_ERROR_ACCESSDENIED;
                return res;
            }
            if (ServerPerfMonitor.GetInstance().GetDiskFreeSpace() < MIN_FREE_GB)
            {
                res.error = TSError.TS_ERROR_NOTENOUGHDISKSPACE;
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
                res.error = TSError.TS_ERROR_SUCCESS;
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "FileHandler!UploadFileHandle " + req.uri);
                res.error = TSError.TS_ERROR_EXCEPTION;
                return res;
            }
            // The dispatch matches on the path as the client wrote it (\data\record\, ...).
            FileDeepHandler.UploadFileDeepHandle(req.uid, ServerConfig.TSData + req.uri, req);
            return res;
        }
    }
}
