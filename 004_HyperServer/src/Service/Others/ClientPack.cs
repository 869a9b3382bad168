/*
 * Builds a 7z archive of the newest client files under the TSData update folder. MakeClientPack
 * reads the version attribute of the UpdateInfo root in updateinfo.xml and copies that version's
 * folder into a fresh NSEC staging folder through the recursive CopyDirectory. It then runs
 * 7zr.exe from the executable's own folder to pack the staging folder into NSEC.7z. Both methods
 * return false on exceptions rather than throwing.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Xml;
using Common;

namespace HyperServer.Service.Others
{
    class ClientPack
    {

        /// <summary>
        /// Returns true even when the source folder does not exist, copying nothing. A failing
        /// subfolder stops the walk with false and leaves already-copied files in place.
        /// </summary>
        private static bool CopyDirectory(string SourcePath, string DestinationPath, bool overwriteexisting)
        {
            bool ret = false;
            try
            {
                // The trailing backslash lets names be joined by plain concatenation, e.g. C:\a
                // plus b.txt gives C:\a\b.txt.
                SourcePath = SourcePath.EndsWith(@"\") ? SourcePath : SourcePath + @"\";
                DestinationPath = DestinationPath.EndsWith(@"\") ? DestinationPath : DestinationPath + @"\";

                if (Directory.Exists(SourcePath))
                {
                    if (!Directory.Exists(DestinationPath))
                    {
                        Directory.CreateDirectory(DestinationPath);
                    }

                    foreach (string fls in Directory.GetFiles(SourcePath))
                    {
                        FileInfo flinfo = new FileInfo(fls);
                        flinfo.CopyTo(DestinationPath + flinfo.Name, overwriteexisting);
                    }
                    foreach (string drs in Directory.GetDirectories(SourcePath))
                    {
                        DirectoryInfo drinfo = new DirectoryInfo(drs);
                        if (CopyDirectory(drs, DestinationPath + drinfo.Name, overwriteexisting) == false)
                            return false;
                    }

                }
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        public static bool MakeClientPack(bool force)
        {
            bool result = false;
            string NSECPack_path = Common.ServerProfile.TSData + "\\app\\update\\NSEC.7z";
            // With force false, an existing archive is kept and false is returned without
            // rebuilding.
            if (force || !File.Exists(NSECPack_path))
            {
                try
                {
                    string path_NSEC = Common.ServerProfile.TSData + "\\app\\update\\NSEC";
                    // Clears earlier contents so stale files stay out of the archive, and so that
                    // CopyDirectory, called with overwrite off, does not fail on existing files.
                    if (Directory.Exists(path_NSEC))
                        Directory.Delete(path_NSEC, true);
                    string clientnewest_path = Common.ServerProfile.TSData + "\\app\\update\\updateinfo.xml";
                    XmlDocument doc_version = new XmlDocument();
                    doc_version.Load(clientnewest_path);
                    XmlElement ver_elem = (XmlElement)doc_version.SelectSingleNode("UpdateInfo");
                    string ClientNewestPath = Common.ServerProfile.TSData + "\\app\\update\\" + ver_elem.GetAttribute("version");
                    if (CopyDirectory(ClientNewestPath, path_NSEC, false))
                    {
                        string _7z_path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\7zr.exe";
                        // Deleted first because 7z's a command adds to an existing archive instead
                        // of replacing it.
                        if (File.Exists(NSECPack_path))
                            File.Delete(NSECPack_path);
                        // -mx=1 selects the fastest, lowest compression level.
                        string arguments = string.Format(@"a -t7z ""{0}"" ""{1}"" -mx=1", NSECPack_path, path_NSEC);
                        Process p = new Process()
                        {
                            StartInfo =
                            {
                                WindowStyle = ProcessWindowStyle.Hidden,
                                CreateNoWindow = true,
                                FileName = _7z_path,
                                Arguments = arguments,
                            }
                        };
                        p.Start();
                        // Waits without a timeout; true is returned whatever exit code 7zr
                        // reports.
                        p.WaitForExit(-1);
                        result = true;
                    }
                }
                catch
                {

                }
            }
            return result;
        }
        
    }
}
