using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SSLMangrComp.Connectors;
using Pritatro.Common.CustomException;
using SSLMangrComp.Packets;

namespace SSLMangrComp.ConnectionLayer
{
    /// <summary>
    /// This class implements IClientServerconnector Interface for UDP funcationalites
    /// </summary>
    public class UDPCConnector : IClientServerConnector
    {
        #region Data Members

        private UdpClient udp;
        private IPAddress ip;
        private int port;
        private int myPort;
        private bool stop = false;
        private Thread lsnrThread;
        private TimeSpan m_TimeOutSpan;
        private PresenceInfo_CallBack m_pCB;
        private ReportOnError_CallBack m_eCB;

        #endregion Data Members

        #region Semantics_Processing

        public ReportOnError_CallBack ErrorCallback
        {
            set { m_eCB = value; }
            get { return m_eCB; }
        }

        /// <summary>
        /// This interface sets the timeout value for UDP Receive
        /// </summary>
        /// <param name="secsTime">Time in secs for which time out should occur.</param>
        public void SetTimeOutVal(Int32 secsTime)
        {
            // Whole seconds, e.g. 30 gives 00:00:30. Until this is called the span is zero, so the
            // check in Listen reports every datagram as late.
            m_TimeOutSpan = new TimeSpan(0, 0, secsTime);
        }

        #endregion Semantics_Processing


        #region Application_Call_Backs

        /* Register/Unregister for the events fired from the watcher*/

        /// <summary>
        /// This interface processes the Packets recived on the UDP channel
        /// </summary>
        public event PacketRecivedHandle PacketRecived;

        /// <summary>
        /// This interface processes the Errors recived on the UDP channel
        /// </summary>
        public event ErrorReceivedHandle ErrorReceived;

        #endregion Application_Call_Backs


        #region Connector_Interface

        /// <summary>
        /// This interface is to close the server.
        /// </summary>
        public void ShutdownServer()
        {
            // stop is set before closing so the loop ends; closing the client also makes a blocked
            // Receive throw.
            stop = true;
            if (udp != null)
            {
                udp.Close();
            }
            lsnrThread = null;
        }


        /// <summary>
        /// This interface is not supported for A 10 component
        /// </summary>
        /// <param name="pnIPAddress">IP Address on which PN is running, which
        /// was retrived from Fleetmap</param>
        /// <param name="secureServerConfiguration">TLS ServerConfig Parameters</param>
        /// <param name="mode">Subsription modes</param>
        public void StartListner(IPAddress pnIPAddress, SecureServerConfiguration secureServerConfiguration, SubscriptionType mode)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This interface starts the UDP listner thread.
        /// </summary>
        /// <param name="portNo"> Port Number on Which the thread has to be spawned.</param>
        public void StartListner(int portNo)
        {
            stop = false;
            myPort = portNo;
            lsnrThread = new Thread(new ThreadStart(Listen));
            lsnrThread.Start();
            lsnrThread.Name = "UDPPacketListenerThread";
            // Blocks the caller for 2 seconds to give the new thread time to bind the port;
            // nothing else tells the caller whether the bind worked.
            System.Threading.Thread.Sleep(2000);
        }


        /// <summary>
        /// Expects a byte array holding one packet from offset 0. Without a PacketRecived
        /// subscriber the data is not parsed. A failed cast, a parse error or an exception from a
        /// handler is reported as 300/1072.
        /// </summary>
        public void HandlePackage(Object o)
        {
            ErrorReport Er = new ErrorReport();
            try
            {
                Byte[] data = (Byte[])o;
                if (PacketRecived != null)
                {
                    PacketBase p = PacketFactory.GetPacket(data, 0);
                    p.IsPacketRecived = true;
                    PacketRecived(p);
                }
            }

            catch
            {
                Er.ErrCat = 300;
                Er.ErrorID = 1072;
                if (ErrorReceived != null)
                {
                    ErrorReceived(Er);
                }
            }
        }
        /// <summary>
        /// This interface listens for the UDP packets and handles the same.
        /// </summary>
        private void Listen()
        {
            ErrorReport Er = new ErrorReport();
            string r_source;
            r_source = GetType().ToString();
            r_source += ":Listen";
            AutoResetEvent areTimeOut = new AutoResetEvent(false);
            // Taken once when the thread starts, so elapsed time is measured from listener start,
            // not from the last datagram.
            DateTime dtTimeNow = System.DateTime.Now;

            try
            {
                // Binds myPort on all local addresses; if the bind fails, e.g. because the port is
                // in use, 300/1072 is reported and the connector counts as stopped.
                udp = new UdpClient(myPort);
            }
            catch (SocketException)
            {
                Er.ErrCat = 300;
                Er.ErrorID = 1072;
                stop = true;
                if (ErrorReceived != null)
                {
                    ErrorReceived(Er);
                }
                return;
            }
            // Any address with port 0 accepts a datagram from any sender; Receive overwrites this
            // with the sender's end point.
            IPEndPoint groupEP = new IPEndPoint(IPAddress.Any, 0);
            // Convert IP and port number into a format that the UDP library
            // can understand.
            // Create a new UDP socket which is ready to accept connections
            // from any IP and any port.

            while (!stop)
            {
                try
                {
                    // Receive blocks with no timeout; the timeout span is only compared after a
                    // datagram has arrived.
                    Byte[] data = udp.Receive(ref groupEP);

                    HandlePackage(data);

                    DateTime dtResponseTime = System.DateTime.Now;
                    TimeSpan tsResponseTime;
                    tsResponseTime = dtResponseTime.Subtract(dtTimeNow);

                    /* check if timeout has occured before shutting dwon the server*/

                    if (tsResponseTime >= m_TimeOutSpan)
                    {
                        CommonException cex = new CommonException(CommonErrorCode.PNUDPRecTimeOut);
                        cex.Source = r_source;
                        throw cex;
                    }

                    // Both this call and the finally block shut the server down, so the loop
                    // handles at most one datagram and then ends.
                    ShutdownServer();
                }

                catch (CommonException)
                {
                    Er.ErrCat = 300;
                    Er.ErrorID = 1073;
                    if (ErrorReceived != null)
                    {
                        ErrorReceived(Er);
                    }
                }

                catch (Exception)
                {
                    Er.ErrCat = 300;
                    Er.ErrorID = 1072;
                    if (ErrorReceived != null)
                    {
                        ErrorReceived(Er);
                    }
                }
                finally
                {
                    ShutdownServer();
                }
            }
        }

