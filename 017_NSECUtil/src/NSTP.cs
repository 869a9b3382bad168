/*
 * Runs a simple request and reply exchange over a TCP connection. Each call writes a fixed
 * 512-byte header holding an encoded XML request element, then an optional body, and reads back a
 * 512-byte header and a body of the length that header announces. Public helpers build an
 * NSTPRequest for download or upload, use a given connection or open one to the shared IP and
 * PORT, and hand it to TSSendRequestInternal, which does the wire work. Outgoing bodies are
 * compressed first and then XORed with one key byte when requested, and incoming bodies are undone
 * in reverse order. Replies land in memory or in a ".tmp" cache file that the file-download
 * helpers move onto the destination, and failures come back as false, null or an error code rather
 * than being thrown.
 */
namespace NSEC.Util
{
    using NSEC.Common;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net.Sockets;
    using System.Security.Cryptography;
    using System.Text;
    using System.Xml;

    public static class NSTP
    {
        /// <summary>
        /// Single byte XORed with every body byte in both directions when para.encode is set; XOR
        /// with the same byte twice restores the input, so one key both scrambles requests and
        /// unscrambles replies.
        /// </summary>
        private static byte CRYPT_KEY = 135;
        /// <summary>
        /// Command codes written as the cmd attribute of the request header.
        /// </summary>
        private static int CMD_TS_MC_DOWNLOADFILE = 10;
        private static int CMD_TS_MC_UPLOADFILE = 11;
        /// <summary>
        /// Server address, port and default session shared by every call that opens its own
        /// connection, so they must be set before those calls. SESSION_ID is filled into a request
        /// only on the TSSendRequest path, and only when the request has no session of its own.
        /// </summary>
        public static string IP;
        public static int PORT;
        public static string SESSION_ID;

