using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Common;
using Common.Service;
using HyperServer.TCPServer.RequestHandler.Operations;
using HyperServer.TCPServer.RequestHandler.Operations.PO;
using NSEC.Util;

namespace HyperServer.Service.WindowsUpdate
{
    public class WindowsUpdate
    {
        private static WindowsUpdate instance = null;
        private static readonly object locker = new object();

        public static WindowsUpdate GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new WindowsUpdate();
                }
            }
            return instance;
        }

        private WindowsUpdate()
        {
            Thread thrd = new Thread(UpdateThread)
            {
                IsBackground = true,
            };
            thrd.Start();
        }

        private void UpdateThread()
        {
            while (true)
            {
                Thread.Sleep(10 * 1000);
                try
                {
                    // Is have file update policy
                    if (PolicyPool.GetInstance().GetPolicyInfos(33).Count(s => s.state == 1) > 0)
                    {
                        Hashtable local = this.GetDownloadedPatches();
                        // The keys of this table must use the same "folder-filename" form that
                        // GetDownloadedPatches builds, or no row ever matches a local file.
                        Hashtable urls = WindowsUpdateDao.GetPatchUrlData();
                        List<WindowsPatchUrl_Data> data = new List<WindowsPatchUrl_Data>();
                        foreach (DictionaryEntry item in urls)
                        {
                            WindowsPatchUrl_Data row = item.Value as WindowsPatchUrl_Data;
                            if (row != null)
                            {
                                if (!IsDownloaded(local, item.Key, row))
                                {
                                    data.Add(row);
                                }
                            }
                        }

                        this.UpdateWUA(data);
                        local = this.GetDownloadedPatches();
                        Hashtable done = new Hashtable();
                        foreach (DictionaryEntry item in urls)
                        {
                            WindowsPatchUrl_Data row = item.Value as WindowsPatchUrl_Data;
                            // Rows whose value is not a WindowsPatchUrl_Data are also treated as
                            // done, so they are deleted along with the downloaded ones.
                            if (row == null || IsDownloaded(local, item.Key, row))
                            {
                                done[item.Key] = item.Value;
                            }
                        }
                        WindowsUpdateDao.DelPatchUrlData(done);
                    }
                }
                catch
                {
                }

                Thread.Sleep(60 * 60 * 1000);
            }
        }

        /// <summary>
        /// True when the patch lies in the download folder with the size its record names.
        /// </summary>
        private static bool IsDownloaded(Hashtable local, object key, WindowsPatchUrl_Data row)
        {
            // A key that is present but has a different length counts as not downloaded, so a
            // partial file is fetched again.
            return local.ContainsKey(key) && row.size == Convert.ToInt64(local[key]);
        }

        /// <summary>
        /// Maps "subfolder-filename" to byte length for files one level below the updates folder:
        /// win10\a.msu of 500 bytes gives key "win10-a.msu" with value 500. Files directly in the
        /// root are not scanned, and a missing root yields an empty table.
        /// </summary>
        private Hashtable GetDownloadedPatches()
        {
            Hashtable htPathDown = new Hashtable();
            try
            {
                DirectoryInfo dicInfoDown = new DirectoryInfo(string.Format("{0}\\static\\updates_files", ServerProfile.TSData));
                foreach (DirectoryInfo directoryInfo in dicInfoDown.GetDirectories())
                {
                    foreach (FileInfo fileInfo in directoryInfo.GetFiles())
                    {
                        string key = directoryInfo.Name + "-" + fileInfo.Name;
                        htPathDown[key] = fileInfo.Length;
                    }
                }
            }
            catch
            {
            }
            return htPathDown;
        }

        /// <summary>
        /// Creates the root and each per-OS folder as needed, then downloads each patch;
        /// CreateDirectory leaves an existing folder alone.
        /// </summary>
        private void UpdateWUA(List<WindowsPatchUrl_Data> urls)
        {
            string path = ServerProfile.TSData + @"\static\updates_files";
            if (!File.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            foreach (WindowsPatchUrl_Data row in urls)
            {
                string os = path + @"\" + row.os;
                if (!File.Exists(os))
                {
                    Directory.CreateDirectory(os);
                }
                string filePath = os + @"\" + row.filename;

                // A failed download or a size mismatch triggers one retry with the same path on a
                // fixed mirror host. The retry's result is not checked here; the rescan in
                // UpdateThread decides whether the patch is done.
                if (!HttpHelper.DownloadFile(row.url, filePath) || this.GetLocalFileInfo(filePath) != row.size)
                {
                    HttpHelper.DownloadFile(this.ReplaceUrlHostName(row.url), filePath);
                }
            }
        }

        private string ReplaceUrlHostName(string url)
        {
            int pos = url.IndexOf("//", StringComparison.Ordinal);
            int end = url.IndexOf("/", pos + 2, StringComparison.Ordinal);
            return string.Format("http://buding.ijinshan.com{0}", url.Substring(end));
        }

        /// <summary>
        /// Returns 0 for a missing file or any error, so a failed download reads as size 0.
        /// </summary>
        private long GetLocalFileInfo(string filename)
        {
            long size = 0;
            try
            {
                FileInfo file = new FileInfo(filename);
                if (file.Exists)
                {
                    size = file.Length;
                }
            }
            catch
            {
                size = 0;
            }
            return size;
        }
    }
}