        /// <summary>
        /// This interface initialises the connection properties towards the PN;
        /// the client configuration is not used for UDP.
        /// </summary>
        /// <param name="pnIPAddress">IP Address on which PN is running, which
        /// was retrived from Fleetmap</param>
        /// <param name="portNumber"> Port Number on Which server daemon is listening.</param>
        /// <param name="clientConfig">Clinet configuration parameters</param>
        public void Connect(IPAddress pnIPAddress, int portNumber, SecureClientConfiguration clientConfig)
        {
            // clientConfig is not used; the work is done by the two-argument overload.
            ErrorReport Er = new ErrorReport();
            string r_source;
            r_source = GetType().ToString();
            r_source += ":Connect";
            try
            {
                Connect(pnIPAddress,portNumber);
            }
            catch (ArgumentException)
            {
                Er.ErrCat = 200;
                Er.ErrorID = 1066;
                if (ErrorReceived != null)
                {
                    ErrorReceived(Er);
                }
            }
            catch (SocketException)
            {
                Er.ErrCat = 200;
                Er.ErrorID = 1065;
                if (ErrorReceived != null)
                {
                    ErrorReceived(Er);
                }
            }
        }

        /// <summary>
        /// This interface initialised the Connection properties and establishes a 
        /// connection towards the PN.
        /// </summary>
        /// <param name="pnIPAddress">IP Address on which PN is running, which 
        /// was retrived from Fleetmap</param>
        /// <param name="portNumber">Port Number in which server daemon is listening.</param>
        public void Connect(IPAddress pnIPAddress, int portNumber)
        {
            ErrorReport Er = new ErrorReport();
            string r_source;
            r_source = GetType().ToString();
            r_source += ":Connect";

            try
            {
                ip = pnIPAddress;
                port = portNumber;
                // An existing client, such as the one the listener bound, is reused, so datagrams
                // then leave from the listening port.
                if (udp == null)
                {
                    udp = new UdpClient(AddressFamily.InterNetwork);
                }
                
            }
            catch (ArgumentException)
            {
                Er.ErrCat = 200;
                Er.ErrorID = 1066;
                if (ErrorReceived != null)
                {
                    ErrorReceived(Er);
                }
            }
            catch (SocketException)
            {
                Er.ErrCat = 200;
                Er.ErrorID = 1065;
                if (ErrorReceived != null)
                {
                    ErrorReceived(Er);
                }
            }
            
        }

        /// <summary>
        /// This interface writes the data intended to be sent on the UDP client socket
        /// </summary>
        /// <param name="dataToWrite">UDP packet buffer</param>
        public void WriteData(byte[] dataToWrite)
        {
            // Connect must have set ip and port first; any failure, including a missing address,
            // is reported as 300/1071 instead of being thrown.
            try
            {
                // Send the data stored in the buffer "Data"
                udp.Send(dataToWrite, dataToWrite.Length, ip.ToString(), port);
            }
            catch (Exception)
            {
                ErrorReport Er = new ErrorReport();
                Er.ErrCat = 300;
                Er.ErrorID = 1071;
                if (ErrorReceived != null)
                {
                    ErrorReceived(Er);
                }
            }
        }

        /// <summary>
        /// This interface is used ti check if the UDP listner thread is running.
        /// </summary>
        /// <returns>true if running, false otherwise</returns>
        public bool IsServerRunning()
        {
            // Reflects only the stop flag, which starts false, so this returns true before
            // StartListner has ever run.
            return !stop;
        }

        /// <summary>
        /// This interface is used return the Listening Port number.
        /// </summary>
        /// <returns>Port Number</returns>
        public int getPortNumber()
        {
            return myPort;
        }

        /// <summary>
        /// This interface is not provided as a part of A 10 PN component release-
        /// interface
        /// </summary>
        public void ShutdownClient()
        {
        } 
        #endregion Connector_Interface

        #region Callback_Registration

        public void RegisterIncomingPacketHandler(PacketRecivedHandle hdl)
        {
            this.PacketRecived += hdl;
        }

        public void RegisterIncomingErrorHandler(ErrorReceivedHandle hdl)
        {
            this.ErrorReceived += hdl;
        }

        #endregion Callback_Registration
    }
}
