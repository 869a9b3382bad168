namespace NSEC.Util
{
    using System.IO;
    using System.Net.Sockets;

    /// <summary>
    /// Error codes of an NSTP answer; the same numbers as ServerCore.PO.TSError.
    /// </summary>
    public static class NSTPError
    {
        public const int TS_ERROR_SUCCESS = 0;
        public const int TS_ERROR_UNHANDLE = 1;
        public const int TS_ERROR_DATABASE = 2;
        public const int TS_ERROR_FILENOTFOUND = 3;
        public const int TS_ERROR_EXCEPTION = 4;
        public const int TS_ERROR_ACCESSDENIED = 5;
        public const int TS_ERROR_HEAVYLOAD = 6;
        public const int TS_ERROR_NOTENOUGHDISKSPACE = 7;
    }

    /// <summary>
    /// Body compression; the same numbers as ServerCore.Util.CompressionType.
    /// </summary>
    public enum CompressionType
    {
        TS_COMPRESSION_NONE = 0,
        TS_COMPRESSION_GZIP = 1,
        TS_COMPRESSION_BZIP2 = 2,
        TS_COMPRESSION_ZIP = 3,
    }

    public class NSTP_PARA
    {
        public CompressionType reqCompType = CompressionType.TS_COMPRESSION_NONE;
        public CompressionType resCompType = CompressionType.TS_COMPRESSION_NONE;
        public bool encode = false;
    }

    public class NSTPRequest
    {
        public int cmd;
        public string uri = "";
        public string wid = "";
        public string uid = "";
        public string session = "";
        public Stream stream;
        public NSTP_PARA para = new NSTP_PARA();
    }

    public class NSTPResponse
    {
        public int error = NSTPError.TS_ERROR_EXCEPTION;
        public byte[] buffer;
    }

    public class InternalResponse
    {
        public int error = NSTPError.TS_ERROR_EXCEPTION;
        public int bufferLen;
        public Stream stream;
        public CompressionType resCompType = CompressionType.TS_COMPRESSION_NONE;
    }

    /// <summary>
    /// One TCP connection to the NSTP server.
    /// </summary>
    public class NSConnection
    {
        private readonly TcpClient client;

        public NSConnection(string ip, int port)
        {
            client = new TcpClient(ip, port);
        }

        public NetworkStream GetStream()
        {
            return client.GetStream();
        }

        public void Close()
        {
            client.Close();
        }
    }
}
