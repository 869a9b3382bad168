// Stand-in for WiX DTF's Microsoft.Deployment.Compression.Cab (CabInfo, CabFileInfo), which calls
// the Windows cabinet.dll: here Debian's cabextract does the work (package cabextract).
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Microsoft.Deployment.Compression.Cab
{
    public class CabFileInfo
    {
        public CabFileInfo(string fullName)
        {
            FullName = fullName;
        }

        /// <summary>Where the file lies once the cab is unpacked (the cab's folder until then).</summary>
        public string FullName { get; private set; }
    }

    public class CabInfo
    {
        private readonly string path;
        private string unpackDir;

        public CabInfo(string path)
        {
            this.path = path;
        }

        public void Unpack(string destDirectory)
        {
            Run("-q -d \"" + destDirectory + "\" \"" + path + "\"");
            unpackDir = destDirectory;
        }

        public IList<CabFileInfo> GetFiles()
        {
            List<CabFileInfo> files = new List<CabFileInfo>();
            string dir = unpackDir ?? Path.GetDirectoryName(Path.GetFullPath(path));
            foreach (string line in Run("-l -q \"" + path + "\"").Split('\n'))
            {
                // cabextract -l lists "size | date time | name" after two header lines.
                string[] cols = line.Split('|');
                if (cols.Length == 3 && !cols[0].Trim().StartsWith("File size"))
                {
                    files.Add(new CabFileInfo(Path.Combine(dir, cols[2].Trim().Replace('\\', Path.DirectorySeparatorChar))));
                }
            }
            return files;
        }

        private static string Run(string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("cabextract", args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                {
                    throw new IOException("cabextract " + args + " failed: " + p.ExitCode);
                }
                return output;
            }
        }
    }
}
