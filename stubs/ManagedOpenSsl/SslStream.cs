// Stand-in for OpenSSL.NET (ManagedOpenSsl): the TLS stream SSLMangrComp uses, over Mono's TLS provider
// (Mono.Security.Interface). It restricts the offered suites to SetCipherList, checks the peer certificate against the
// given CA certificates and hands the result to the validation callback as OpenSSL would, and reports the negotiated
// suite from the provider's connection info (Mono's own SslStream always says None/128).
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using Mono.Security.Interface;
using OpenSSL.Crypto;
using OpenSSL.X509;
using Sys = System.Security.Cryptography.X509Certificates;

namespace OpenSSL
{
    public enum SslProtocols
    {
        None,
        Ssl3,
        Tls
    }

    /// <summary>
    /// Only All exists here, and both AuthenticateAs methods ignore the strength. OpenSSL.NET also
    /// has High, Medium and Low.
    /// </summary>
    public enum SslStrength
    {
        All
    }

    public enum CipherAlgorithmType
    {
        None,
        TripleDes,
        Aes128,
        Aes256
    }

    public delegate bool RemoteCertificateValidationHandler(object sender, X509Certificate cert, X509Chain chain, int depth, VerifyResult result);

    public delegate X509Certificate LocalCertificateSelectionHandler(object sender, string targetHost, X509List localCerts,
        X509Certificate remoteCert, string[] acceptableIssuers);

    public class SslStream : Stream
    {
        private readonly Stream m_inner;
        private readonly bool m_leaveOpen;
        private readonly RemoteCertificateValidationHandler m_remoteValidation;
        private readonly LocalCertificateSelectionHandler m_localSelection;
        private CipherSuiteCode[] m_ciphers;
        private X509List m_localCerts = new X509List();
        private X509List m_trusted = new X509List();
        private bool m_clientCertRequired;
        private Exception m_callbackError;
        private IMonoSslStream m_ssl;

        public SslStream(Stream stream, bool leaveInnerStreamOpen, RemoteCertificateValidationHandler remoteCertificateValidationCallback,
            LocalCertificateSelectionHandler localCertificateSelectionCallback)
        {
            m_inner = stream;
            m_leaveOpen = leaveInnerStreamOpen;
            m_remoteValidation = remoteCertificateValidationCallback;
            m_localSelection = localCertificateSelectionCallback;
        }

        /// <summary>Restricts the suites offered or accepted to an OpenSSL cipher list ("AES256-SHA:AES128-SHA").</summary>
        public void SetCipherList(string cipherList)
        {
            m_ciphers = CipherNames.FromOpenSslList(cipherList);
        }

        public void AuthenticateAsClient(string targetHost, X509List certificates, X509Chain caCertificates,
            SslProtocols enabledSslProtocols, SslStrength sslStrength, bool checkCertificateRevocation)
        {
            m_localCerts = certificates ?? new X509List();
            m_trusted = caCertificates ?? new X509List();
            var settings = CreateSettings();
            settings.ClientCertificateSelectionCallback = OnSelectClientCertificate;
            var collection = new Sys.X509CertificateCollection();
            foreach (X509Certificate cert in m_localCerts)
            {
                collection.Add(cert.Certificate);
            }
            Authenticate(settings, ssl => ssl.AuthenticateAsClientAsync(targetHost, collection, ToSystem(enabledSslProtocols), false));
        }

        public void AuthenticateAsServer(X509Certificate serverCertificate, bool clientCertificateRequired, X509Chain caCertificates,
            SslProtocols enabledSslProtocols, SslStrength sslStrength, bool checkCertificateRevocation)
        {
            m_trusted = caCertificates ?? new X509List();
            m_clientCertRequired = clientCertificateRequired;
            var settings = CreateSettings();
            var issuers = new List<string>();
            foreach (X509Certificate ca in m_trusted)
            {
                issuers.Add(ca.Certificate.Subject);
            }
            settings.ClientCertificateIssuers = issuers.ToArray();
            Authenticate(settings, ssl => ssl.AuthenticateAsServerAsync(serverCertificate.Certificate, clientCertificateRequired,
                ToSystem(enabledSslProtocols), false));
        }

        public bool IsMutuallyAuthenticated
        {
            get { return m_ssl.IsMutuallyAuthenticated; }
        }

        public SslProtocols SslProtocol
        {
            get
            {
                var protocol = m_ssl.SslProtocol;
                if ((protocol & (System.Security.Authentication.SslProtocols.Tls | System.Security.Authentication.SslProtocols.Tls11
                    | System.Security.Authentication.SslProtocols.Tls12)) != 0)
                {
                    return SslProtocols.Tls;
                }
                return protocol == System.Security.Authentication.SslProtocols.Ssl3 ? SslProtocols.Ssl3 : SslProtocols.None;
            }
        }

