/*
 * Accepts TCP clients on a background thread and turns each connection into a TCPWorker that reads
 * on its own thread. Packets decoded by the workers are forwarded to PacketRecived subscribers
 * under a shared static lock, while accept failures go to ErrorReceived subscribers. StartListener
 * must run before anything is accepted; it first calls ShutdownServer, then starts the listen
 * thread.
 */
using System;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using SSLMangrComp.Packets;
using Pritatro.Common.CustomException;
using System.Runtime.ConstrainedExecution;

namespace SSLMangrComp.ConnectionLayer
{
    class TCPServerListener : ServerBase, IServerWatcher
    {
 
        #region EventDeclarations

        public event PacketRecivedHandle PacketRecived;
        public event ErrorReceivedHandle ErrorReceived;

        #endregion
        public void StartListener(PNConnectionInfo connInfo)
        {
            serverInfo = connInfo;
            ShutdownServer(); 
            _lsnrThread = new Thread(new ThreadStart(Listen));
           
            _lsnrThread.Start();

            Thread.Sleep(500);
        }

       
        private void Listen()
        {
            ErrorReport er;
            er = new ErrorReport();
            string mthdName = this.GetType().ToString();
            mthdName += ":Listen";
            TcpClient client = null;

            try
            {
                //If ShutDownServer is called and the _listenLock is not free blocks the delete operation 
                lock (m_listenLock) 
                {
                    m_stop = false;
                    // Binds every local interface on port 0, so the operating system picks a free
                    // port rather than m_portNumber; 20 is the pending-connection backlog.
                    m_listener = new TcpListener(IPAddress.Any,0);
                    m_listener.Start(20);
                    while (!m_stop)
                    {
                        // Blocks until a client connects; each worker is started on its own thread
                        // before it is tracked in readWorkers.
                        client = m_listener.AcceptTcpClient();
                        Thread.Sleep(500);
                        TCPWorker w = new TCPWorker(client);
                        w.ReadPacketReceived += OnWorkerPacket;
                        Thread t = new Thread(new ThreadStart(w.Read));
                        t.Start();
                        readWorkers.Add(w);
                        
                    }
                    m_listener.Stop();
                }
            }
            catch (Exception ex)
            {
                if (ex is SocketException)
                {
                    SocketException sockEx = (SocketException)ex;
                    // An Interrupted error, as raised when a blocking accept is cancelled, ends
                    // the thread without reporting anything.
                    if (sockEx.ErrorCode == (int)SocketError.Interrupted)
                    {
                        return;
                    }
                }
                // Any other failure is reported with category 200 straight to ErrorReceived,
                // bypassing errorLock, and the server is then shut down.
                er.ErrCat = 200u;
                if (null != ErrorReceived)
                {
                    ErrorReceived(er);
                } 
                ShutdownServer();
            }
        }

        public void RegisterIncomingPacketHandler(PacketRecivedHandle hdl)
        {
            PacketRecived += hdl;
        }

        public void RegisterIncomingErrorHandler(ErrorReceivedHandle hdl)
        {
            ErrorReceived += hdl;
        }

        #region InternalcallMethodReceivers

        /// <summary>
        /// Serializes delivery so subscribers see one packet at a time even when several worker
        /// threads receive at once; the lock is static, so every listener instance shares it.
        /// </summary>
        protected void OnWorkerPacket(PacketBase packet)
        {
            lock (packetLock)
            {
                if (null != PacketRecived)
                {
                    PacketRecived(packet);
                }
            }
        }

        protected void OnErrorReceived(ErrorReport error)
        {
            lock (errorLock)
            {
                if (null != ErrorReceived)
                {
                    ErrorReceived(error);
                }
            }
        }
        #endregion
    }
}
