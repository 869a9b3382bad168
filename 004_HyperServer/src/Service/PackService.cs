using NSEC.Util;
using System;
using System.Xml;
using System.Diagnostics;
using Microsoft.Deployment.Compression.Cab;

namespace HyperServer.Service
{
    class PackService
    {
        public static void Pack(string uid, string file)
        {
            #region 复制文件到app目录下
            // Copies the upload to a fixed name, overwriting any previous copy. A copy failure is
            // logged and ends the call, so no stale copy is extracted.
            string packfile = Common.ServerProfile.TSData + "\\app\\app_copy.7z";
            try
            {
                System.IO.File.Copy(file, packfile, true);
            }catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "PackService.Pack");
                return;
            }
            #endregion
            #region 解压文件 console.7z
            // 7zr.exe is expected next to the running assembly, not on the PATH.
            string p7z = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\7zr.exe";
            // The 7-Zip switches are: x extracts with full paths, -y answers yes to every prompt,
            // and -aoa overwrites existing files without asking. This lets repeated uploads
            // replace the app folder contents.
            string sevenzparm = string.Format("x -y -aoa -o\"{0}\" \"{1}\"", Common.ServerProfile.TSData+ "\\app", packfile);
            Process p = new Process();
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.FileName = p7z;
            p.StartInfo.Arguments = sevenzparm;
            // Start throws if 7zr.exe is missing. That exception is not caught here, unlike the
            // copy failure above.
            p.Start();
            // A timeout of -1 waits with no limit. The extractor's exit code is never read, so the
            // steps below run whether or not extraction succeeded.
            p.WaitForExit(-1);
            //生成根据console.7z生成一个xml文件
            string sevenzfile = Common.ServerProfile.TSData + "\\app\\console.7z";
            // The check only asks whether console.7z exists in the app folder, so a copy left
            // there earlier also produces the XML.
            if (System.IO.File.Exists(sevenzfile))
            {
                System.IO.FileInfo sevenzfileInfo = new System.IO.FileInfo(sevenzfile);
                XmlDocument doc = new XmlDocument();
                XmlElement xmlRoot = doc.CreateElement("info");
                doc.AppendChild(xmlRoot);

                // The output is a single element such as <info size="1048576"/>, where size is the
                // file length in bytes.
                xmlRoot.SetAttribute("size", sevenzfileInfo.Length.ToString());

                string sevenzxmlfile = Common.ServerProfile.TSData + "\\app\\console.xml";
                doc.Save(sevenzxmlfile);
            }
            #endregion
        }

        /// <summary>
        /// A failed unzip still goes on to MakeClientPack. Any exception, including one from the
        /// copy or version read, ends the call silently.
        /// </summary>
        public static void UnzipUpdatePack(string file)
        {
            try
            {
                System.Collections.Generic.List<string> fileList = new System.Collections.Generic.List<string>();
                if (global::HyperServer.Util.ZipHelper.UnZipFile(file, ref fileList))
                {
                    foreach (string tmpfile in fileList)
                    {
                        // The match is on file name only and ignores case, so a fixit.exe in any
                        // subfolder of the archive counts. The loop stops at the first match.
                        if (string.Compare(System.IO.Path.GetFileName(tmpfile), "fixit.exe", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            string destFile = Common.ServerProfile.TSData + "\\app\\update\\fixit.exe";
                            System.IO.File.Copy(tmpfile, destFile, true);
                            // FileVersion comes from the copied file's version resource. It can be
                            // null when the executable carries no version.
                            Common.ServerProfile.FixitVersion = FileVersionInfo.GetVersionInfo(destFile).FileVersion;
                            break;
                        }
                    }
                }
                // The client pack is rebuilt on every non-throwing path, even when no fixit.exe
                // was found.
                global::HyperServer.Service.Others.ClientPack.MakeClientPack(true);
            }
            catch
            {
            }
        }
        /// <summary>
        /// The CAB is unpacked next to the input file. The first .7z inside it is then unzipped,
        /// and fixit.exe is handled as in UnzipUpdatePack.
        /// </summary>
        public static void UncabUpdatePack(string file)
        {
            try
            {
                string destDir = System.IO.Path.GetDirectoryName(file);
                string zip = System.IO.Path.Combine(destDir, "update2.cab");
                // The input is copied to a fixed name, update2.cab, in the same folder,
                // overwriting any earlier copy, and that copy is what gets opened.
                System.IO.File.Copy(file, zip, true);

                CabInfo cabFile = new CabInfo(zip);
                // Every entry is extracted into destDir, the directory of the input file.
                cabFile.Unpack(destDir);

                System.Collections.Generic.List<string> fileList = new System.Collections.Generic.List<string>();

                foreach (CabFileInfo tmpCabfile in cabFile.GetFiles())
                {
                    if (!string.IsNullOrEmpty(tmpCabfile.FullName))
                    {
                        // Only the first entry whose extension is .7z, ignoring case, is passed to
                        // ZipHelper. Its return value is not checked, so fileList may stay empty.
                        if (string.Compare(System.IO.Path.GetExtension(tmpCabfile.FullName), ".7z", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            global::HyperServer.Util.ZipHelper.UnZipFile(tmpCabfile.FullName, ref fileList);
                            break;
                        }
                    }
                }
                // If no .7z entry was found, fileList is empty and this loop does nothing.
                foreach (string tmpfile in fileList)
                {
                    if (string.Compare(System.IO.Path.GetFileName(tmpfile), "fixit.exe", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        string destFile = Common.ServerProfile.TSData + "\\app\\update\\fixit.exe";
                        System.IO.File.Copy(tmpfile, destFile, true);
                        Common.ServerProfile.FixitVersion = FileVersionInfo.GetVersionInfo(destFile).FileVersion;
                        break;
                    }
                }
                global::HyperServer.Service.Others.ClientPack.MakeClientPack(true);
                // Both deletes run only when everything above succeeded. After an exception, the
                // cab copy and the input file stay on disk.
                System.IO.File.Delete(zip);
                System.IO.File.Delete(file);
            }
            catch (System.Exception)
            {
            }
        }
    }
}