        public int CipherStrength
        {
            get { return CipherNames.Strength(m_ssl.GetConnectionInfo().CipherSuiteCode); }
        }

        public CipherAlgorithmType CipherAlgorithm
        {
            get { return CipherNames.Algorithm(m_ssl.GetConnectionInfo().CipherSuiteCode); }
        }

        private MonoTlsSettings CreateSettings()
        {
            var settings = new MonoTlsSettings();
            settings.EnabledCiphers = m_ciphers;
            settings.RemoteCertificateValidationCallback = OnRemoteCertificate;
            return settings;
        }

        private void Authenticate(MonoTlsSettings settings, Func<IMonoSslStream, Task> handshake)
        {
            m_ssl = MonoTlsProviderFactory.GetProvider().CreateSslStream(m_inner, m_leaveOpen, settings);
            try
            {
                handshake(m_ssl).GetAwaiter().GetResult();
            }
            catch (Exception)
            {
                // An exception of the caller's own callback comes through as it was thrown.
                if (m_callbackError != null)
                {
                    ExceptionDispatchInfo.Capture(m_callbackError).Throw();
                }
                throw;
            }
        }

        private bool OnRemoteCertificate(string targetHost, Sys.X509Certificate certificate, Sys.X509Chain chain, MonoSslPolicyErrors errors)
        {
            if (certificate == null)
            {
                return !m_clientCertRequired && m_ssl.IsServer;
            }
            var leaf = new Sys.X509Certificate2(certificate);
            X509Certificate issuer;
            VerifyResult result = CipherNames.Verify(leaf, m_trusted, out issuer);
            if (m_remoteValidation == null)
            {
                return result == VerifyResult.X509_V_OK;
            }
            var verified = new X509Chain();
            verified.Add(new X509Certificate(leaf));
            if (issuer != null)
            {
                verified.Add(new X509Certificate(issuer.Certificate));
            }
            try
            {
                // The callback runs once, for the leaf at depth 0, with a chain of the leaf and
                // its direct issuer. OpenSSL calls its verify callback for each certificate of the
                // chain.
                return m_remoteValidation(this, new X509Certificate(leaf), verified, 0, result);
            }
            catch (Exception e)
            {
                m_callbackError = e;
                throw;
            }
        }

        private Sys.X509Certificate OnSelectClientCertificate(string targetHost, Sys.X509CertificateCollection localCertificates,
            Sys.X509Certificate remoteCertificate, string[] acceptableIssuers)
        {
            if (m_localSelection == null)
            {
                return localCertificates.Count > 0 ? localCertificates[0] : null;
            }
            try
            {
                X509Certificate remote = remoteCertificate == null ? null : new X509Certificate(new Sys.X509Certificate2(remoteCertificate));
                X509Certificate chosen = m_localSelection(this, targetHost, m_localCerts, remote, acceptableIssuers ?? new string[0]);
                return chosen == null ? null : chosen.Certificate;
            }
            catch (Exception e)
            {
                m_callbackError = e;
                throw;
            }
        }

        private static System.Security.Authentication.SslProtocols ToSystem(SslProtocols protocols)
        {
            return protocols == SslProtocols.Ssl3 ? System.Security.Authentication.SslProtocols.Ssl3
                : System.Security.Authentication.SslProtocols.Tls | System.Security.Authentication.SslProtocols.Tls11
                  | System.Security.Authentication.SslProtocols.Tls12;
        }

        #region Stream

        public override int Read(byte[] buffer, int offset, int count)
        {
            return m_ssl.AuthenticatedStream.Read(buffer, offset, count);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            m_ssl.AuthenticatedStream.Write(buffer, offset, count);
        }

        public override void Flush()
        {
            m_ssl.AuthenticatedStream.Flush();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_ssl != null)
            {
                m_ssl.AuthenticatedStream.Dispose();
            }
            else if (disposing && !m_leaveOpen)
            {
                m_inner.Dispose();
            }
            base.Dispose(disposing);
        }

        public override bool CanRead
        {
            get { return m_ssl != null && m_ssl.CanRead; }
        }

        public override bool CanWrite
        {
            get { return m_ssl != null && m_ssl.CanWrite; }
        }

        public override bool CanSeek
        {
            get { return false; }
        }

        public override long Length
        {
            get { throw new NotSupportedException(); }
        }

        public override long Position
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
