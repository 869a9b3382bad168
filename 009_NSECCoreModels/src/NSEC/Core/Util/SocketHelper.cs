/*
 * Supports a framed socket protocol: one method turns a command header struct into the bytes to
 * send, and the other reads an exact byte count from a network stream.
 */
using System;
using System.Net.Sockets;
using NSEC.Core.PO;

namespace NSEC.Core.Util
{
    public static class SocketHelper
    {
        public static byte[] BuildPacketHeader(short cmd, uint len)
        {
            COMMAND packetCmd = new COMMAND();
            packetCmd.version = 0;
            packetCmd.command = cmd;
            packetCmd.dataLen = len;
            // The struct is copied through unmanaged memory to get its byte image, so size and
            // field order follow COMMAND's marshalled layout, with version set to 0.
            int biffSize = System.Runtime.InteropServices.Marshal.SizeOf(packetCmd);
            byte[] bytStruct = new byte[biffSize];
            IntPtr structPointer = System.Runtime.InteropServices.Marshal.AllocHGlobal(biffSize);
            System.Runtime.InteropServices.Marshal.StructureToPtr(packetCmd, structPointer, true);
            System.Runtime.InteropServices.Marshal.Copy(structPointer, bytStruct, 0, biffSize);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(structPointer);

            return bytStruct;
        }

        public static bool StreamRead(NetworkStream stream, ref byte[] buffer, int len)
        {
            bool bRet = false;
            try
            {
                int nReadBytes = 0;
                // A single Read may return fewer bytes than asked, so this loops in chunks of at
                // most 4096 until len bytes arrive; with full reads, len 10000 takes 4096, 4096,
                // then 1808. The buffer must hold at least len bytes.
                while (nReadBytes < len)
                {
                    const int READ_BLOCK_SIZE = 1024 * 4;
                    int needBytes = READ_BLOCK_SIZE;
                    if (len - nReadBytes < READ_BLOCK_SIZE)
                    {
                        needBytes = len - nReadBytes;
                    }

                    int readBytes = stream.Read(buffer, nReadBytes, needBytes);
                    // Zero bytes means the peer closed the stream; the throw is caught below, and
                    // the caller gets false with a partly filled buffer.
                    if (readBytes == 0)
                    {
                        throw new Exception();
                    }
                    nReadBytes += readBytes;
                }
                bRet = true;
            }
            catch
            {

            }
            return bRet;
        }
    }
}
