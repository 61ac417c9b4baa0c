/*
 * Opens a TLS client connection to a configured IP and port and then sends data over it. Connect
 * builds the CA certificate and client certificate from Base64 settings, opens the TCP socket and
 * runs the handshake with two callbacks. It then rejects the session unless it is mutually
 * authenticated, uses TLS, has a strength of at least 256 and uses AES-256. ValidateRemoteCert and
 * CheckCert decide trust against the CA chain stored by Connect. ShutdownClient clears the stream
 * so a later Connect can run again, and WriteData fails once the stream is cleared.
 */
using System;
using System.Net;
using System.Net.Sockets;

using SSLMangrComp.Connectors;

using OpenSSL;
using OpenSSL.X509;
using OpenSSL.Crypto;
using OpenSSL.Core;


namespace SSLMangrComp.ConnectionLayer
{
    class TLSClientWatcher : IClientWatcher
    {
        /// <summary>
        /// Static, so every instance of this class shares one TcpClient, and ShutdownClient on any
        /// instance closes it.
        /// </summary>
        private static TcpClient client = null;
        /// <summary>
        /// Non-null means connected: Connect returns early on it and WriteData refuses to write
        /// without it.
        /// </summary>
        private SslStream sslStream;

        private SecureClientConfiguration clientConfig;
        /// <summary>
        /// Kept as a field because ValidateRemoteCert reads it through CheckCert during the
        /// handshake, after Connect has built it.
        /// </summary>
        private X509Chain caChain;


        public TLSClientWatcher()
        {
        }

        public void Connect(PNConnectionInfo connInfo)
        {
            IPAddress PNip = connInfo.PNConnectionConfig.PnIp;
            Int32 PNport = connInfo.PNConnectionConfig.PnPort;

            // Assigned before the already-connected check, so a repeated call replaces the stored
            // configuration even though it then returns without reconnecting.
            clientConfig = connInfo.TLSClientConfig;

            if (sslStream != null)
            {
                //This is already connected!
                return;
            }

            try
            {
                // Create Certificates
                X509Certificate cACert = null;
                X509List localCerts = new X509List();

                //Create credentials from Base64 encoded string configured in app.config
                if (clientConfig.CACertificate != null && clientConfig.CACertificate != String.Empty)
                {
                    // The CA setting is read as Base64-encoded DER; an invalid string throws here
                    // and ends as SOCKETERROR through the general catch.
                    cACert = X509Certificate.FromDER(new OpenSSL.Core.BIO(Convert.FromBase64String(clientConfig.CACertificate)));
                }

                // A client certificate is loaded only when both the certificate and its passphrase
                // are non-empty; otherwise localCerts stays empty and the selection callback can
                // only return null.
                if (clientConfig.ClientCertificate != null && clientConfig.ClientKeyPassphrase != null
                    && clientConfig.ClientCertificate != String.Empty && clientConfig.ClientKeyPassphrase != String.Empty)
                {
                    // The setting is read as a Base64 PKCS#12 bundle that is unlocked with the
                    // configured passphrase.
                    X509Certificate clientCert = X509Certificate.FromPKCS12(new OpenSSL.Core.BIO(Convert.FromBase64String(clientConfig.ClientCertificate)), clientConfig.ClientKeyPassphrase);
                    localCerts.Add(clientCert);
                }

                // This constructor connects at once, so a refused or unreachable endpoint throws
                // here and is reported as SOCKETERROR.
                client = new TcpClient(PNip.ToString(), PNport);

                sslStream = new SslStream(client.GetStream(), false,
                    new RemoteCertificateValidationHandler(ValidateRemoteCert),
                    new LocalCertificateSelectionHandler(clientCertificateSelectionCallback));

                sslStream.SetCipherList(clientConfig.CipherSuites);

                // Without a CA certificate the chain is empty, and CheckCert can then never find
                // the peer certificate in it.
                caChain = cACert != null ? new X509Chain(cACert.PEM) : new X509Chain();
                // The IP string doubles as the target host name, and only the TLS protocol value
                // is offered.
                sslStream.AuthenticateAsClient(PNip.ToString(), localCerts, caChain,
                    SslProtocols.Tls, SslStrength.All, false);

                // The four checks run in order and each shuts the connection down before throwing
                // its own code. For example, a mutually authenticated TLS session with 128-bit AES
                // passes the first two and fails the strength check with INSUFFICIENT_CIPHER.
                if (!sslStream.IsMutuallyAuthenticated)
                {
                    //Shut down TLS connection
                    ShutdownClient();

                    Pritatro.Common.CustomException.CommonException ex = new Pritatro.Common.CustomException.CommonException(Pritatro.Common.CustomException.CommonErrorCode.MUTUALAUTH_FAILED);
                    throw ex;
                }

                if (sslStream.SslProtocol != SslProtocols.Tls)
                {
                    //Shut down TLS connection
                    ShutdownClient();

                    Pritatro.Common.CustomException.CommonException ex = new Pritatro.Common.CustomException.CommonException(Pritatro.Common.CustomException.CommonErrorCode.ILLEGAL_PROTO);
                    throw ex;

                }

                //Min strength of TLS
                if (sslStream.CipherStrength < 256)
                {
                    //Shut down TLS connection
                    ShutdownClient();

                    Pritatro.Common.CustomException.CommonException ex = new Pritatro.Common.CustomException.CommonException(Pritatro.Common.CustomException.CommonErrorCode.INSUFFICIENT_CIPHER);
                    throw ex;
                }

                // Cipher Suie check - TLS_RSA_WITH_AES_256_CBC_SHA
                if (sslStream.CipherAlgorithm != CipherAlgorithmType.Aes256)
                {
                    //Shut down TLS connection
                    ShutdownClient();

                    Pritatro.Common.CustomException.CommonException ex = new Pritatro.Common.CustomException.CommonException(Pritatro.Common.CustomException.CommonErrorCode.UNSUPPORTED_CIPHER);
                    throw ex;
                }
            }
            catch (Pritatro.Common.CustomException.CommonException ex)
            {
                // Catching the custom exception first stops the general catch below from
                // rewrapping these codes as SOCKETERROR.
                throw ex;
            }
            catch (Exception ex)
            {
                // Failures that are not custom exceptions, including a failed handshake, close the
                // socket and are wrapped with the original error as the inner exception.
                ShutdownClient();

                throw new Pritatro.Common.CustomException.CommonException(Pritatro.Common.CustomException.CommonErrorCode.SOCKETERROR, ex);
            }
        }

