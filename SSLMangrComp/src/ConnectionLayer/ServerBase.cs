using Microsoft.Win32.SafeHandles;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using SSLMangrComp.Packets;
using System.Net.Sockets;
using System.Net;
using SSLMangrComp;
using System.Threading;
using Pritatro.Common.CustomException;
using SSLMangrComp.ConnectionLayer;

namespace  SSLMangrComp.ConnectionLayer
{
    abstract partial class ServerBase
    {
        #region Private Members

        /// <summary>
        /// Thread running the accept loop; StartListener replaces it on each call after shutting
        /// the previous server down. The lock objects below are static, so listening and callback
        /// dispatch are serialized across every server instance, not per instance.
        /// </summary>
        protected Thread _lsnrThread;
        /// <summary>
        /// Settings from the last StartListener call. Listen binds to any address with port 0, so
        /// the operating system picks the port.
        /// </summary>
        protected PNConnectionInfo serverInfo;    

        /// <summary>
        /// This is the port number for which the server listens on.
        /// </summary>
        protected int m_portNumber;
        /// <summary>
        /// TcpListner class is used to listen for the incoming client requests.
        /// </summary>
        protected TcpListener m_listener;
        /// <summary>
        /// To indicate this process is stopped or not.
        /// </summary>
        protected bool m_stop;
        /// <summary>
        /// Maintain the List of clients till the client connection is closed.
        /// </summary>
        protected List<IServerWorker> readWorkers;
        /// <summary>
        /// When the client disconnected, the corresponding client is removed from this list.
        /// </summary>
        protected List<IServerWorker> deleteWorkers;
       
        /// <summary>
        /// When server is disconnected, we have to make sure that the listen is done before closing the server whch is done using this object.
        /// </summary>
        protected static readonly object m_listenLock;

        /// <summary>
        /// PacketLock is to provide serilization while informing packets to users.
        /// </summary>
        protected static readonly object packetLock;
        /// <summary>
        /// Error lock is to serialize the error rereporting to the callbacks.
        /// </summary>
        protected static readonly object errorLock;
 

        #endregion

        /// <summary>
        /// Accepting remote connections from outside network.
        /// Used this makes this Device as a server
        /// </summary>
        static readonly IPAddress m_ipAddress = IPAddress.Any;
    }
}
