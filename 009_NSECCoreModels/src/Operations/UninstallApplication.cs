/*
 * Sends one command to the agent port of the terminal with the given uid: first a packet header
 * built from cmd and the payload's UTF-8 byte length, then the XML bytes. No reply is read, and
 * any failure is ignored.
 */
using System;
using System.Data;
using System.Net.Sockets;
using System.Text;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;

namespace NSEC.Core.Models.Operations
{
    public  class UninstallApplication
    {
        public static void SendDirectApp(Int16 cmd,string uid,string xml)
        {
            TcpClient client = null;
            NetworkStream m_Stream = null;
            try
            {
                client = ConnectEx.Connect(uid, PortType.AgentPort);
                // The header carries the byte count, not the character count, so non-ASCII text
                // such as Chinese counts several bytes per character.
                byte[] btHeader = SocketHelper.BuildPacketHeader(cmd, (UInt32)Encoding.UTF8.GetBytes(xml).Length);
                m_Stream = client.GetStream();
                m_Stream.Write(btHeader, 0, btHeader.Length);
                m_Stream.Write(Encoding.UTF8.GetBytes(xml), 0, Encoding.UTF8.GetBytes(xml).Length);
                client.ReceiveTimeout = 1000 * 3;
            }
            catch
            {
            }
            if (client != null) client.Close();
            if (m_Stream != null) m_Stream.Close();
        }

    }
}
