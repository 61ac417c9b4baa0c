using System.Collections.Generic;
using System.Net;
using System.Threading;

namespace SSLMangrComp.ConnectionLayer
{
    // The other half of ServerBase: its locks and worker lists, and the stop, state and port of the listener.
    abstract partial class ServerBase
    {
        static ServerBase()
        {
            m_listenLock = new object();
            packetLock = new object();
            errorLock = new object();
        }

        protected ServerBase()
        {
            readWorkers = new List<IServerWorker>();
            deleteWorkers = new List<IServerWorker>();
        }

        /// <summary>
        /// Stops listening, waits for the listening thread and closes the open connections.
        /// </summary>
        public void ShutdownServer()
        {
            // IsServerRunning reports false from here on, even while connections are still being
            // closed below.
            m_stop = true;
            if (m_listener != null)
            {
                m_listener.Stop();
            }
            // Skips the join when called on the listener thread, which would otherwise wait on
            // itself; other callers wait at most 2 seconds.
            if (_lsnrThread != null && _lsnrThread != Thread.CurrentThread)
            {
                _lsnrThread.Join(2000);
            }
            lock (readWorkers)
            {
                foreach (IServerWorker worker in readWorkers)
                {
                    worker.Close();
                }
                readWorkers.Clear();
            }
        }

        public bool IsServerRunning()
        {
            return m_listener != null && !m_stop;
        }

        /// <summary>
        /// The port the listener is bound to (the listeners bind port 0 and take what the system gives).
        /// </summary>
        public int getPortNumber()
        {
            // Before a listener exists this falls back to the stored port number.
            return m_listener == null ? m_portNumber : ((IPEndPoint)m_listener.LocalEndpoint).Port;
        }
    }
}
