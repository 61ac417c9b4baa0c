// Stand-in for OpenSSL.NET (ManagedOpenSsl): the cipher names and certificate checks its TLS stream needs,
// done with Mono.Security.
using System;
using System.Collections.Generic;
using Mono.Security.Interface;
using OpenSSL.X509;
using Sys = System.Security.Cryptography.X509Certificates;

namespace OpenSSL.Crypto
{
    internal static class CipherNames
    {
        // OpenSSL cipher names and the IANA suites they stand for.
        private static readonly Dictionary<string, CipherSuiteCode> s_suites = new Dictionary<string, CipherSuiteCode>(StringComparer.OrdinalIgnoreCase)
        {
            { "DES-CBC3-SHA", CipherSuiteCode.TLS_RSA_WITH_3DES_EDE_CBC_SHA },
            { "AES128-SHA", CipherSuiteCode.TLS_RSA_WITH_AES_128_CBC_SHA },
            { "AES256-SHA", CipherSuiteCode.TLS_RSA_WITH_AES_256_CBC_SHA },
            { "AES128-SHA256", CipherSuiteCode.TLS_RSA_WITH_AES_128_CBC_SHA256 },
            { "AES256-SHA256", CipherSuiteCode.TLS_RSA_WITH_AES_256_CBC_SHA256 },
            { "AES128-GCM-SHA256", CipherSuiteCode.TLS_RSA_WITH_AES_128_GCM_SHA256 },
            { "AES256-GCM-SHA384", CipherSuiteCode.TLS_RSA_WITH_AES_256_GCM_SHA384 },
            { "ECDHE-RSA-AES128-SHA", CipherSuiteCode.TLS_ECDHE_RSA_WITH_AES_128_CBC_SHA },
            { "ECDHE-RSA-AES256-SHA", CipherSuiteCode.TLS_ECDHE_RSA_WITH_AES_256_CBC_SHA },
            { "ECDHE-RSA-AES128-SHA256", CipherSuiteCode.TLS_ECDHE_RSA_WITH_AES_128_CBC_SHA256 },
            { "ECDHE-RSA-AES256-SHA384", CipherSuiteCode.TLS_ECDHE_RSA_WITH_AES_256_CBC_SHA384 },
            { "ECDHE-RSA-AES128-GCM-SHA256", CipherSuiteCode.TLS_ECDHE_RSA_WITH_AES_128_GCM_SHA256 },
            { "ECDHE-RSA-AES256-GCM-SHA384", CipherSuiteCode.TLS_ECDHE_RSA_WITH_AES_256_GCM_SHA384 }
        };

        /// <summary>The suites of a cipher list; null (no restriction) for an empty list or one of keywords only ("ALL", "HIGH").</summary>
        internal static CipherSuiteCode[] FromOpenSslList(string cipherList)
        {
            var suites = new List<CipherSuiteCode>();
            // Names that are not in the table are skipped. This includes keywords such as HIGH and
            // exclusion or ordering terms such as !aNULL, which OpenSSL expands or applies.
            foreach (string name in (cipherList ?? string.Empty).Split(new[] { ':', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                CipherSuiteCode suite;
                if (s_suites.TryGetValue(name, out suite))
                {
                    suites.Add(suite);
                }
            }
            return suites.Count == 0 ? null : suites.ToArray();
        }

        internal static CipherAlgorithmType Algorithm(CipherSuiteCode suite)
        {
            string name = suite.ToString();
            return name.Contains("_AES_256_") ? CipherAlgorithmType.Aes256
                : name.Contains("_AES_128_") ? CipherAlgorithmType.Aes128
                : name.Contains("_3DES_") ? CipherAlgorithmType.TripleDes
                : CipherAlgorithmType.None;
        }

        internal static int Strength(CipherSuiteCode suite)
        {
            switch (Algorithm(suite))
            {
                case CipherAlgorithmType.Aes256:
                    return 256;
                case CipherAlgorithmType.Aes128:
                    return 128;
                case CipherAlgorithmType.TripleDes:
                    return 168;
                default:
                    return 0;
            }
        }

        /// <summary>Checks a peer certificate as OpenSSL's verification does: signed by one of the trusted certificates, and in date.</summary>
        internal static VerifyResult Verify(Sys.X509Certificate2 leaf, X509List trusted, out X509Certificate issuer)
        {
            issuer = null;
            var cert = new Mono.Security.X509.X509Certificate(leaf.RawData);
            // Only a direct issuer among the trusted certificates is accepted, with an RSA
            // signature check. OpenSSL builds the whole chain through intermediates.
            foreach (X509Certificate ca in trusted)
            {
                var caCert = new Mono.Security.X509.X509Certificate(ca.Certificate.RawData);
                if (cert.IssuerName == caCert.SubjectName && cert.VerifySignature(caCert.RSA))
                {
                    issuer = ca;
                    break;
                }
            }
            if (issuer == null)
            {
                return cert.IsSelfSigned ? VerifyResult.X509_V_ERR_DEPTH_ZERO_SELF_SIGNED_CERT : VerifyResult.X509_V_ERR_UNABLE_TO_GET_ISSUER_CERT_LOCALLY;
            }
            DateTime now = DateTime.UtcNow;
            if (now < cert.ValidFrom)
            {
                return VerifyResult.X509_V_ERR_CERT_NOT_YET_VALID;
            }
            return now > cert.ValidUntil ? VerifyResult.X509_V_ERR_CERT_HAS_EXPIRED : VerifyResult.X509_V_OK;
        }
    }
}
