/*
 * Holds a reply's command, uid, error code, compression and output stream.
 */
using System.IO;
using ServerCore.Util;

namespace ServerCore.PO
{
    public class ResponseInfo
    {
        public int cmd;

        public string uid = "";
        /// <summary>
        /// Stays unhandled unless a handler sets it.
        /// </summary>
        public int error = TSError.TS_ERROR_UNHANDLE;
        public CompressionType resCompType;

        public Stream stream;
    }
}
