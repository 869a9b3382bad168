using System;
using System.Collections.Generic;
using ServerCore.PO;

namespace ServerCore
{
    /// <summary>
    /// Process-wide table of request handlers by command code, shared by every XServer.
    /// </summary>
    public static class Handler
    {
        private static readonly Dictionary<int, Func<RequestInfo, ResponseInfo>> handlers = new Dictionary<int, Func<RequestInfo, ResponseInfo>>();

        public static void RegisterHandler(int cmd, Func<RequestInfo, ResponseInfo> handler)
        {
            lock (handlers)
            {
                handlers[cmd] = handler;
            }
        }

        public static Func<RequestInfo, ResponseInfo> GetHandler(int cmd)
        {
            lock (handlers)
            {
                Func<RequestInfo, ResponseInfo> handler;
                return handlers.TryGetValue(cmd, out handler) ? handler : null;
            }
        }
    }
}