        public void ShutdownClient()
        {
            try
            {
                if (sslStream != null)
                {
                    // The stream is only dropped, not closed; clearing it is what lets Connect
                    // pass its already-connected check again.
                    sslStream = null;
                }

                if (client != null)
                {
                    // Errors from closing are swallowed by the empty catch, so shutdown never
                    // throws.
                    client.Close();
                }
            }
            catch
            {

            }

        }

        /// <param name="dataToWrite"></param>
        public void WriteData(Byte[] dataToWrite)
        {
            // Writing before Connect or after ShutdownClient throws DATARWERROR with no inner
            // exception, while a failed write wraps the underlying error.
            if (sslStream != null)
            {
                try
                {
                    sslStream.Write(dataToWrite, 0, dataToWrite.Length);
                }
                catch (Exception ex)
                {
                    throw new Pritatro.Common.CustomException.CommonException(Pritatro.Common.CustomException.CommonErrorCode.DATARWERROR, ex);
                }
            }
            else
            {
                throw new Pritatro.Common.CustomException.CommonException(Pritatro.Common.CustomException.CommonErrorCode.DATARWERROR);
            }
        }

        /// <param name="obj"></param>
        /// <param name="cert"></param>
        /// <param name="chain"></param>
        /// <param name="depth"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool ValidateRemoteCert(Object obj, X509Certificate cert, OpenSSL.X509.X509Chain chain, int depth, VerifyResult result)
        {
            bool validationResult = false;

            // Validity-period errors throw their own codes. A self-signed peer certificate passes
            // only if it is in caChain and throws otherwise. The listed issuer and trust errors
            // fall back to the same lookup but return false instead of throwing. Any result not
            // listed yields false.
            switch (result)
            {
                case VerifyResult.X509_V_OK:
                    {
                        validationResult = true;
                        break;
                    }
                case VerifyResult.X509_V_ERR_CERT_NOT_YET_VALID:
                case VerifyResult.X509_V_ERR_ERROR_IN_CERT_NOT_BEFORE_FIELD:
                    {
                        validationResult = false;
                        Pritatro.Common.CustomException.CommonException ex = new Pritatro.Common.CustomException.CommonException(Pritatro.Common.CustomException.CommonErrorCode.VERIFY_CERTSIGNERR);
                        throw ex;
                    }
                case VerifyResult.X509_V_ERR_CERT_HAS_EXPIRED:
                case VerifyResult.X509_V_ERR_ERROR_IN_CERT_NOT_AFTER_FIELD:
                    {
                        validationResult = false;
                        Pritatro.Common.CustomException.CommonException ex = new Pritatro.Common.CustomException.CommonException(Pritatro.Common.CustomException.CommonErrorCode.VERIFY_CERTDIVERR);
                        throw ex;
                    }
                case VerifyResult.X509_V_ERR_DEPTH_ZERO_SELF_SIGNED_CERT:
                    {
                        validationResult = CheckCert(cert, caChain);
                        if (!validationResult)
                        {
                            Pritatro.Common.CustomException.CommonException ex = new Pritatro.Common.CustomException.CommonException(Pritatro.Common.CustomException.CommonErrorCode.VERIFY_CERTNOTTRUSTED);
                            throw ex;
                        }

                        break;
                    }
                case VerifyResult.X509_V_ERR_UNABLE_TO_GET_ISSUER_CERT:
                case VerifyResult.X509_V_ERR_SELF_SIGNED_CERT_IN_CHAIN:
                case VerifyResult.X509_V_ERR_UNABLE_TO_GET_ISSUER_CERT_LOCALLY:
                case VerifyResult.X509_V_ERR_UNABLE_TO_VERIFY_LEAF_SIGNATURE:
                case VerifyResult.X509_V_ERR_CERT_UNTRUSTED:
                    {
                        validationResult = CheckCert(cert, caChain);
                        break;
                    }
            }

            return validationResult;
        }


