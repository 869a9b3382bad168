/*
 * Packs the files of one folder into a zip archive and unpacks an archive into the folder that
 * holds it, using SharpZipLib streams. Both methods report the outcome as a bool and swallow
 * exceptions. UnZipFile calls IsInsideDirectory to skip entries that resolve outside that folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace HyperServer.Util
{
    internal static class ZipHelper
    {
        /// <summary>
        /// 对压缩文件夹filesDir进行压缩，压缩文件为zipFile
        /// </summary>
        /// <param name="filesDir">压缩的文件目录</param>
        /// <param name="zipFile">压缩文件</param>
        public static bool ZipFile(string filesDir, string zipFile)
        {
            var bRet = false;
            if (!Directory.Exists(filesDir))
            {
                return false;
            }
            try
            {
                // GetFiles lists only top-level files, so subfolders are not packed; each entry is
                // named by file name alone and stamped with the current time.
                var fileNames = Directory.GetFiles(filesDir);
                using (var s = new ZipOutputStream(File.Create(zipFile)))
                {
                    // 9 is the highest compression level SharpZipLib accepts.
                    s.SetLevel(9);
                    var buffer = new byte[4096];
                    foreach (var file in fileNames)
                    {
                        var entry = new ZipEntry(Path.GetFileName(file))
                        {
                            DateTime = DateTime.Now
                        };
                        //设置Zip条目
                        s.PutNextEntry(entry);

                        using (FileStream fs = File.OpenRead(file))
                        {
                            //把文件中的数据写入到Zip条目中
                            var sourceBytes = 0;
                            // The last Read returns 0, so the loop ends after one zero-length
                            // Write.
                            do
                            {
                                sourceBytes = fs.Read(buffer, 0, buffer.Length);
                                s.Write(buffer, 0, sourceBytes);
                            } while (sourceBytes > 0);
                        }
                    }
                    s.Finish();
                    s.Close();
                }
                // Reached only when every file was written; any exception, such as an unreadable
                // file, makes the method return false instead.
                bRet = true;
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// 对pack.zip文件进行解压
        /// </summary>
        /// <param name="zipFile">压缩文件名</param>
        /// <param name="lstFiles">zipFile解压后的文件的全文件名</param>
        /// <returns>true解压成功，false解压失败</returns>
        public static bool UnZipFile(string zipFile, ref List<string> lstFiles)
        {
            // lstFiles must already exist; extracted paths are appended to it.
            if (!File.Exists(zipFile)) { return false; }
            var bRet = true;
            // Entries are extracted next to the archive; for example, C:\pkg\pack.zip unpacks into
            // C:\pkg.
            var curDir = Path.GetDirectoryName(zipFile);
            FileStream fs = null;
            try
            {
                fs = new FileStream(zipFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                using (var curFile = new ZipInputStream(fs))
                {
                    while (curFile.GetNextEntry() is ZipEntry theEntry)
                    {
                        var curPath = curDir + "\\" + Path.GetDirectoryName(theEntry.Name);
                        var fileName = curDir + "\\" + theEntry.Name;
                        // An entry such as "../x.txt" resolves to C:\x.txt for base C:\pkg, so it
                        // is skipped and not listed.
                        if (!IsInsideDirectory(curDir, fileName))
                        {
                            continue;
                        }
                        // The path is recorded before anything is written, so directory entries
                        // are listed too, and after a failure the list still holds the entries
                        // already added.
                        lstFiles.Add(fileName);
                     
                        if (curPath.Length > 0)
                        {
                            Directory.CreateDirectory(curPath);
                        }

                        // Directory entries, whose names end in a separator, have an empty file
                        // name and only get their folder created.
                        if (Path.GetFileName(theEntry.Name) != "")
                        {
                            using (var targetFile = File.Create(fileName))
                            {
                                var data = new byte[2048];
                                while (true)
                                {
                                    var size = curFile.Read(data, 0, data.Length);
                                    if (size > 0)
                                    {
                                        targetFile.Write(data, 0, size);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                bRet = false;
            }
            fs?.Close();
            return bRet;
        }

        private static bool IsInsideDirectory(string baseDir, string path)
        {
            // Appending the separator before resolving makes C:\pkg2\a fail for base C:\pkg, which
            // a bare prefix test would accept; the comparison ignores case.
            var fullBase = Path.GetFullPath(baseDir + "\\");
            var fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }
    }
}
