// Stand-in for OpenSSL.NET (ManagedOpenSsl): the certificate types SSLMangrComp uses, over
// System.Security.Cryptography.X509Certificates. Only the members its callers use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace OpenSSL.Core
{
    /// <summary>A memory BIO: the bytes a certificate is read from.</summary>
    public class BIO
    {
        internal readonly byte[] Bytes;

        public BIO(byte[] buf)
        {
            Bytes = buf;
        }
    }
}

namespace OpenSSL.X509
{
    /// <summary>The certificate verification results, with OpenSSL's numbers.</summary>
    public enum VerifyResult
    {
        X509_V_OK = 0,
        X509_V_ERR_UNABLE_TO_GET_ISSUER_CERT = 2,
        X509_V_ERR_CERT_NOT_YET_VALID = 9,
        X509_V_ERR_CERT_HAS_EXPIRED = 10,
        X509_V_ERR_ERROR_IN_CERT_NOT_BEFORE_FIELD = 13,
        X509_V_ERR_ERROR_IN_CERT_NOT_AFTER_FIELD = 14,
        X509_V_ERR_DEPTH_ZERO_SELF_SIGNED_CERT = 18,
        X509_V_ERR_SELF_SIGNED_CERT_IN_CHAIN = 19,
        X509_V_ERR_UNABLE_TO_GET_ISSUER_CERT_LOCALLY = 20,
        X509_V_ERR_UNABLE_TO_VERIFY_LEAF_SIGNATURE = 21,
        X509_V_ERR_CERT_UNTRUSTED = 27
    }

    public class X509Certificate : IDisposable
    {
        internal readonly X509Certificate2 Certificate;

        internal X509Certificate(X509Certificate2 certificate)
        {
            Certificate = certificate;
        }

        public static X509Certificate FromDER(OpenSSL.Core.BIO bio)
        {
            return new X509Certificate(new X509Certificate2(bio.Bytes));
        }

        public static X509Certificate FromPKCS12(OpenSSL.Core.BIO bio, string password)
        {
            return new X509Certificate(new X509Certificate2(bio.Bytes, password, X509KeyStorageFlags.Exportable));
        }

        public string PEM
        {
            get
            {
                // Unlike OpenSSL's PEM writer, which breaks the base64 body into 64-character
                // lines ending in \n, this stub uses .NET's line breaking: 76-character lines
                // separated by \r\n.
                return "-----BEGIN CERTIFICATE-----\n"
                    + Convert.ToBase64String(Certificate.RawData, Base64FormattingOptions.InsertLineBreaks)
                    + "\n-----END CERTIFICATE-----\n";
            }
        }

        public X509Name Issuer
        {
            get { return new X509Name(Certificate.IssuerName); }
        }

        /// <summary>
        /// This Dispose does nothing, whereas OpenSSL.NET's certificate frees its native X509
        /// object when disposed; here the wrapped X509Certificate2 stays usable afterwards.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class X509Name : IDisposable, IComparable<X509Name>
    {
        private readonly string m_name;

        internal X509Name(X500DistinguishedName name)
        {
            m_name = name.Decode(X500DistinguishedNameFlags.UseCommas);
        }

        /// <summary>A name in OpenSSL's "/CN=a/O=b" form or in the "CN=a, O=b" form.</summary>
        public X509Name(string name)
            : this(new X500DistinguishedName(name.StartsWith("/") ? string.Join(", ", ReverseParts(name)) : name))
        {
        }

        private static string[] ReverseParts(string oneLine)
        {
            string[] parts = oneLine.Substring(1).Split('/');
            Array.Reverse(parts);
            return parts;
        }

        public int CompareTo(X509Name other)
        {
            return string.Compare(m_name, other.m_name, StringComparison.OrdinalIgnoreCase);
        }

        public void Dispose()
        {
        }
    }

    public class X509List : IEnumerable<X509Certificate>
    {
        internal readonly List<X509Certificate> Items = new List<X509Certificate>();

        public void Add(X509Certificate cert)
        {
            Items.Add(cert);
        }

        public IEnumerator<X509Certificate> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>A stack of certificates, read from one or more PEM blocks.</summary>
    public class X509Chain : X509List
    {
        public X509Chain()
        {
        }

        public X509Chain(string pem)
        {
            const string begin = "-----BEGIN CERTIFICATE-----", end = "-----END CERTIFICATE-----";
            int start = pem.IndexOf(begin, StringComparison.Ordinal);
            while (start >= 0)
            {
                int stop = pem.IndexOf(end, start, StringComparison.Ordinal);
                string body = pem.Substring(start + begin.Length, stop - start - begin.Length);
                Add(new X509Certificate(new X509Certificate2(Convert.FromBase64String(body))));
                start = pem.IndexOf(begin, stop, StringComparison.Ordinal);
            }
        }

        public int Count
        {
            get { return Items.Count; }
        }

        public X509Certificate this[int index]
        {
            get { return Items[index]; }
        }
    }
}
