using System;
using SSLMangrComp.Connectors;
using Pritatro.Common.CustomException;
using System.Net.Sockets;
using System.Net;
using OpenSSL;
using System.Security.Permissions;
using OpenSSL.X509;
using System.Collections.Generic;
using OpenSSL.Core;

namespace SSLMangrComp.ConnectionLayer
{
    class TLSClientConnector: IClientConnector
    {

        static TcpClient client;
        SslStream sslStream;
        X509Chain caChain;


        /// <summary>
        /// This interface is not supported in A 10 component delivery
        /// </summary>
        /// <param name="pnIPAddress"></param>
        /// <param name="portNumber"></param>
        public void Connect(IPAddress pnIPAddress, int portNumber)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This interface establishes an SSL connection towards the specified IP Address and port number.
        /// </summary>
        /// <param name="pnIPAddress">IP Address of PN</param>
        /// <param name="portNumber">PN Daemon Port Number</param>
        /// <param name="clientConfig">clinet certificates</param>
        public void Connect(IPAddress pnIPAddress, int portNumber, SecureClientConfiguration clientConfig)
        {
            if (sslStream != null)
            {
                return;
            }
            string r_source;
            r_source = GetType().ToString();
            r_source += ":Connect";

            try
            {
                OpenSSL.X509.X509Certificate remoteCert = null;
                
                X509List localCerts = new X509List();

                if (clientConfig.CACertificate != null && clientConfig.CACertificate != String.Empty)
                {
                    remoteCert = OpenSSL.X509.X509Certificate.FromDER(new BIO(Convert.FromBase64String(clientConfig.CACertificate)));
                }
                if (clientConfig.ClientCertificate != null && clientConfig.ClientKeyPassphrase != null && clientConfig.ClientCertificate != String.Empty && clientConfig.ClientKeyPassphrase != String.Empty)
                {
                    OpenSSL.X509.X509Certificate clientCert = OpenSSL.X509.X509Certificate.FromPKCS12(new BIO(Convert.FromBase64String(clientConfig.ClientCertificate)), clientConfig.ClientKeyPassphrase);
                    localCerts.Add(clientCert);
                }

                client = new TcpClient(pnIPAddress.ToString(), portNumber);

                sslStream = new SslStream(client.GetStream(), false, ValidateRemoteCert, this.clientCertificateSelectionCallback);

                
                sslStream.SetCipherList(clientConfig.CipherSuites);
                /* We are only giving one -remoteCert for the remoteCertifiate ranther than  a       Stack of certs, as we will be giving only one Root Cert.*/

                caChain = remoteCert != null ? new X509Chain(remoteCert.PEM) : new X509Chain();
                sslStream.AuthenticateAsClient(pnIPAddress.ToString(), localCerts, caChain, SslProtocols.Tls, SslStrength.All, false);
                
                if (!sslStream.IsMutuallyAuthenticated)
                {
                    ShutdownClient();
                    CommonException cex = new CommonException(CommonErrorCode.EPNCClientCertAuthNoMutualAuth);
                    cex.Source = r_source;
                    throw cex;
                }
                if (sslStream.SslProtocol != SslProtocols.Tls)
                {
                    ShutdownClient();
                    CommonException cex = new CommonException(CommonErrorCode.EPNCInvalidProtocol);
                    cex.Source = r_source;
                    throw cex;

                }
                if (sslStream.CipherStrength < 256)
                {
                    ShutdownClient();
                    CommonException cex = new CommonException(CommonErrorCode.EPNCInvalidCipherStrength);
                    cex.Source = r_source;
                    throw cex;

                }
                if (sslStream.CipherAlgorithm != CipherAlgorithmType.Aes256)
                {
                    ShutdownClient();
                    CommonException cex = new CommonException(CommonErrorCode.EPNCInvalidCipherAlgorithm);
                    cex.Source = r_source;
                    throw cex;

                }

            }
            catch (CommonException he)
            {
                throw he;
            }
            catch (Exception e)
            {
                ShutdownClient();
                throw new CommonException(CommonErrorCode.SocketException, e);
            }
        }