        /// <summary>
        ///             
        /// The decision to proceed with the authentication process is based on whether the client 
        /// has a client certificate and what client certificates are acceptable, 
        /// using client side Local Certificate Selection Callback.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="targetHost"></param>
        /// <param name="localCerts"></param>
        /// <param name="remoteCert"></param>
        /// <param name="acceptableIssuers"></param>
        /// <returns></returns>
        public X509Certificate clientCertificateSelectionCallback(Object sender, string targetHost,
            X509List localCerts, X509Certificate remoteCert, string[] acceptableIssuers)
        {
            X509Certificate selectedCert = null;

            // The break only leaves the inner loop, so every acceptable issuer is scanned and a
            // later match overwrites an earlier one. For issuers [A, B] with local certificates
            // issued by both, the one from B is returned; with no match the result is null.
            for (int i = 0; i < acceptableIssuers.GetLength(0); i++)
            {
                X509Name iissuerName = new X509Name(acceptableIssuers[i]);
                foreach (X509Certificate cert in localCerts)
                {
                    if (cert.Issuer.CompareTo(iissuerName) == 0)
                    {
                        selectedCert = cert;
                        break;
                    }
                }

                // Each parsed issuer name is disposed before the next issuer is parsed.
                iissuerName.Dispose();
            }
            return selectedCert;
        }

        /// <summary>
        /// Checks the cert for authentication when the cert for validate is in the chain,
        /// in this case the authentication suucedes.
        /// </summary>
        /// <param name="cert"></param>
        /// <param name="chain"></param>
        /// <returns></returns>
        public bool CheckCert(X509Certificate cert, OpenSSL.X509.X509Chain chain)
        {
            bool validationResult = false;
            // A null certificate or chain gives false without searching.
            if ((cert != null) && (chain != null))
            {
                foreach (X509Certificate cert1 in chain)
                {
                    // Trust is decided by the == operator between the peer certificate and each
                    // chain entry; an empty chain gives false.
                    if (cert == cert1)
                    {
                        validationResult = true;
                        break;
                    }
                }
            }
            return validationResult;
        }


    }
}
