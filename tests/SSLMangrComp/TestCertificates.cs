/*
 * Generates, at construction, a self-signed CA and three leaf certificates that it signs: a client
 * certificate, a current pn certificate and a pn certificate that expired a day ago. Each leaf
 * certificate is bundled with its private key in password-protected PKCS#12 bytes.
 */
using System;
using System.Security.Cryptography;
using Mono.Security.X509;
using Mono.Security.X509.Extensions;

namespace Tests.SSLMangr
{
    /// <summary>
    /// A test CA and the certificates it signs, made with Mono.Security: DER for the CA, PKCS#12 (base64) for the others.
    /// </summary>
    public class TestCertificates
    {
        public const string Password = "test-pass";
        /// <summary>
        /// The counter is static, so serial numbers stay distinct across instances: each
        /// certificate gets 01 followed by the next counter byte.
        /// </summary>
        private static int s_serial = 1;

        private readonly RSA m_caKey = new RSACryptoServiceProvider(2048);
        /// <summary>
        /// One leaf key pair serves all three leaf certificates, so Pkcs12 can always add this key.
        /// </summary>
        private readonly RSA m_leafKey = new RSACryptoServiceProvider(2048);
        public readonly byte[] CaDer;
        public readonly byte[] Client, Pn, ExpiredPn;

        public TestCertificates()
        {
            // Issuer equals subject and the CA signs with its own key; it is valid from a day ago
            // until 30 days ahead.
            CaDer = Build("CN=Test PN CA", "CN=Test PN CA", m_caKey, m_caKey, DateTime.UtcNow.AddDays(-1), DateTime.UtcNow.AddDays(30), true);
            Client = Pkcs12(Build("CN=Test PN CA", "CN=client", m_leafKey, m_caKey, DateTime.UtcNow.AddDays(-1), DateTime.UtcNow.AddDays(30), false));
            Pn = Pkcs12(Build("CN=Test PN CA", "CN=pn", m_leafKey, m_caKey, DateTime.UtcNow.AddDays(-1), DateTime.UtcNow.AddDays(30), false));
            ExpiredPn = Pkcs12(Build("CN=Test PN CA", "CN=pn", m_leafKey, m_caKey, DateTime.UtcNow.AddDays(-30), DateTime.UtcNow.AddDays(-1), false));
        }

        private static byte[] Build(string issuer, string subject, RSA key, RSA signer, DateTime from, DateTime until, bool ca)
        {
            var builder = new X509CertificateBuilder(3)
            {
                SerialNumber = new byte[] { 0x01, (byte)s_serial++ },
                IssuerName = issuer,
                SubjectName = subject,
                NotBefore = from,
                NotAfter = until,
                SubjectPublicKey = key,
                Hash = "SHA256"
            };
            // Only the CA gets a basic constraints extension that marks it as a certificate
            // authority.
            if (ca)
            {
                builder.Extensions.Add(new BasicConstraintsExtension { CertificateAuthority = true });
            }
            return builder.Sign(signer);
        }

        private byte[] Pkcs12(byte[] der)
        {
            var p12 = new PKCS12 { Password = Password };
            p12.AddCertificate(new X509Certificate(der));
            p12.AddPkcs8ShroudedKeyBag(m_leafKey);
            return p12.GetBytes();
        }
    }
}