        /// <summary>
        /// Downloads over an already open connection into dst by way of a dst + ".tmp" cache file;
        /// the connection is left open for the caller to close.
        /// </summary>
        public static bool TSDownloadFileToFile(NSConnection con, string uri, string dst, NSTP_PARA para)
        {
            bool success = false;
            try
            {
                NSTPRequest request = new NSTPRequest();
                request.cmd = CMD_TS_MC_DOWNLOADFILE;
                request.uri = uri;
                if (para != null)
                {
                    request.para = para;
                }
                string cache = dst + ".tmp";
                // Passing the cache path makes the reply body stream into that file instead of
                // into memory.
                InternalResponse response = TSSendRequestInternal(con.GetStream(), request, cache);
                if (response.error == NSTPError.TS_ERROR_SUCCESS)
                {
                    success = true;
                }
                if (response.stream != null)
                {
                    // Closed before the move so the cache file is written out and its handle
                    // released before it is renamed.
                    response.stream.Close();
                }
                if (success)
                {
                    // File.Move does not overwrite, so an existing dst is deleted first; dst is
                    // replaced only after the whole reply has arrived and been decoded with a
                    // success code.
                    if (File.Exists(dst))
                    {
                        File.Delete(dst);
                    }
                    File.Move(cache, dst);
                }
            }
            catch (Exception)
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Opens a fresh connection to IP and PORT for one download and closes it afterwards
        /// whenever it was opened, even if the download throws.
        /// </summary>
        public static bool TSDownloadFileToFile(string uri, string dst, NSTP_PARA para)
        {
            bool success = false;
            NSConnection con = null;
            try
            {
                con = new NSConnection(IP, PORT);
                success = TSDownloadFileToFile(con, uri, dst, para);
            }
            catch (Exception)
            {
                success = false;
            }
            if (con != null)
            {
                con.Close();
            }
            return success;
        }

        /// <summary>
        /// Same cache-and-move download as above, but the caller-built request is sent as is, so
        /// its cmd, uri, para and session all come from req.
        /// </summary>
        public static bool TSDownloadToFile(NSTPRequest req, string dst)
        {
            bool success = false;
            NSConnection con = null;
            try
            {
                con = new NSConnection(IP, PORT);
                string cache = dst + ".tmp";
                InternalResponse response = TSSendRequestInternal(con.GetStream(), req, cache);
                if (response.error == NSTPError.TS_ERROR_SUCCESS)
                {
                    success = true;
                }
                if (response.stream != null)
                {
                    response.stream.Close();
                }
                if (success)
                {
                    if (File.Exists(dst))
                    {
                        File.Delete(dst);
                    }
                    File.Move(cache, dst);
                }
            }
            catch (Exception)
            {
                success = false;
            }

            if (con != null)
            {
                con.Close();
            }
            return success;
        }

        /// <summary>
        /// Downloads into memory and returns null on any error code or exception, otherwise the
        /// reply bytes.
        /// </summary>
        public static byte[] TSDownloadFileToBuffer(string uri, NSTP_PARA para)
        {
            byte[] destinationArray = null;
            try
            {
                NSTPRequest req = new NSTPRequest();
                req.cmd = CMD_TS_MC_DOWNLOADFILE;
                req.uri = uri;
                if (para != null)
                {
                    req.para = para;
                }
                NSTPResponse response = TSSendRequest(req);
                if (response.error == NSTPError.TS_ERROR_SUCCESS)
                {
                    //兼容 UTF8-BOM
                    if ((response.buffer != null) && (response.buffer.Length >= 3) && (response.buffer[0] == 0xEF) && (response.buffer[1] == 0xBB) && (response.buffer[2] == 0xBF))
                    {
                        // Drops a leading UTF-8 byte order mark: a 10-byte reply starting EF BB BF
                        // yields the 7 bytes after it.
                        destinationArray = new byte[response.buffer.Length - 3];
                        Array.Copy(response.buffer, 3, destinationArray, 0, response.buffer.Length - 3);
                    }
                    else
                    {
                        destinationArray = response.buffer;
                    }
                }

                // Writes the uri and error code to an attached debugger's output whether or not
                // the download succeeded.
                Debugger.Log(0, null, string.Format("{0}-{1}", req.uri, response.error));
            }
            catch (Exception)
            {
            }
            return destinationArray;
        }

        /// <summary>
        /// Uploads a local file; the file stream becomes the request body and is closed inside
        /// TSSendRequestInternal once the exchange ends.
        /// </summary>
        public static bool TSUploadFile(string file, string uri, NSTP_PARA para)
        {
            bool success = false;
            try
            {
                Stream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read);
                NSTPRequest request = new NSTPRequest();
                request.cmd = CMD_TS_MC_UPLOADFILE;
                request.uri = uri;
                request.stream = stream;
                if (para != null)
                {
                    request.para = para;
                }
                NSTPResponse response = TSSendRequest(request);
                if (response.error == NSTPError.TS_ERROR_SUCCESS)
                {
                    success = true;
                }
            }
            catch (Exception exception)
            {
                // Reached, for example, when the file cannot be opened; the stack trace is logged
                // and false is returned.
                Logger.Log(LOG_LEVEL.ERROR, "UPLOADFILE_ERROR!!" + exception.StackTrace);
            }
            return success;
        }

        /// <summary>
        /// Same upload with the body taken from a byte array; exceptions give false without
        /// logging.
        /// </summary>
        public static bool TSUploadFileFromBuffer(byte[] buffer, string uri, NSTP_PARA para)
        {
            bool success = false;
            try
            {
                Stream stream = new MemoryStream(buffer);
                NSTPRequest request = new NSTPRequest();
                request.cmd = CMD_TS_MC_UPLOADFILE;
                request.uri = uri;
                request.stream = stream;
                if (para != null)
                {
                    request.para = para;
                }
                NSTPResponse response = TSSendRequest(request);
                if (response.error == NSTPError.TS_ERROR_SUCCESS)
                {
                    success = true;
                }
            }
            catch (Exception)
            {
            }
            return success;
        }

