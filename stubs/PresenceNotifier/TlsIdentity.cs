// Stand-in for the Presence Notifier server: its TLS identity (certificate and key, the CA it trusts, its cipher list),
// used for the subscriptions it accepts and the notification connections it opens; both ends are authenticated.
using System.IO;
using OpenSSL;
using OpenSSL.Core;
using OpenSSL.X509;

namespace PresenceNotifier
{
    internal class TlsIdentity
    {
        private readonly X509Certificate m_cert;
        private readonly X509Chain m_ca;
        private readonly string m_cipherList;

        public TlsIdentity(byte[] pkcs12, string password, byte[] caDer, string cipherList)
        {
            m_cert = X509Certificate.FromPKCS12(new BIO(pkcs12), password);
            m_ca = new X509Chain(X509Certificate.FromDER(new BIO(caDer)).PEM);
            m_cipherList = cipherList;
        }

        public Stream Accept(Stream inner)
        {
            SslStream ssl = Create(inner);
            ssl.AuthenticateAsServer(m_cert, true, m_ca, SslProtocols.Tls, SslStrength.All, false);
            return ssl;
        }

        public Stream Connect(Stream inner, string host)
        {
            SslStream ssl = Create(inner);
            var own = new X509List();
            own.Add(m_cert);
            ssl.AuthenticateAsClient(host, own, m_ca, SslProtocols.Tls, SslStrength.All, false);
            return ssl;
        }

        private SslStream Create(Stream inner)
        {
            var ssl = new SslStream(inner, false, (sender, cert, chain, depth, result) => result == VerifyResult.X509_V_OK, null);
            ssl.SetCipherList(m_cipherList);
            return ssl;
        }
    }
}
