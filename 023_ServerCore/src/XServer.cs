using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using NSEC.Util;
using ServerCore.Patch;
using ServerCore.PO;
using ServerCore.ServerRelated;
using ServerCore.Util;
using CompressionType = ServerCore.Util.CompressionType;

namespace ServerCore
{
    /// <summary>
    /// NSTP TCP server. A request is a 512-byte header (Base64Ex of
    /// &lt;request cmd len wid uri reqComp resComp uid session encode additionalLen/&gt;, NUL-padded),
    /// additionalLen bytes of additional data as sent (none without the attribute), and len body
    /// bytes, compressed (reqComp) then XORed with CRYPT_KEY (encode). The handler registered for
    /// cmd answers; the reply is the 512-byte header &lt;response error len resComp/&gt; and the
    /// answer stream, compressed (resComp) then XORed as the request asked. A connection serves
    /// requests one after another until the client closes it.
    /// </summary>
    public class XServer
    {
        private const int MAX_CONNECTIONS = 500;
        private const int HEADER_SIZE = 512;
        private const int BUFFER_SIZE = 0x1000;
        private const int CMD_TS_MC_DOWNLOADFILE = 10;

        private class Connection
        {
            public Socket socket;
            public ConnectionState state = ConnectionState.Initial;
            public byte[] header = new byte[HEADER_SIZE];
            public int headerRead;
            public RequestInfo req;
            public MemoryStream body;
        }

        private Socket listenSocket;
        // One receive SocketAsyncEventArgs per connection; an empty pool means too many connections.
        private SocketAsyncEventArgsPool pool;
        private readonly HashSet<SocketAsyncEventArgs> connections = new HashSet<SocketAsyncEventArgs>();

        public void Start(int port)
        {
            pool = new SocketAsyncEventArgsPool(MAX_CONNECTIONS);
            for (int i = 0; i < MAX_CONNECTIONS; i++)
            {
                SocketAsyncEventArgs args = new SocketAsyncEventArgs();
                args.SetBuffer(new byte[BUFFER_SIZE], 0, BUFFER_SIZE);
                args.Completed += OnReceiveCompleted;
                pool.Push(args);
            }
            listenSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            listenSocket.Bind(new IPEndPoint(IPAddress.Any, port));
            listenSocket.Listen(100);
            SocketAsyncEventArgs acceptArgs = new SocketAsyncEventArgs();
            acceptArgs.Completed += (s, e) => { if (ProcessAccept(e)) StartAccept(e); };
            StartAccept(acceptArgs);
        }

        public void Shutdown()
        {
            Socket socket = listenSocket;
            listenSocket = null;
            if (socket != null)
            {
                socket.Close();
            }
            List<SocketAsyncEventArgs> all;
            lock (connections)
            {
                all = new List<SocketAsyncEventArgs>(connections);
            }
            foreach (SocketAsyncEventArgs args in all)
            {
                CloseConnection(args);
            }
        }

