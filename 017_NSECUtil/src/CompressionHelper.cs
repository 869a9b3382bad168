namespace NSEC.Util
{
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using ICSharpCode.SharpZipLib.BZip2;
    using ICSharpCode.SharpZipLib.Zip;

    /// <summary>
    /// Compresses NSTP bodies (GZip, BZip2, or one entry in a Zip archive) and unpacks zip files.
    /// </summary>
    public static class CompressionHelper
    {
        public static byte[] Compress(CompressionType type, byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            switch (type)
            {
                case CompressionType.TS_COMPRESSION_GZIP:
                    using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress, true))
                    {
                        gz.Write(data, 0, data.Length);
                    }
                    break;
                case CompressionType.TS_COMPRESSION_BZIP2:
                    using (BZip2OutputStream bz = new BZip2OutputStream(ms) { IsStreamOwner = false })
                    {
                        bz.Write(data, 0, data.Length);
                    }
                    break;
                case CompressionType.TS_COMPRESSION_ZIP:
                    using (ZipOutputStream zip = new ZipOutputStream(ms) { IsStreamOwner = false })
                    {
                        zip.PutNextEntry(new ZipEntry("data"));
                        zip.Write(data, 0, data.Length);
                    }
                    break;
                default:
                    return data;
            }
            return ms.ToArray();
        }

        public static byte[] DeCompress(CompressionType type, byte[] data)
        {
            Stream input;
            MemoryStream src = new MemoryStream(data);
            switch (type)
            {
                case CompressionType.TS_COMPRESSION_GZIP:
                    input = new GZipStream(src, CompressionMode.Decompress);
                    break;
                case CompressionType.TS_COMPRESSION_BZIP2:
                    input = new BZip2InputStream(src);
                    break;
                case CompressionType.TS_COMPRESSION_ZIP:
                    ZipInputStream zip = new ZipInputStream(src);
                    zip.GetNextEntry();
                    input = zip;
                    break;
                default:
                    return data;
            }
            using (input)
            {
                MemoryStream ms = new MemoryStream();
                input.CopyTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Unpacks zipFile into its own folder and adds the full name of each entry to lstFiles.
        /// </summary>
        public static bool UnZipFile(string zipFile, ref List<string> lstFiles)
        {
            if (!File.Exists(zipFile))
            {
                return false;
            }
            try
            {
                string curDir = Path.GetDirectoryName(zipFile);
                string fullBase = Path.GetFullPath(curDir + Path.DirectorySeparatorChar);
                using (ZipInputStream zip = new ZipInputStream(File.OpenRead(zipFile)))
                {
                    ZipEntry entry;
                    while ((entry = zip.GetNextEntry()) != null)
                    {
                        string fileName = Path.Combine(curDir, entry.Name);
                        if (!Path.GetFullPath(fileName).StartsWith(fullBase))
                        {
                            continue;
                        }
                        lstFiles.Add(fileName);
                        Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                        if (entry.IsFile)
                        {
                            using (FileStream fs = File.Create(fileName))
                            {
                                zip.CopyTo(fs);
                            }
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
