/*
 * Serves an XOR-encoded copy of a file under the TSData folder. The request URI is resolved to a
 * full path and rejected with access denied if it falls outside that folder. Otherwise a cached
 * ".encode" file is built once, by XOR-ing each byte with one key, and then opened as the response
 * stream. A static lock serializes all calls, so two requests never build the same cache file at
 * once. Any exception is logged and leaves res.error as it was, normally unhandled.
 */
using System;
using System.Net.Sockets;
using ServerCore;
using System.IO;
using ServerCore.Util;
using ServerCore.PO;
using NSEC.Util;

namespace ServerCore.Patch
{
    class UpdatePatch
    {
        private static readonly Object locker = new Object();

        public static void UpdatePackRequestPatch(ref RequestInfo req, ref ResponseInfo res)
        {
            try
            {
                lock (UpdatePatch.locker)
                {
                    // The trailing separator on basePath stops a sibling folder that shares the
                    // prefix from passing the check. An example is a folder named TSData2.
                    // Backslashes become the platform separator, so that GetFullPath resolves ".." on Mono too.
                    string basePath = Path.GetFullPath(String.Format("{0}\\", ServerConfig.TSData).Replace('\\', Path.DirectorySeparatorChar));
                    string srcPath = Path.GetFullPath(String.Format("{0}\\{1}", ServerConfig.TSData, req.uri).Replace('\\', Path.DirectorySeparatorChar));
                    if (!srcPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                    {
                        res.error = TSError.TS_ERROR_ACCESSDENIED;
                        return;
                    }
                    string encodePath = srcPath + ".encode";

                    // The cache is built only when missing, so later requests reuse it even if the
                    // source file has since changed.
                    if (!File.Exists(encodePath))
                    {
                        FileStream srcStream = new FileStream(srcPath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);

                        byte[] srcData = new byte[srcStream.Length];
                        srcStream.Read(srcData, 0, srcData.Length);

                        for (int i = 0; i < srcStream.Length; i++)
                            srcData[i] = (byte)(srcData[i] ^ ServerConfig.CRYPT_KEY);

                        srcStream.Close();

                        // CreateNew fails rather than overwrite an existing file.
                        FileStream encodeStream = new FileStream(encodePath, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.ReadWrite);
                        try
                        {
                            encodeStream.Write(srcData, 0, srcData.Length);
                            encodeStream.Close();
                        }
                        catch
                        {
                            encodeStream.Close();
                            File.Delete(encodePath);
                            throw;
                        }
                    }
                    // The stream is left open for the response and this method never closes it.
                    res.stream = new FileStream(encodePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                    res.error = TSError.TS_ERROR_SUCCESS;

                }
            }

            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "-----------------------------");
            }
        }

    }



}
