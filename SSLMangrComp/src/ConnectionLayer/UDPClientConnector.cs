/*
 * Sends datagrams over UDP to a configured device address and port. Connect only records the
 * target and creates the IPv4 socket once; WriteData sends each buffer as one datagram, and
 * ShutdownClient releases the socket so that a later Connect creates a new one.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Pritatro.Common.CustomException;
using SSLMangrComp.ConnectionLayer.Interfaces;
using SSLMangrComp.Connectors;

namespace SSLMangrComp.ConnectionLayer
{
    public class UDPClientConnector  : IClientWatcher
    {
        #region EventHandling
        public ReportOnError_CallBack ErrorCallback
        {
            set
            {
                m_eCB = value;
            }
            get
            {
                return m_eCB;
            }
        }

        /// <summary>
        /// Converts whole seconds to a TimeSpan, which normalizes the overflow, so 90 becomes one
        /// minute thirty.
        /// </summary>
        public void SetTimeOutVal(int secsTime)
        {
            m_TimeOutSpan = new TimeSpan(0, 0, secsTime);
        }
        
        public event PacketRecivedHandle PacketRecived;
        public event ErrorReceivedHandle ErrorReceived;
       
        #endregion

        #region IClient method implementation

        public void Connect(PNConnectionInfo connInfo)
        {
            IPAddress addr = connInfo.PNConnectionConfig.PnIp;
            int port = connInfo.PNConnectionConfig.PnPort;
            try
            {
                ip = addr;
                this.port = port;
                // An existing socket is reused, so repeated Connect calls only change the
                // destination.
                if (udp == null)
                {
                    udp = new UdpClient(AddressFamily.InterNetwork);
                }
            }
            catch (ArgumentException argEx)
            {
                throw new CommonException(CommonErrorCode.EC_UNREACHABLE_PHONE, argEx);
            }
            catch (SocketException socketEx)
            {
                throw new CommonException(CommonErrorCode.EC_INVALID_PNPORT, socketEx);
            }
        }

        public void WriteData(byte[] dataToWrite)
        {
            try
            {
               // Any failure, including a call made before Connect or after ShutdownClient has
               // left udp null, is rethrown as EC_PACKET_TRANSMIT_ERR with the original as the
               // inner exception.
               udp.Send(dataToWrite, dataToWrite.Length, ip.ToString(), port);
            }
            catch (Exception ex)
            {
                throw new CommonException(CommonErrorCode.EC_PACKET_TRANSMIT_ERR, ex);
            }
        }


        public int getPortNumber()
        {
            return myPort;
        }

        public void ShutdownClient()
        {
            if (udp != null)
            {
                udp.Close();
                // Clearing the reference makes shutdown repeatable and lets Connect build a fresh
                // socket.
                udp = null;
            }
        }
        #endregion

        #region Private
        UdpClient udp;
        IPAddress ip;
        int port;
        int myPort;
        TimeSpan m_TimeOutSpan;
        PresenceInfo_CallBack m_pCB;
        ReportOnError_CallBack m_eCB;
        #endregion
    }
}