        /// <summary>
        /// Sends over a given connection and copies the whole reply body into response.buffer;
        /// buffer is not set when the reply announces a length of 0.
        /// </summary>
        public static NSTPResponse TSSendRequest(NSConnection con, NSTPRequest request)
        {
            NSTPResponse response = new NSTPResponse();
            try
            {
                if (string.IsNullOrEmpty(request.session))
                {
                    request.session = SESSION_ID;
                }
                // No cache path, so the body comes back in a MemoryStream.
                InternalResponse response2 = TSSendRequestInternal(con.GetStream(), request, null);
                response.error = response2.error;
                if (response2.stream != null)
                {
                    // The body stream is left positioned at its end after being written, so it is
                    // rewound before reading.
                    response2.stream.Seek(0L, SeekOrigin.Begin);
                    response.buffer = new byte[response2.stream.Length];
                    response2.stream.Read(response.buffer, 0, (int)response2.stream.Length);
                    response2.stream.Close();
                }
            }
            catch
            {
            }

            return response;
        }

        /// <summary>
        /// Opens a new connection per request and closes it afterwards; if connecting throws, the
        /// freshly constructed NSTPResponse is returned unchanged.
        /// </summary>
        public static NSTPResponse TSSendRequest(NSTPRequest request)
        {
            NSTPResponse response = new NSTPResponse();
            NSConnection con = null;
            try
            {
                con = new NSConnection(IP, PORT);
                response = TSSendRequest(con, request);
            }
            catch
            {
            }
            if (con != null)
            {
                con.Close();
            }
            return response;
        }

        /// <summary>
        /// Reads the reply header: the 512 bytes are decoded with Base64Ex and parsed as XML whose
        /// response element gives the error code, the body length and, optionally, the reply
        /// compression.
        /// </summary>
        private static void ParseResponseHeader(byte[] header, ref InternalResponse res)
        {
            string s = Encoding.UTF8.GetString(header);
            s = Base64Ex.Base64DecodeExUTF8(s);

            XmlDocument document = new XmlDocument();
            // With no resolver the parser does not fetch external resources named in the text.
            document.XmlResolver = null;
            document.LoadXml(s);
            XmlElement documentElement = (XmlElement)document.SelectSingleNode("response");
            // A missing or non-numeric error or len makes int.Parse throw, which
            // TSSendRequestInternal turns into TS_ERROR_EXCEPTION.
            res.error = int.Parse(documentElement.GetAttribute("error"));
            res.bufferLen = int.Parse(documentElement.GetAttribute("len"));
            // resComp may be absent, in which case resCompType keeps the value InternalResponse
            // was created with.
            if (documentElement.GetAttribute("resComp") != string.Empty)
            {
                res.resCompType = (CompressionType)int.Parse(documentElement.GetAttribute("resComp"));
            }
        }

        /// <summary>
        /// Builds the fixed-size request header: a request element with the attributes below,
        /// encoded with Base64Ex and zero-padded to 512 bytes.
        /// </summary>
        private static void BuildRequestHeader(NSTPRequest req, out byte[] buffer)
        {
            XmlDocument document = new XmlDocument();
            XmlElement newChild = document.CreateElement("request");
            document.AppendChild(newChild);
            // If reading a field throws, the error is logged and the header goes out with only the
            // attributes set before that point.
            try
            {
                newChild.SetAttribute("cmd", req.cmd.ToString());
                // len is the body length as it stands now, after any compression; the later XOR
                // step keeps the length unchanged.
                newChild.SetAttribute("len", ((req.stream == null) ? 0L : req.stream.Length).ToString());
                newChild.SetAttribute("wid", req.wid);
                newChild.SetAttribute("uri", req.uri);
                newChild.SetAttribute("reqComp", ((int)req.para.reqCompType).ToString());
                newChild.SetAttribute("resComp", ((int)req.para.resCompType).ToString());
                // An empty uid is sent as the fixed text ffffffff.
                newChild.SetAttribute("uid", string.IsNullOrEmpty(req.uid) ? "ffffffff" : req.uid);
                newChild.SetAttribute("session", req.session);
                newChild.SetAttribute("encode", req.para.encode ? "1" : "0");
            }
            catch (Exception exception)
            {
                Logger.Log(LOG_LEVEL.ERROR, "GET_REQUEST_ERROR!!" + exception.Message);
            }
            string s = document.InnerXml;
            s = Base64Ex.Base64EncodeExUTF8(s);
            // The header always takes 512 bytes on the wire with unused bytes left zero; encoded
            // text longer than 512 bytes makes Array.Copy throw, ending the request with
            // TS_ERROR_EXCEPTION.
            byte[] destinationArray = new byte[512];
            Array.Copy(Encoding.UTF8.GetBytes(s), 0, destinationArray, 0, Encoding.UTF8.GetBytes(s).Length);
            buffer = destinationArray;
        }

