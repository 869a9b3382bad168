/*
 * Declares an empty internal class with no members or behavior.
 */
using HyperServer.TCPServer.RequestHandler.DLP.PO;
using NSEC.Util;
using RequestHandler1.RequestHandler.DES.Model;
using ServerCore.PO;

namespace RequestHandler1.RequestHandler.DES
{
    internal class DESHandler
    {
    }
}