        private void StartAccept(SocketAsyncEventArgs e)
        {
            do
            {
                e.AcceptSocket = null;
                Socket socket = listenSocket;
                try
                {
                    if (socket == null || socket.AcceptAsync(e))
                    {
                        return;
                    }
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
            } while (ProcessAccept(e));
        }

        /// <summary>Takes the accepted socket; false once the listener is closed.</summary>
        private bool ProcessAccept(SocketAsyncEventArgs e)
        {
            if (e.SocketError != SocketError.Success)
            {
                return listenSocket != null;
            }
            Socket socket = e.AcceptSocket;
            SocketAsyncEventArgs args = null;
            lock (pool)
            {
                if (pool.Count > 0)
                {
                    args = pool.Pop();
                }
            }
            if (args == null)
            {
                try
                {
                    socket.Send(BuildResponseHeader(TSError.TS_ERROR_HEAVYLOAD, 0, CompressionType.UnCompression));
                }
                catch (Exception)
                {
                }
                socket.Close();
                return true;
            }
            args.UserToken = new Connection { socket = socket };
            lock (connections)
            {
                connections.Add(args);
            }
            Interlocked.Increment(ref ServerPerf.WorkerCount);
            StartReceive(args);
            return true;
        }

        private void StartReceive(SocketAsyncEventArgs e)
        {
            Connection conn = (Connection)e.UserToken;
            try
            {
                while (!conn.socket.ReceiveAsync(e))
                {
                    if (!ProcessReceive(e))
                    {
                        return;
                    }
                }
            }
            catch (Exception)
            {
                CloseConnection(e);
            }
        }

        private void OnReceiveCompleted(object sender, SocketAsyncEventArgs e)
        {
            if (ProcessReceive(e))
            {
                StartReceive(e);
            }
        }

        /// <summary>
        /// Collects header and body; true while more bytes are needed, false when the connection
        /// closed or a whole request went to a worker thread.
        /// </summary>
        private bool ProcessReceive(SocketAsyncEventArgs e)
        {
            Connection conn = (Connection)e.UserToken;
            if (conn == null || e.SocketError != SocketError.Success || e.BytesTransferred == 0)
            {
                CloseConnection(e);
                return false;
            }
            try
            {
                int offset = e.Offset;
                int count = e.BytesTransferred;
                if (conn.req == null)
                {
                    int n = Math.Min(HEADER_SIZE - conn.headerRead, count);
                    Buffer.BlockCopy(e.Buffer, offset, conn.header, conn.headerRead, n);
                    conn.headerRead += n;
                    offset += n;
                    count -= n;
                    if (conn.headerRead < HEADER_SIZE)
                    {
                        return true;
                    }
                    conn.req = ParseRequestHeader(conn.header);
                    conn.body = new MemoryStream();
                    conn.state = ConnectionState.Pending;
                }
                long total = conn.req.additionalLen + conn.req.bodyLen;
                int m = (int)Math.Min(total - conn.body.Length, count);
                conn.body.Write(e.Buffer, offset, m);
                if (conn.body.Length == total)
                {
                    ThreadPool.QueueUserWorkItem(state => Process(e, conn));
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "XServer!Receive");
                CloseConnection(e);
                return false;
            }
            return true;
        }

        private void Process(SocketAsyncEventArgs e, Connection conn)
        {
            RequestInfo req = conn.req;
            byte[] data = conn.body.ToArray();
            int additionalLen = (int)req.additionalLen;
            req.additional = additionalLen > 0 ? new MemoryStream(data, 0, additionalLen) : null;
            byte[] body = new byte[data.Length - additionalLen];
            Buffer.BlockCopy(data, additionalLen, body, 0, body.Length);
            conn.req = null;
            conn.body = null;
            conn.headerRead = 0;
            Interlocked.Increment(ref ServerPerf.TaskWorkerCount);
            try
            {
                bool encoded;
                ResponseInfo res = Dispatch(req, body, out encoded);
                SendResponse(conn.socket, req, res, encoded);
                conn.state = ConnectionState.Finished;
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, string.Format("XServer!CMD:{0}", req.cmd));
                conn.state = ConnectionState.Exception;
                CloseConnection(e);
                return;
            }
            finally
            {
                Interlocked.Decrement(ref ServerPerf.TaskWorkerCount);
            }
            StartReceive(e);
        }