        /// <summary>
        /// This interface closes the client socket.
        /// </summary>
        public void ShutdownClient()
        {
            if (sslStream != null)
            {
                sslStream = null;
            }
            if (client != null)
            {
                client.Close();
            }
        }
        /// <summary>
        /// This interface writes data on the client socket.
        /// </summary>
        /// <param name="dataToWrite">buffer contaoning data intended to be sent</param>
        public void WriteData(byte[] dataToWrite)
        {
            if (sslStream != null)
            {
                sslStream.Write(dataToWrite, 0, dataToWrite.Length);
                return;
            }
            string r_source;
            r_source = GetType().ToString();
            r_source += ":WriteData";
            CommonException cex = new CommonException(CommonErrorCode.EPNclientIsNotConnected);
            cex.Source = r_source;
            throw cex;
        }
        /// <summary>
        /// This interface validates the Server Certificate Recived in the SSL handshake
        /// </summary>
        /// <param name="obj">sslStream Object</param>
        /// <param name="cert">servers SSL certificate</param>
        /// <param name="chain">Authentication chain recived from server</param>
        /// <param name="depth">depth for authentication</param>
        /// <param name="result">OpenSSL verification</param>
        /// <returns>true if validation was successful,false othewise</returns>
        public bool ValidateRemoteCert(object obj, OpenSSL.X509.X509Certificate cert, OpenSSL.X509.X509Chain chain, int depth, VerifyResult result)
        {
            bool bOK = false;

            string r_source;
            r_source = GetType().ToString();
            r_source += ":ValidateRemoteCert";

            switch (result)
            {
                case VerifyResult.X509_V_OK:
                    {
                        bOK = true;
                        break;
                    }
                case VerifyResult.X509_V_ERR_CERT_NOT_YET_VALID:
                case VerifyResult.X509_V_ERR_ERROR_IN_CERT_NOT_BEFORE_FIELD:
                    {
                        bOK = false;
                        CommonException cex = new CommonException(CommonErrorCode.EPNCErrCertNotYetValid);
                        cex.Source = r_source;
                        throw cex;
                    }
                case VerifyResult.X509_V_ERR_CERT_HAS_EXPIRED:
                case VerifyResult.X509_V_ERR_ERROR_IN_CERT_NOT_AFTER_FIELD:
                    {
                        bOK = false;
                        CommonException cex = new CommonException(CommonErrorCode.EPNCErrCertExpired);
                        cex.Source = r_source;
                        throw cex;
                    }
                case VerifyResult.X509_V_ERR_DEPTH_ZERO_SELF_SIGNED_CERT:
                    {
                        bOK = false; // a self-signed leaf present in the trusted store verifies as X509_V_OK
                        if (!bOK)
                        {
                            CommonException cex = new CommonException(CommonErrorCode.EPNCErrCertAuth);
                            cex.Source = r_source;
                            throw cex;
                        }
                        break;
                    }
                case VerifyResult.X509_V_ERR_UNABLE_TO_GET_ISSUER_CERT:
                case VerifyResult.X509_V_ERR_UNABLE_TO_GET_ISSUER_CERT_LOCALLY:
                case VerifyResult.X509_V_ERR_UNABLE_TO_VERIFY_LEAF_SIGNATURE:
                case VerifyResult.X509_V_ERR_SELF_SIGNED_CERT_IN_CHAIN:
                case VerifyResult.X509_V_ERR_CERT_UNTRUSTED:
                    {
                        bOK = CheckCert(cert, caChain);
                        break;
                    }
                default:// any other verification error rejects the certificate
                    {
                        break;
                    }
            }

            return bOK;
        }

        /// <summary>
        /// This interface validates the certificate chain recived from the server.
        /// </summary>
        /// <param name="sender">SslStream Object</param>
        /// <param name="targetHost">pnIPAddrs</param>
        /// <param name="localCerts">local Certifiate Chain(null)</param>
        /// <param name="remoteCert">Remote Certifcate Stack</param>
        /// <param name="acceptableIssuers">Definition of the identity of the potential certificate authorities
        /// Not used</param>
        /// <returns>Localy configured client certfificate</returns>
        public OpenSSL.X509.X509Certificate clientCertificateSelectionCallback(
                    object sender,
                    string targetHost,
                    OpenSSL.X509.X509List localCerts,
                    OpenSSL.X509.X509Certificate remoteCert,
                    string[] acceptableIssuers)
        {
            OpenSSL.X509.X509Certificate retval = null;
            for (int i = 0; i < acceptableIssuers.GetLength(0); i++)
            {

                X509Name Issuer = new X509Name(acceptableIssuers[i]);
                foreach (OpenSSL.X509.X509Certificate cert in localCerts)
                {
                    if (cert.Issuer.CompareTo(Issuer) == 0)
                    {
                        retval = cert;
                        break;
                    }
                }
                Issuer.Dispose();
            }
            return retval;
        }

        /// <summary>
        /// This interface checks the remote certificte against the configured CA certificates.
        /// </summary>
        /// <param name="cert">Remote Certificate</param>
        /// <param name="chain">Configured Certifcate Chain</param>
        /// <returns>True if validation was successful, false otherwise. </returns>
        public bool CheckCert(OpenSSL.X509.X509Certificate cert, X509Chain chain)
        {
            bool bRetValue = false;
            if (cert != null && chain != null)
            {
                for (int i = 0; i < chain.Count; i++)
                {
                    if (cert == chain[i])
                    {
                        bRetValue = true;
                        break;
                    }
                }
            }
            return bRetValue;
        }
    }

}