        /// <summary>
        /// Performs one exchange: optional compression, header, optional XOR, body in 4096-byte
        /// chunks, then the reply header and body with XOR and compression undone. A non-empty
        /// cache path puts the reply body in that file, otherwise in memory. It takes ownership of
        /// request.stream and closes it before returning.
        /// </summary>
        private static InternalResponse TSSendRequestInternal(NetworkStream stream, NSTPRequest request, string cache)
        {
            // Gains one character per finished stage and is logged with cmd on failure; a
            // compressed, unencoded upload that fails while reading the reply header logs 134278.
            string debugTrace = "1";
            InternalResponse response = new InternalResponse();
            try
            {
                // Compressed before the header is built, so that len is the length sent.
                if (request.stream != null)
                {
                    if (request.para.reqCompType != CompressionType.TS_COMPRESSION_NONE)
                    {
                        debugTrace += "3";
                        request.stream.Seek(0L, SeekOrigin.Begin);
                        byte[] buffer2 = new byte[request.stream.Length];
                        request.stream.Read(buffer2, 0, (int)request.stream.Length);
                        byte[] buffer3 = CompressionHelper.Compress(request.para.reqCompType, buffer2);
                        request.stream.Close();
                        // The compressed bytes replace the original stream, which has just been
                        // closed.
                        request.stream = new MemoryStream(buffer3.Length);
                        request.stream.Write(buffer3, 0, buffer3.Length);
                        debugTrace += "4";
                    }
                }
                byte[] buffer;
                BuildRequestHeader(request, out buffer);
                stream.Write(buffer, 0, buffer.Length);
                debugTrace += "2";
                if (request.stream != null)
                {
                    // XOR runs after the header is written and leaves the length alone, so len
                    // still matches what is sent.
                    if (request.para.encode)
                    {
                        debugTrace += "5";
                        request.stream.Seek(0L, SeekOrigin.Begin);
                        byte[] buffer4 = new byte[request.stream.Length];
                        request.stream.Read(buffer4, 0, (int)request.stream.Length);
                        for (int i = 0; i < request.stream.Length; i++)
                        {
                            buffer4[i] = (byte)(buffer4[i] ^ CRYPT_KEY);
                        }
                        request.stream.Close();
                        request.stream = new MemoryStream(buffer4.Length);
                        request.stream.Write(buffer4, 0, buffer4.Length);
                        debugTrace += "6";
                    }
                    request.stream.Seek(0L, SeekOrigin.Begin);
                    debugTrace += "7";
                    // Sends the body in chunks of at most 4096 bytes: a 10000-byte body goes out
                    // as 4096, 4096 and 1808.
                    long j = 0L;
                    while (j < request.stream.Length)
                    {
                        request.stream.Seek(j, SeekOrigin.Begin);
                        long length = 0x1000L;
                        if ((request.stream.Length - j) < 0x1000L)
                        {
                            length = request.stream.Length - j;
                        }
                        byte[] buffer6 = new byte[length];
                        int count = request.stream.Read(buffer6, 0, (int)length);
                        stream.Write(buffer6, 0, count);
                        // Advances by the count actually read, so a short read resumes from the
                        // right offset.
                        j += count;
                    }
                    debugTrace += "8";
                }
                buffer = new byte[512];
                int headerRead = 0;
                // Network reads may return fewer bytes than asked, so this loops until all 512
                // arrive; a read of 0 means the peer closed the connection and is treated as
                // failure.
                while (headerRead < buffer.Length)
                {
                    int count = stream.Read(buffer, headerRead, buffer.Length - headerRead);
                    if (count == 0)
                    {
                        throw new Exception();
                    }
                    headerRead += count;
                }
                ParseResponseHeader(buffer, ref response);
                debugTrace += "9";
                // A len of 0 leaves response.stream null, which the callers check for.
                if (response.bufferLen != 0)
                {
                    if (string.IsNullOrEmpty(cache))
                    {
                        response.stream = new MemoryStream(response.bufferLen);
                    }
                    else
                    {
                        // FileMode.Create truncates any cache file left from an earlier attempt.
                        response.stream = new FileStream(cache, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                    }
                    debugTrace += "a";
                    int received = 0;
                    while (received < response.bufferLen)
                    {
                        byte[] buffer7 = new byte[0x1000];
                        // Never asks for more than the remaining announced length, so bytes beyond
                        // the body are not consumed.
                        int toRead = 0x1000;
                        if ((response.bufferLen - received) < 0x1000)
                        {
                            toRead = response.bufferLen - received;
                        }
                        int count = stream.Read(buffer7, 0, toRead);
                        if (count == 0)
                        {
                            throw new Exception();
                        }
                        response.stream.Write(buffer7, 0, count);
                        received += count;
                    }
                    debugTrace += "b";
                    // XOR is undone only if the request asked for encoding; the reply header
                    // carries no such flag.
                    if (request.para.encode && (response.stream != null))
                    {
                        debugTrace += "c";
                        response.stream.Seek(0L, SeekOrigin.Begin);
                        byte[] buffer8 = new byte[response.stream.Length];
                        response.stream.Read(buffer8, 0, (int)response.stream.Length);
                        for (int k = 0; k < response.stream.Length; k++)
                        {
                            buffer8[k] = (byte)(buffer8[k] ^ CRYPT_KEY);
                        }
                        response.stream.Close();
                        if (string.IsNullOrEmpty(cache))
                        {
                            response.stream = new MemoryStream(buffer8.Length);
                        }
                        else
                        {
                            // Reopening with FileMode.Create empties the cache file before the
                            // decoded bytes are written back.
                            response.stream = new FileStream(cache, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                        }
                        response.stream.Write(buffer8, 0, buffer8.Length);
                        response.bufferLen = buffer8.Length;
                        debugTrace += "d";
                    }
                    // Decompression follows XOR, the reverse of the sending order, and bufferLen
                    // is updated to the unpacked size.
                    if ((response.resCompType != CompressionType.TS_COMPRESSION_NONE) && (response.stream != null))
                    {
                        debugTrace += "e";
                        response.stream.Seek(0L, SeekOrigin.Begin);
                        byte[] buffer9 = new byte[response.stream.Length];
                        response.stream.Read(buffer9, 0, (int)response.stream.Length);
                        byte[] buffer10 = CompressionHelper.DeCompress(response.resCompType, buffer9);
                        response.stream.Close();
                        if (string.IsNullOrEmpty(cache))
                        {
                            response.stream = new MemoryStream(buffer10.Length);
                        }
                        else
                        {
                            response.stream = new FileStream(cache, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                        }
                        debugTrace += "f";
                        response.stream.Write(buffer10, 0, buffer10.Length);
                        response.bufferLen = buffer10.Length;
                    }
                }
                debugTrace += "g";
            }
            catch (Exception exception)
            {
                Logger.Log(LOG_LEVEL.ERROR, exception, string.Format("NSTP!CMD:{0} DebugTrace:{1}", request.cmd, debugTrace));
                // Any failure, including a short read or a bad header, becomes TS_ERROR_EXCEPTION.
                response.error = NSTPError.TS_ERROR_EXCEPTION;
            }
            // The request body is closed on every path, so callers must not reuse it after the
            // call.
            if (request.stream != null)
            {
                request.stream.Close();
            }
            return response;
        }
    }
}