        private static ResponseInfo Dispatch(RequestInfo req, byte[] body, out bool encoded)
        {
            ResponseInfo res = new ResponseInfo { cmd = req.cmd, uid = req.uid };
            encoded = false;
            try
            {
                if (req.encode)
                {
                    for (int i = 0; i < body.Length; i++)
                    {
                        body[i] = (byte)(body[i] ^ ServerConfig.CRYPT_KEY);
                    }
                }
                if (body.Length > 0)
                {
                    body = CompressionHelper.DeCompress((NSEC.Util.CompressionType)req.reqCompType, body);
                }
                req.bodyLen = body.Length;
                req.body = body.Length > 0 ? new MemoryStream(body) : null;

                if (req.cmd == CMD_TS_MC_DOWNLOADFILE && req.encode)
                {
                    // An encoded download is served from the file's cached encoded copy.
                    UpdatePatch.UpdatePackRequestPatch(ref req, ref res);
                    encoded = true;
                }
                else
                {
                    Func<RequestInfo, ResponseInfo> handler = Handler.GetHandler(req.cmd);
                    if (handler != null)
                    {
                        res = handler(req);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, string.Format("XServer!Handler CMD:{0}", req.cmd));
                res = new ResponseInfo { cmd = req.cmd, uid = req.uid, error = TSError.TS_ERROR_EXCEPTION };
            }
            return res;
        }

        private static RequestInfo ParseRequestHeader(byte[] header)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(Base64Ex.Base64DecodeExUTF8(Encoding.UTF8.GetString(header)));
            XmlElement root = doc.DocumentElement;
            return new RequestInfo
            {
                cmd = int.Parse(root.GetAttribute("cmd")),
                bodyLen = long.Parse(root.GetAttribute("len")),
                additionalLen = StringHelper.StringToInt64(root.GetAttribute("additionalLen"), 0),
                wid = root.GetAttribute("wid"),
                uri = root.GetAttribute("uri"),
                uid = root.GetAttribute("uid"),
                session = root.GetAttribute("session"),
                encode = root.GetAttribute("encode") == "1",
                reqCompType = (CompressionType)StringHelper.StringToInt(root.GetAttribute("reqComp"), 0),
                resCompType = (CompressionType)StringHelper.StringToInt(root.GetAttribute("resComp"), 0),
            };
        }

        private static byte[] BuildResponseHeader(int error, int len, CompressionType resComp)
        {
            string xml = string.Format("<response error=\"{0}\" len=\"{1}\" resComp=\"{2}\" />", error, len, (int)resComp);
            byte[] text = Encoding.UTF8.GetBytes(Base64Ex.Base64EncodeExUTF8(xml));
            byte[] header = new byte[HEADER_SIZE];
            Array.Copy(text, header, text.Length);
            return header;
        }

        private static void SendResponse(Socket socket, RequestInfo req, ResponseInfo res, bool encoded)
        {
            byte[] data = new byte[0];
            if (res.stream != null)
            {
                using (Stream stream = res.stream)
                {
                    MemoryStream ms = new MemoryStream();
                    if (stream.CanSeek)
                    {
                        stream.Seek(0L, SeekOrigin.Begin);
                    }
                    stream.CopyTo(ms);
                    data = ms.ToArray();
                }
                if (!encoded)
                {
                    res.resCompType = req.resCompType;
                    data = CompressionHelper.Compress((NSEC.Util.CompressionType)res.resCompType, data);
                    if (req.encode)
                    {
                        for (int i = 0; i < data.Length; i++)
                        {
                            data[i] = (byte)(data[i] ^ ServerConfig.CRYPT_KEY);
                        }
                    }
                }
            }
            socket.Send(BuildResponseHeader(res.error, data.Length, res.resCompType));
            if (data.Length > 0)
            {
                socket.Send(data);
            }
        }

        private void CloseConnection(SocketAsyncEventArgs e)
        {
            Connection conn;
            lock (connections)
            {
                conn = (Connection)e.UserToken;
                if (conn == null || !connections.Remove(e))
                {
                    return;
                }
                conn.state = ConnectionState.Delete;
                e.UserToken = null;
            }
            try
            {
                conn.socket.Shutdown(SocketShutdown.Both);
            }
            catch (Exception)
            {
            }
            conn.socket.Close();
            pool.Push(e);
            Interlocked.Decrement(ref ServerPerf.WorkerCount);
        }
    }
}
