using Common;
using NSEC.Util;
using System;
using System.IO;

namespace HyperWebServer.Util
{
    class Helper
    {
        /// <summary>Reads the stream to its end.</summary>
        public static byte[] StreamToBytes(Stream stream)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Writes the stream to dir\name, creating the folder; an existing file is replaced.
        /// </summary>
        public static bool SaveFileData(string dir, string name, Stream data)
        {
            try
            {
                Directory.CreateDirectory(dir);
                using (FileStream fs = new FileStream(Path.Combine(dir, name), FileMode.Create, FileAccess.Write))
                {
                    data.CopyTo(fs);
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "Helper!SaveFileData");
                return false;
            }
        }

        /// <summary>
        /// Deletes a stored file. A url under \static\ is relative to TSData, as the backup urls are.
        /// </summary>
        public static void DeleteFile(string url)
        {
            try
            {
                if (url.StartsWith("\\static\\"))
                {
                    url = ServerProfile.TSData + url;
                }
                if (File.Exists(url))
                {
                    File.Delete(url);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "Helper!DeleteFile");
            }
        }
    }
}
