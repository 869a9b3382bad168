/*
 * Carries one request's fields: command, identity, two length-tagged payload streams, a URI and
 * the request and response compression types.
 */
using System.Net.Sockets;
using ServerCore;
using System.IO;
using ServerCore.Util;

namespace ServerCore.PO
{
    public class RequestInfo
    {
        public int cmd;

        public bool encode = false;

        public string uid = "";
        public string session = "";

        public long additionalLen;
        public Stream additional;

        public long bodyLen;
        public Stream body;

        /// <summary>
        /// UpdatePatch treats this as a path relative to the TSData folder.
        /// </summary>
        public string uri = "";

        public string wid = "";

        // for Util
        public CompressionType reqCompType;
        public CompressionType resCompType;
    }
}
