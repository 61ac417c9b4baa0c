/*
 * Reads one client connection on the calling thread, accumulating bytes in a MessageBuffer and
 * raising ReadPacketReceived for each complete reliable notify message it yields. Reading uses the
 * supplied stream when one was given, such as an authenticated TLS stream, and otherwise the
 * client's NetworkStream. Close, called from another thread, either asks the loop to stop or
 * closes the stream so that the blocking read fails.
 */
using System;
using System.Runtime.ConstrainedExecution;
using Microsoft.Win32.SafeHandles;
using SSLMangrComp.Packets;
using System.Net.Sockets;

using SSLMangrComp.ConnectionLayer.Interfaces;
using Pritatro.Common.CustomException;


namespace SSLMangrComp.ConnectionLayer
{
    public class TCPWorker : IServerWorker
    {
        #region Variable Declarations

        public TcpClient tcpClient;
        bool signalClose = false;

        #endregion
        
        #region  Event Declarations
    
        public event PacketRecivedHandle ReadPacketReceived;
        public event ErrorReceivedHandle ErrorReceived;
        #endregion

        public TCPWorker(TcpClient client)
        {
            tcpClient = client;
        }

        /// <summary>A worker reading an authenticated stream (TLS) over the client's connection.</summary>
        public TCPWorker(TcpClient client, System.IO.Stream stream)
            : this(client)
        {
            clientStreamOverride = stream;
        }

        System.IO.Stream clientStreamOverride;

        #region IServerWorker implements

        public void Read()
        {
            ErrorReport er;
            er = new ErrorReport();
            string mthdName = this.GetType().ToString();
            mthdName += ":Read";
            MessageBuffer messageBuffer;
            byte[] bufferRead = new byte[1024];
            messageBuffer = new MessageBuffer(2048);
            // Seeded positive so the loop condition passes before the first read.
            int readBytes = 10000;

            System.IO.Stream clientStream = clientStreamOverride ?? tcpClient.GetStream();
            try
            {
                while (readBytes > 0 && !signalClose)
                {
                    try
                    {
                        // Any read failure, including the stream being closed by Close, ends the
                        // loop quietly and falls through to the normal close.
                        readBytes = clientStream.Read(bufferRead, 0, bufferRead.Length);
                    }
                    catch (Exception)
                    {
                        break;
                    }
                    // Zero bytes means the peer closed its side.
                    if (readBytes <= 0)
                    {
                        break;
                    }
                    
                    messageBuffer.Add(bufferRead, readBytes);
                    byte[] bytArr = null;
                    //message buffer  returns Reliable Notify Message only from message buffer 
                    while ((bytArr = messageBuffer.GetReliableNotifyMessage()) != null)
                    {
                        // One read can complete several messages or none, so the buffer is drained
                        // until it returns null; with no subscriber, messages are still drained
                        // but are discarded without being parsed.
                        if (null != ReadPacketReceived)
                        {
                            PacketBase packet = PacketFactory.GetPacket(bytArr, (int)EndPointRoles.Server);
                            packet.IsPacketRecived = true;
                            ReadPacketReceived(packet);
                        }
                    }
                }
                clientStream.Close();
                tcpClient.Close();
            }
            catch (CommonException)
            {
                // Failures after a read, such as while parsing a packet or inside a handler, are
                // reported as category 300 with the reset-by-peer ID, and the connection is then
                // closed.
                er.ErrCat = 300u;
                er.ErrorID = (uint)TraceInfoId.CM_SRV_LSTN_CONN_RESET_BY_PEER;
                if (null != ErrorReceived)
                {
                    ErrorReceived(er);
                }
                clientStream.Close();
                tcpClient.Close();
            }
            catch (Exception)
            {
                //Reports when the peer did not send a close_notify alert and just closed the connection.
                er.ErrCat = 300u;
                er.ErrorID = (uint)TraceInfoId.CM_SRV_LSTN_CONN_RESET_BY_PEER;
                if (null != ErrorReceived)
                {
                    ErrorReceived(er);
                }
                clientStream.Close();
                tcpClient.Close();
            }
        }

        public void Close()
        {
            if (null != tcpClient)
            {
                // While unread data is still pending, only the flag is set, so Read stops at its
                // next loop check after handling the current chunk; otherwise the NetworkStream is
                // closed so that a Read blocked on it fails.
                if (tcpClient.Connected && tcpClient.Available > 0)
                {
                    signalClose = true;
                }
                else if(tcpClient.Connected)
                {
                    NetworkStream stream=tcpClient.GetStream();
                    stream.Close();
                }
            }
         }

        #endregion
    }
}
