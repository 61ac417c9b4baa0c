/*
 * Runs a TLS accept loop on its own thread: StartListner loads the server certificate and key, the
 * CA and the cipher list, binds a listener to a port the system picks, and starts Listen. Each
 * accepted connection is handshaken on that thread, then read on a new thread by a TCPWorker kept
 * in readWorkers so ShutdownServer can close it. TLSServerWatcher reuses it on the loopback
 * address.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using OpenSSL;
using OpenSSL.Core;
using OpenSSL.X509;
using Pritatro.Common.CustomException;

namespace SSLMangrComp.ConnectionLayer
{
    /// <summary>
    /// The TLS listener the PN sends Reliable notifications to: it accepts a connection, authenticates both ends with the
    /// SecureServerConfiguration and reads the length-prefixed packets on a TCPWorker. The handlers and their
    /// events are those of the TCP listener.
    /// </summary>
    class TLSServerListener : TCPServerListener, SSLMangrComp.IServerListener
    {
        /// <summary>
        /// Certificate with its private key, parsed from the PKCS#12 blob and reused for every
        /// handshake until the next StartListner.
        /// </summary>
        private OpenSSL.X509.X509Certificate m_serverCert;
        private X509Chain m_caCerts;
        private string m_cipherList;

        public void StartListner(IPAddress ipAddress, SecureServerConfiguration secureServerConfiguration, SubscriptionType mode)
        {
            // Stopping any earlier listener first lets a second call replace it; if a certificate
            // fails to decode after this, the exception reaches the caller and nothing listens.
            ShutdownServer();
            m_serverCert = OpenSSL.X509.X509Certificate.FromPKCS12(new BIO(Convert.FromBase64String(secureServerConfiguration.ServerCertificate)),
                secureServerConfiguration.ServerKeyPassphrase);
            m_caCerts = new X509Chain(OpenSSL.X509.X509Certificate.FromDER(new BIO(Convert.FromBase64String(secureServerConfiguration.CACertificate))).PEM);
            m_cipherList = secureServerConfiguration.CipherSuites;

            m_stop = false;
            // Port 0 lets the system choose; callers read the real port with getPortNumber. The
            // backlog below allows 20 pending connections.
            m_listener = new TcpListener(ipAddress, 0);
            m_listener.Start(20);
            _lsnrThread = new Thread(new ThreadStart(Listen));
            _lsnrThread.Start();
        }

        private void Listen()
        {
            // Kept locally so this loop stays on the listener it was started with even if
            // m_listener is later replaced.
            TcpListener listener = m_listener;
            while (!m_stop)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    // A socket error after ShutdownServer set m_stop is the expected way out of
                    // AcceptTcpClient and is not reported.
                    if (!m_stop)
                    {
                        Report(CommonErrorCode.SSL_TLSServerThreadFailed);
                    }
                    return;
                }

                try
                {
                    SslStream sslStream = new SslStream(client.GetStream(), false, ValidateRemoteCert, null);
                    sslStream.SetCipherList(m_cipherList);
                    // The handshake runs on the listening thread before the next accept; true
                    // requires the peer to present a certificate, which ValidateRemoteCert then
                    // judges.
                    sslStream.AuthenticateAsServer(m_serverCert, true, m_caCerts, SslProtocols.Tls, SslStrength.All, false);

                    TCPWorker worker = new TCPWorker(client, sslStream);
                    // Handlers are attached and the worker listed before its thread starts, so
                    // none of its packets or errors is missed and ShutdownServer can close it.
                    worker.ReadPacketReceived += OnWorkerPacket;
                    worker.ErrorReceived += OnErrorReceived;
                    lock (readWorkers)
                    {
                        readWorkers.Add(worker);
                    }
                    new Thread(new ThreadStart(worker.Read)).Start();
                }
                catch (Exception)
                {
                    // A failed handshake closes only this connection; the loop goes on accepting.
                    client.Close();
                    Report(CommonErrorCode.SSL_TLSServerInternalfailure);
                }
            }
        }

        /// <summary>
        /// Only a peer certificate signed by the configured CA and in date is accepted.
        /// </summary>
        private bool ValidateRemoteCert(object sender, OpenSSL.X509.X509Certificate cert, X509Chain chain, int depth, VerifyResult result)
        {
            return result == VerifyResult.X509_V_OK;
        }

        private void Report(CommonErrorCode code)
        {
            ErrorReport er = new ErrorReport();
            // Category 200 marks a link error; the report goes to the same OnErrorReceived handler
            // the workers' errors use.
            er.ErrCat = 200u;
            er.ErrorID = (uint)code;
            OnErrorReceived(er);
        }
    }

    /// <summary>
    /// The TLS listener of LinkManagerWatcher (Secure mode), bound to the loopback address.
    /// </summary>
    class TLSServerWatcher : TLSServerListener, IServerWatcher
    {
        public new void StartListener(PNConnectionInfo connInfo)
        {
            // Keeps the connection info, then listens on loopback with its TLS server settings.
            serverInfo = connInfo;
            StartListner(IPAddress.Loopback, connInfo.TLSServerConfig, connInfo.PNConnectionConfig.SubscriptionMode);
        }
    }
}
