/*
 * Static fields hold shared instances created once at type initialization: the activation state,
 * three XServer objects and the loopback web IPC server. Every caller in the process uses these
 * same objects.
 */
using System.Security.Cryptography.X509Certificates;

using ServerCore;
using Common;
using HyperServer.WebIPCServer;

namespace HyperServer {
    static class HyperServerProfile {
        public static readonly PO.ActivationInfo ActivationState = new PO.ActivationInfo();
        public static readonly XServer MasterServer = new XServer();
        public static readonly XServer MasterServerEx = new XServer();
        public static readonly XServer ConsoleServer = new XServer();
        public static readonly WebIPCServer.WebIPCServer IPCServer = new WebIPCServer.WebIPCServer();
    }
}
