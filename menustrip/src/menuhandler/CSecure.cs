/*
 * Public encrypt and decrypt methods all follow one path: check the arguments, build a cipher from
 * CreateRijndael (keyed by EncryptType) or CreateLegacyTripleDes, optionally gzip the plaintext,
 * then push bytes through the shared cryptoStream field with WriteThroughCryptoStream. That loop
 * is driven by the rdlen, length and totalLength fields, which each caller resets first.
 * Decryption ends in StripByteOrderMark, which removes a UTF-8 or UTF-16 mark and any trailing
 * zero bytes, and picks the encoding used for string results. The buffer and string encrypt
 * overloads prepend a UTF-8 mark through PrependUtf8ByteOrderMark, so the matching decrypt strips
 * it again. Stream, buffer and counter fields are reused by every call, so one instance must run
 * one operation at a time, while the static signature pair appends and later checks an RSA-SHA1
 * block on XML text.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

using custom_exception;

namespace menuhandler
{
    /// <summary>
    /// Encrypts and decrypts files and buffers, optionally compressed,
    /// and signs or verifies XML strings with a certificate.
    /// </summary>
    internal class CSecure
    {
        // constants
        private const int ZERO = 0;
        /// <summary>
        /// Mark lengths in bytes: PrependUtf8ByteOrderMark adds UTF8_BOM_SIZE bytes, and
        /// StripByteOrderMark removes this many from the front depending on which mark it finds.
        /// </summary>
        private const int UTF8_BOM_SIZE = 3;
        private const int UTF16_BOM_SIZE = 2;
        /// <summary>
        /// Chunk size for WriteThroughCryptoStream; bIn is allocated with exactly this many bytes,
        /// so the two must stay equal.
        /// </summary>
        private const int READ_SIZE = 1024;
        /// <summary>
        /// The three bytes EF BB BF of the UTF-8 byte order mark, written by
        /// PrependUtf8ByteOrderMark and recognised by StripByteOrderMark.
        /// </summary>
        private const byte UTF8_BOM1 = 239;
        private const byte UTF8_BOM2 = 187;
        private const byte UTF8_BOM3 = 191;
        /// <summary>
        /// UTF-16 marks: big-endian starts FE FF, little-endian FF FE. StripByteOrderMark switches
        /// on the first byte, so these two first bytes and UTF8_BOM1 must stay distinct case
        /// labels.
        /// </summary>
        private const byte UTF16_BE_BOM1 = 254;
        private const byte UTF16_BE_BOM2 = 255;
        private const byte UTF16_LE_BOM1 = 255;
        private const byte UTF16_LE_BOM2 = 254;
        private const string PIPE = "|";
        private const string SECURE = "Secure";
        private const string COMMA_SPACE = ", ";
        private const char NULL_CHAR = '\0';
        /// <summary>
        /// Tags of the block ApplySignature appends:
        /// &lt;SIGNATURE&gt;&lt;VERSION&gt;1.0&lt;/VERSION&gt;&lt;DIGEST&gt;hex&lt;/DIGEST&gt;key
        /// XML&lt;/SIGNATURE&gt;. VerifySignature finds the digest and key by these same tags, so
        /// changing one stops strings signed with the old tags from verifying.
        /// </summary>
        private const string OPEN_SIGNATURE = "<SIGNATURE>";
        private const string CLOSE_SIGNATURE = "</SIGNATURE>";
        private const string OPEN_VERSION = "<VERSION>";
        private const string CLOSE_VERSION = "</VERSION>";
        private const string VERSION = "1.0";
        private const string OPEN_DIGEST = "<DIGEST>";
        private const string CLOSE_DIGEST = "</DIGEST>";
        /// <summary>
        /// ASCII gives one byte per character, so these string lengths (24 and 8 characters) set
        /// the TripleDES sizes; the key must come to 16 or 24 bytes and the IV to 8, or assigning
        /// them in CreateLegacyTripleDes throws.
        /// </summary>
        private const string LEGACY_KEY = "LEGACY_KEY_PLACEHOLDER__";
        private const string LEGACY_IV = "IV_PLACE";
        // The project's one key set (README, "CSecure key set"): the public key of the PKCS#12 menustrip/resources/garlevikcps.
        private const string PUBLIC_KEY = "<RSAKeyValue><Modulus>s74IJdM8AZUy+RmnzKx7UIyf1M1Ia6tQ9RcjjRvs9oSWXCKdkQQS3txjaNBBRqwSXhw6PN96boI1uUcE9WMnzrsATEIJnFyVRd+buKA7nxnZnoL/W1Dk8s9vwhMYAMF2V4U8xFCm6Gn+pnr4mzu/l52wsPiTs50agyF2L8EVgseC85mDHOdWqE7VsCx/1BLgFbTCDmPVUinGaCKwzFMBAVXKtokphQRNqLoq09fSMJv6ma6rGUI+I/Tx2wvi+2C4CHYpQetPVlKgpQuk4eg4N86xwVWJcPTQyJrkT4nboP6Pu5npegzWXiM+ffjgZy3Lb9eJGKchwRwnF7uWuf9jSQ==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        //Instance variables
        private FileStream fileIn;
        /// <summary>
        /// File streams are kept in fields so that finally blocks and CloseAllStreams can close
        /// them after an exception partway through a call.
        /// </summary>
        private FileStream fileOut;
        /// <summary>
        /// These are MemoryStreams; the byte[] overload of EncryptFile has parameters with the same
        /// names that hide them inside that method.
        /// </summary>
        private MemoryStream bufferIn;
        private MemoryStream bufferOut;
        /// <summary>
        /// Target of WriteThroughCryptoStream; every caller assigns a new encryptor or decryptor
        /// stream here right before calling it.
        /// </summary>
        private CryptoStream cryptoStream;
        /// <summary>
        /// byteIn holds the plaintext being worked on: PrependUtf8ByteOrderMark fills it for
        /// encryption, and the decrypt methods store decrypted bytes in it before
        /// StripByteOrderMark; byteOut receives the stripped result. The buffer overloads of
        /// DecryptFile and DecryptOldFile have parameters with these names that hide both fields.
        /// </summary>
        private byte[] byteIn;
        /// <summary>
        /// Read buffer of READ_SIZE bytes, allocated once in the constructor and reused by every
        /// WriteThroughCryptoStream call.
        /// </summary>
        private byte[] bIn;
        private byte[] byteOut;
        /// <summary>
        /// Counts bytes already fed through cryptoStream; it must be reset to zero before each
        /// WriteThroughCryptoStream call, or a leftover count from the previous call would cut the
        /// loop short or skip it.
        /// </summary>
        private long rdlen;
        /// <summary>
        /// Byte count of the most recent chunk read; it only matters inside
        /// WriteThroughCryptoStream.
        /// </summary>
        private int length;
        /// <summary>
        /// Number of bytes WriteThroughCryptoStream must read from its source. Callers set it to
        /// the source length, and PrependUtf8ByteOrderMark sets it to the length of the marked
        /// buffer.
        /// </summary>
        private long totalLength;
        /// <summary>
        /// Base64 keys indexed by EncryptType values 0 to 2, stored without trailing padding:
        /// CreateRijndael appends one '=', so 43 characters become 44 and decode to 32 bytes, a
        /// 256-bit key. The three entries are identical, so all types share one key.
        /// </summary>
        private string[] keys = new string[] { "GTtsPZtGdZBKwfrJpK7lgdaKYEFlFK+szRLvxg1b278", "GTtsPZtGdZBKwfrJpK7lgdaKYEFlFK+szRLvxg1b278", "GTtsPZtGdZBKwfrJpK7lgdaKYEFlFK+szRLvxg1b278" };
        /// <summary>
        /// IVs follow the same indexing; each has 22 characters, and CreateRijndael appends '==' to
        /// reach 24, which decode to 16 bytes, the size Rijndael needs for its default 128-bit
        /// block.
        /// </summary>
        private string[] IVs = new string[] { "LKOmDwZtvxQOgYDuLJzZRg", "LKOmDwZtvxQOgYDuLJzZRg", "LKOmDwZtvxQOgYDuLJzZRg" };

        /// <summary>
        /// Certificate file names indexed by SignatureType value; ApplySignature joins one to its
        /// directory argument by plain string concatenation.
        /// </summary>
        private static string[] files = new string[] { "garlevikcps", "predefined" };
        /// <summary>
        /// Certificate passwords with the same indexing, stored as base64 without padding;
        /// ApplySignature appends '==' and reads the decoded bytes as ASCII.
        /// </summary>
        private static string[] pswds = new string[] { "Ym5Pck0xcXBNYzNOM1FVVA", "Ym5Pck0xcXBNYzNOM1FVVA" };
        /// <summary>
        /// Expected public key XML per SignatureType; VerifySignature requires the key embedded in
        /// a signature block to match this text exactly before it checks anything else.
        /// </summary>
        private static string[] publicKeys = new string[] { PUBLIC_KEY, PUBLIC_KEY };

        /// <summary>
        /// Values 0 to 2 double as indexes into keys and IVs; FPGAUPDATE lies outside that range,
        /// and RetrieveMapping redirects it to index 1. It also makes the decrypt methods fall back
        /// to code page 1252 for data without a byte order mark.
        /// </summary>
        public enum EncryptType : int
        {
            ARCHIVESANDVIEWS = 0,
            DEVICEUPDATE = 1,
            PREDEFINEDS = 2,
            FPGAUPDATE = 25,
        }

        /// <summary>
        /// Values index files, pswds and publicKeys, which each have two entries.
        /// </summary>
        public enum SignatureType : int
        {
            ARCHIVES = 0,
            PREDEFINEDS = 1,
        }

        /// <summary>
        /// NOTPRESENT means the opening or closing signature tag was missing and the string was
        /// left as it was; FAILED and PASSED come from the RSA check made after the block has been
        /// removed.
        /// </summary>
        public enum VerificationStatus : int
        {
            FAILED = 0,
            NOTPRESENT = 1,
            PASSED = 2,
        }

        /// <summary>
        /// Only allocates the shared read buffer; keys are not loaded here but are built anew for
        /// every call by CreateRijndael or CreateLegacyTripleDes. Any failure here is reported as
        /// error 2387.
        /// </summary>
        public CSecure()
        {
            try
            {
                bIn = new byte[READ_SIZE];
                rdlen = 0L;
            }
            catch
            {
                throw new CCustomException(2387u, SECURE, GetType().ToString() + COMMA_SPACE + "CDecode", Environment.StackTrace.ToString());
            }
        }

        /// <summary>
        /// Appends a signature block (version, digest and public key) to the XML string.
        /// </summary>
        public static void ApplySignature(string directory, SignatureType type, ref string xmlString)
        {
            try
            {
                // A string that already has both signature tags is refused with error 1840; a
                // string carrying only one of them is signed normally.
                int signatureStart = xmlString.IndexOf(OPEN_SIGNATURE);
                int signatureEnd = xmlString.IndexOf(CLOSE_SIGNATURE);
                if (signatureStart != -1 && signatureEnd != -1)
                {
                    throw new CCustomException(1840u, SECURE, "ApplySignature", Environment.StackTrace.ToString());
                }

                // The enum value picks the certificate file and its password; a value outside 0 to
                // 1 throws IndexOutOfRangeException, which the general catch tags 1839.
                string certificateFile = files[(int)type];
                string password = pswds[(int)type];
                // The stored password lacks base64 padding; appending '==' makes the length a
                // multiple of four (22 characters become 24, decoding to 16 bytes) before the
                // bytes are read as ASCII text.
                byte[] passwordBytes = Convert.FromBase64String(password + "==");
                password = Encoding.ASCII.GetString(passwordBytes);

                // The digest covers the UTF-16 little-endian bytes of the whole unsigned string.
                // VerifySignature hashes the same encoding of the text before the tag, so both
                // sides must keep UnicodeEncoding.
                SHA1Managed sha1 = new SHA1Managed();
                UnicodeEncoding unicode = new UnicodeEncoding();
                byte[] hash = sha1.ComputeHash(unicode.GetBytes(xmlString));

                byte[] signature;
                string publicKey;
                // The directory must end with a path separator, because it is joined directly to
                // the file name. MachineKeySet keeps the imported private key in the machine key
                // store rather than the user profile.
                X509Certificate2 certificate = new X509Certificate2(directory + certificateFile, password, X509KeyStorageFlags.MachineKeySet);
                // The cast requires the certificate's key to be an RSACryptoServiceProvider; any
                // other key type throws InvalidCastException. The using block disposes the
                // provider once the signature and public key have been read.
                using (RSACryptoServiceProvider rsa = (RSACryptoServiceProvider)certificate.PrivateKey)
                {
                    // SignHash signs the precomputed SHA-1 hash; the OID tells the provider which
                    // algorithm produced that hash.
                    signature = rsa.SignHash(hash, CryptoConfig.MapNameToOID("SHA1"));
                    // false exports only modulus and exponent, which is the text VerifySignature
                    // later compares against publicKeys.
                    publicKey = rsa.ToXmlString(false);
                }

                string version = OPEN_VERSION + VERSION + CLOSE_VERSION;
                // BitConverter gives dash-separated uppercase pairs such as 0A-FF; removing the
                // dashes leaves 0AFF, two hex digits per byte, so a 256-byte signature becomes 512
                // characters.
                string digest = OPEN_DIGEST + BitConverter.ToString(signature).Replace("-", "") + CLOSE_DIGEST;
                // The block goes after the signed text, so removing everything from <SIGNATURE>
                // onward restores exactly what was hashed.
                xmlString = string.Concat(xmlString, OPEN_SIGNATURE, version, digest, publicKey, CLOSE_SIGNATURE);
            }
            catch (CCustomException ex)
            {
                // Errors raised by this method's own checks already carry their ID and are thrown
                // on without one being added.
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other failure, such as a missing certificate file or a rejected password,
                // gets ID 1839 unless it already has one.
                AddErrorId(ex, 1839u);
                CCustomException.Rethrow(ex);
            }
        }

        /// <summary>
        /// Checks the signature block of the XML string and strips it.
        /// </summary>
        public static VerificationStatus VerifySignature(SignatureType type, ref string xmlString)
        {
            // The result stays NOTPRESENT, with xmlString untouched, when either tag is missing.
            VerificationStatus status = VerificationStatus.NOTPRESENT;
            try
            {
                int signatureStart = xmlString.IndexOf(OPEN_SIGNATURE);
                int signatureEnd = xmlString.IndexOf(CLOSE_SIGNATURE);
                if (signatureStart != -1 && signatureEnd != -1)
                {
                    // The first occurrence of each tag is used, so the signed content must not
                    // itself contain these tags. The digest is the text between the DIGEST tags,
                    // and the key is everything from </DIGEST> up to </SIGNATURE>; the VERSION
                    // element is never read.
                    int digestStart = xmlString.IndexOf(OPEN_DIGEST);
                    int digestEnd = xmlString.IndexOf(CLOSE_DIGEST);
                    int start = digestStart + OPEN_DIGEST.Length;
                    string digest = xmlString.Substring(start, digestEnd - start);
                    start = digestEnd + CLOSE_DIGEST.Length;
                    string publicKey = xmlString.Substring(start, signatureEnd - start);
                    // Ordinal text comparison: a block carrying any other key, or the same key
                    // formatted differently, throws 1838 before xmlString is changed.
                    if (publicKey != publicKeys[(int)type])
                    {
                        throw new CCustomException(1838u, SECURE, "VerifySignature", Environment.StackTrace.ToString());
                    }

                    // Cuts from <SIGNATURE> to the end, so the caller gets the unsigned string
                    // back even when the result is FAILED or a later step throws.
                    xmlString = xmlString.Remove(signatureStart);
                    SHA1Managed sha1 = new SHA1Managed();
                    UnicodeEncoding unicode = new UnicodeEncoding();
                    // Hashing the restored text with the same UTF-16 encoding reproduces the hash
                    // ApplySignature signed, provided nothing changed.
                    byte[] hash = sha1.ComputeHash(unicode.GetBytes(xmlString));

                    // Parses the hex digest back into bytes two characters at a time, so 0AFF
                    // gives 0x0A and 0xFF. A non-hex pair throws FormatException, tagged 1839, and
                    // an odd trailing character is dropped by the integer division.
                    byte[] signature = new byte[digest.Length / 2];
                    for (int index = 0; index < signature.Length; index++)
                    {
                        signature[index] = Convert.ToByte(digest.Substring(index * 2, 2), 16);
                    }

                    using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                    {
                        // Loads only the public key that was just matched against publicKeys, so
                        // the check always runs against the expected key.
                        rsa.FromXmlString(publicKey);
                        // VerifyHash returns false rather than throwing when the signature does
                        // not fit the hash.
                        if (rsa.VerifyHash(hash, CryptoConfig.MapNameToOID("SHA1"), signature))
                        {
                            status = VerificationStatus.PASSED;
                        }
                        else
                        {
                            status = VerificationStatus.FAILED;
                        }
                    }
                }
            }
            catch (CCustomException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                AddErrorId(ex, 1839u);
                CCustomException.Rethrow(ex);
            }
            return status;
        }

        /// <summary>
        /// Encrypts a file into another file, optionally compressing it first.
        /// </summary>
        public void EncryptFile(string filePath, string outputFileName, bool compress, EncryptType type)
        {
            MemoryStream compressedStream = null;
            GZipStream gzip = null;
            MemoryStream sourceStream = null;
            MemoryStream encryptedStream = null;
            try
            {
                try
                {
                    // Null or empty paths throw 2388, and a missing input file throws 2392; both
                    // are CCustomExceptions and go out through the first catch without an added
                    // ID.
                    if (string.IsNullOrEmpty(filePath) || string.IsNullOrEmpty(outputFileName))
                    {
                        throw new CCustomException(2388u, SECURE, GetType().ToString() + COMMA_SPACE + "EncryptFile", Environment.StackTrace.ToString());
                    }
                    if (!File.Exists(Path.GetFullPath(filePath)))
                    {
                        throw new CCustomException(2392u, SECURE, GetType().ToString() + COMMA_SPACE + "EncryptFile", Environment.StackTrace.ToString());
                    }

                    // Key and IV depend only on type, so the matching DecryptFile call must be
                    // given the same type and the same compress flag.
                    RijndaelManaged rijndael = CreateRijndael(type);
                    if (compress)
                    {
                        // The compressed branch reads the whole file into memory, gzips it, and
                        // encrypts the compressed bytes into memory; only then is the output file
                        // created.
                        fileIn = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                        byte[] content = new byte[fileIn.Length];
                        fileIn.Read(content, ZERO, content.Length);
                        fileIn.Close();

                        compressedStream = new MemoryStream();
                        gzip = new GZipStream(compressedStream, CompressionMode.Compress);
                        gzip.Write(content, ZERO, content.Length);
                        // Closing the GZipStream writes the last compressed block and the gzip
                        // trailer into compressedStream; reading ToArray before this would give an
                        // incomplete archive. ToArray still works on a closed MemoryStream.
                        gzip.Close();
                        byte[] compressed = compressedStream.ToArray();

                        // Counters are reset right before WriteThroughCryptoStream; totalLength is
                        // the compressed size, not the size of the original file.
                        rdlen = length = ZERO;
                        totalLength = compressed.Length;
                        sourceStream = new MemoryStream(compressed);
                        encryptedStream = new MemoryStream();
                        encryptedStream.SetLength(0L);
                        cryptoStream = new CryptoStream(encryptedStream, rijndael.CreateEncryptor(), CryptoStreamMode.Write);
                        // Feeds the compressed bytes through the encryptor and flushes the final
                        // padded block, so encryptedStream then holds the complete ciphertext.
                        WriteThroughCryptoStream(sourceStream);
                        byte[] encrypted = encryptedStream.ToArray();

                        // FileMode.Create truncates an existing output file.
                        fileOut = new FileStream(outputFileName, FileMode.Create, FileAccess.Write);
                        fileOut.Write(encrypted, ZERO, encrypted.Length);
                        fileOut.Close();
                    }
                    else
                    {
                        rdlen = length = ZERO;
                        fileIn = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                        totalLength = fileIn.Length;
                        byte[] content = new byte[totalLength];
                        fileIn.Read(content, ZERO, content.Length);
                        fileIn.Close();

                        fileOut = new FileStream(outputFileName, FileMode.Create, FileAccess.Write);
                        // Presets the file to the plaintext length. Under the default PKCS7
                        // padding the ciphertext is always longer (2500 plaintext bytes give
                        // 2512), so every preset byte is overwritten.
                        fileOut.SetLength(totalLength);
                        sourceStream = new MemoryStream(content);
                        // In this branch the crypto stream writes straight into the output file
                        // instead of into a memory buffer.
                        cryptoStream = new CryptoStream(fileOut, rijndael.CreateEncryptor(), CryptoStreamMode.Write);
                        WriteThroughCryptoStream(sourceStream);
                        fileOut.Close();
                    }
                }
                catch (CCustomException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    AddErrorId(ex, 2393u);
                    CCustomException.Rethrow(ex);
                }
            }
            finally
            {
                // Runs on both success and failure. Close has no effect on a stream that is
                // already closed, so streams closed earlier in the try block are simply closed
                // again.
                if (fileIn != null)
                {
                    fileIn.Close();
                }
                if (fileOut != null)
                {
                    fileOut.Close();
                }
                if (compressedStream != null)
                {
                    compressedStream.Close();
                }
                if (gzip != null)
                {
                    gzip.Close();
                }
                if (sourceStream != null)
                {
                    sourceStream.Close();
                }
                if (encryptedStream != null)
                {
                    encryptedStream.Close();
                }
                if (cryptoStream != null)
                {
                    cryptoStream.Close();
                }
            }
        }

        /// <summary>
        /// Encrypts a buffer, prefixed with a UTF-8 byte order mark, optionally compressing it first.
        /// </summary>
        public void EncryptFile(byte[] bufferIn, ref byte[] bufferOut, bool compress, EncryptType type)
        {
            MemoryStream compressedStream = null;
            GZipStream gzip = null;
            MemoryStream sourceStream = null;
            MemoryStream encryptedStream = null;
            try
            {
                try
                {
                    // bufferOut must be non-null on entry even though it is replaced. In this
                    // overload bufferIn and bufferOut are the byte[] parameters, not the
                    // MemoryStream fields.
                    if (bufferIn == null || bufferOut == null)
                    {
                        throw new CCustomException(2388u, SECURE, GetType().ToString() + COMMA_SPACE + "EncryptFile", Environment.StackTrace.ToString());
                    }

                    RijndaelManaged rijndael = CreateRijndael(type);
                    if (compress)
                    {
                        // Builds the field byteIn as the UTF-8 mark followed by the input, so 10
                        // input bytes give 13; DecryptFile strips the mark again.
                        PrependUtf8ByteOrderMark(bufferIn, bufferIn.Length);

                        compressedStream = new MemoryStream();
                        gzip = new GZipStream(compressedStream, CompressionMode.Compress);
                        // The marked buffer is what gets compressed, so the mark ends up inside
                        // the compressed data.
                        gzip.Write(byteIn, ZERO, byteIn.Length);
                        gzip.Close();
                        byte[] compressed = compressedStream.ToArray();

                        rdlen = length = ZERO;
                        // Replaces the totalLength set by PrependUtf8ByteOrderMark with the
                        // compressed size, which is what sourceStream actually holds.
                        totalLength = compressed.Length;
                        sourceStream = new MemoryStream(compressed);
                        encryptedStream = new MemoryStream();
                        // Presets encryptedStream to the compressed length. The padded ciphertext
                        // is always longer, so the preset zero bytes are overwritten and ToArray
                        // returns only ciphertext.
                        encryptedStream.SetLength(totalLength);
                        cryptoStream = new CryptoStream(encryptedStream, rijndael.CreateEncryptor(), CryptoStreamMode.Write);
                        WriteThroughCryptoStream(sourceStream);
                        bufferOut = encryptedStream.ToArray();
                    }
                    else
                    {
                        // rdlen is reset before PrependUtf8ByteOrderMark, which itself sets
                        // totalLength to the marked length that sourceStream will deliver.
                        rdlen = length = ZERO;
                        PrependUtf8ByteOrderMark(bufferIn, bufferIn.Length);

                        sourceStream = new MemoryStream(byteIn);
                        encryptedStream = new MemoryStream();
                        encryptedStream.SetLength(byteIn.Length);
                        cryptoStream = new CryptoStream(encryptedStream, rijndael.CreateEncryptor(), CryptoStreamMode.Write);
                        WriteThroughCryptoStream(sourceStream);
                        bufferOut = encryptedStream.ToArray();
                    }
                }
                catch (CCustomException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    AddErrorId(ex, 2393u);
                    CCustomException.Rethrow(ex);
                }
            }
            finally
            {
                if (compressedStream != null)
                {
                    compressedStream.Close();
                }
                if (gzip != null)
                {
                    gzip.Close();
                }
                if (sourceStream != null)
                {
                    sourceStream.Close();
                }
                if (encryptedStream != null)
                {
                    encryptedStream.Close();
                }
                if (cryptoStream != null)
                {
                    cryptoStream.Close();
                }
            }
        }

        /// <summary>
        /// Encrypts a file, prefixed with a UTF-8 byte order mark, into a string buffer (base64).
        /// </summary>
        public void EncryptFile(string fileName, ref string buffer, bool compress, EncryptType type)
        {
            MemoryStream compressedStream = null;
            GZipStream gzip = null;
            MemoryStream sourceStream = null;
            MemoryStream encryptedStream = null;
            try
            {
                try
                {
                    // buffer must be non-null on entry, though its old content is discarded.
                    if (string.IsNullOrEmpty(fileName) || buffer == null)
                    {
                        throw new CCustomException(2388u, SECURE, GetType().ToString() + COMMA_SPACE + "EncryptFile", Environment.StackTrace.ToString());
                    }
                    if (!File.Exists(Path.GetFullPath(fileName)))
                    {
                        throw new CCustomException(2392u, SECURE, GetType().ToString() + COMMA_SPACE + "EncryptFile", Environment.StackTrace.ToString());
                    }

                    RijndaelManaged rijndael = CreateRijndael(type);
                    if (compress)
                    {
                        fileIn = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                        // Three extra bytes are allocated, but only the file's own bytes are read,
                        // and only those are copied after the mark into byteIn.
                        byte[] content = new byte[fileIn.Length + UTF8_BOM_SIZE];
                        // Convert.ToInt32 throws OverflowException for a file longer than
                        // int.MaxValue bytes, and the general catch tags it 2393.
                        fileIn.Read(content, ZERO, Convert.ToInt32(fileIn.Length));
                        PrependUtf8ByteOrderMark(content, fileIn.Length);

                        compressedStream = new MemoryStream();
                        gzip = new GZipStream(compressedStream, CompressionMode.Compress);
                        gzip.Write(byteIn, ZERO, byteIn.Length);
                        gzip.Close();
                        byte[] compressed = compressedStream.ToArray();

                        rdlen = length = ZERO;
                        totalLength = compressed.Length;
                        sourceStream = new MemoryStream(compressed);
                        encryptedStream = new MemoryStream();
                        cryptoStream = new CryptoStream(encryptedStream, rijndael.CreateEncryptor(), CryptoStreamMode.Write);
                        WriteThroughCryptoStream(sourceStream);
                        // The ciphertext is returned as base64 text. To decrypt it, decode it back
                        // to bytes and pass them to the byte[] overload of DecryptFile with the
                        // same type and compress flag.
                        buffer = Convert.ToBase64String(encryptedStream.ToArray());
                    }
                    else
                    {
                        fileIn = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                        rdlen = length = ZERO;
                        byte[] content = new byte[fileIn.Length + UTF8_BOM_SIZE];
                        fileIn.Read(content, ZERO, Convert.ToInt32(fileIn.Length));
                        PrependUtf8ByteOrderMark(content, fileIn.Length);

                        // sourceStream wraps the marked buffer, whose length
                        // PrependUtf8ByteOrderMark stored in totalLength.
                        sourceStream = new MemoryStream(byteIn);
                        encryptedStream = new MemoryStream();
                        cryptoStream = new CryptoStream(encryptedStream, rijndael.CreateEncryptor(), CryptoStreamMode.Write);
                        WriteThroughCryptoStream(sourceStream);
                        buffer = Convert.ToBase64String(encryptedStream.ToArray());
                    }
                }
                catch (CCustomException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    AddErrorId(ex, 2393u);
                    CCustomException.Rethrow(ex);
                }
            }
            finally
            {
                if (fileIn != null)
                {
                    fileIn.Close();
                }
                if (compressedStream != null)
                {
                    compressedStream.Close();
                }
                if (gzip != null)
                {
                    gzip.Close();
                }
                if (sourceStream != null)
                {
                    sourceStream.Close();
                }
                if (encryptedStream != null)
                {
                    encryptedStream.Close();
                }
                if (cryptoStream != null)
                {
                    cryptoStream.Close();
                }
            }
        }

        /// <summary>
        /// Decrypts a file into another file, optionally decompressing it, and strips any byte order mark.
        /// </summary>
        public void DecryptFile(string filePath, string outputFileName, bool decompress, EncryptType type)
        {
            MemoryStream decryptedStream = null;
            GZipStream gzip = null;
            // Fields are cleared first so that the finally block closes only streams opened by
            // this call.
            cryptoStream = null;
            fileIn = null;
            fileOut = null;
            bufferOut = null;
            try
            {
                try
                {
                    if (string.IsNullOrEmpty(filePath) || string.IsNullOrEmpty(outputFileName))
                    {
                        throw new CCustomException(2388u, SECURE, GetType().ToString() + COMMA_SPACE + "DecryptFile", Environment.StackTrace.ToString());
                    }
                    if (!File.Exists(Path.GetFullPath(filePath)))
                    {
                        throw new CCustomException(2392u, SECURE, GetType().ToString() + COMMA_SPACE + "DecryptFile", Environment.StackTrace.ToString());
                    }

                    RijndaelManaged rijndael = CreateRijndael(type);
                    if (decompress)
                    {
                        rdlen = length = ZERO;
                        fileIn = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                        totalLength = fileIn.Length;
                        decryptedStream = new MemoryStream();
                        decryptedStream.SetLength(0L);
                        // With no preset length, decryptedStream holds only the plaintext once the
                        // final block is flushed.
                        cryptoStream = new CryptoStream(decryptedStream, rijndael.CreateDecryptor(), CryptoStreamMode.Write);
                        // Reads the whole file, totalLength bytes, through the decryptor. A wrong
                        // key or damaged data can throw CryptographicException when the final
                        // padding is removed, and this is tagged 2394.
                        WriteThroughCryptoStream(fileIn);

                        // After FlushFinalBlock the position sits at the end; rewinding lets
                        // GZipStream read from the first compressed byte.
                        decryptedStream.Position = 0L;
                        // leaveOpen true keeps decryptedStream open when gzip closes, so the
                        // finally block closes each of them itself.
                        gzip = new GZipStream(decryptedStream, CompressionMode.Decompress, true);
                        bufferOut = new MemoryStream();
                        CopyDecompressed(gzip, bufferOut);
                        // byteIn now holds the decompressed plaintext, which still starts with any
                        // byte order mark that was written before compression.
                        byteIn = bufferOut.ToArray();
                    }
                    else
                    {
                        rdlen = length = ZERO;
                        fileIn = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                        totalLength = fileIn.Length;
                        bufferOut = new MemoryStream();
                        // Preset to the ciphertext length, which is longer than the plaintext by
                        // the padding. For example, 2512 ciphertext bytes give 2500 plaintext
                        // bytes, so ToArray returns 12 trailing zero bytes that StripByteOrderMark
                        // later trims as NUL characters.
                        bufferOut.SetLength(totalLength);
                        cryptoStream = new CryptoStream(bufferOut, rijndael.CreateDecryptor(), CryptoStreamMode.Write);
                        WriteThroughCryptoStream(fileIn);
                        byteIn = bufferOut.ToArray();
                    }
                    // The input is fully in memory and closed before the output is opened, so the
                    // output path may equal the input path.
                    fileIn.Close();

                    // OpenOrCreate followed by SetLength(0) empties an existing file, so a shorter
                    // result leaves no old bytes behind.
                    fileOut = new FileStream(outputFileName, FileMode.OpenOrCreate, FileAccess.Write);
                    fileOut.SetLength(0L);
                    Encoding encoding;
                    // Code page 1252 is used for trimming only with FPGAUPDATE and only for data
                    // without a byte order mark; the returned encoding is not used otherwise here.
                    byteOut = StripByteOrderMark(byteIn, type == EncryptType.FPGAUPDATE, out encoding);
                    fileOut.Write(byteOut, ZERO, byteOut.Length);
                }
                catch (CCustomException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    AddErrorId(ex, 2394u);
                    CCustomException.Rethrow(ex);
                }
            }
            finally
            {
                if (fileIn != null)
                {
                    fileIn.Close();
                }
                if (fileOut != null)
                {
                    fileOut.Close();
                }
                if (cryptoStream != null)
                {
                    cryptoStream.Close();
                }
                if (decryptedStream != null)
                {
                    decryptedStream.Close();
                }
                if (gzip != null)
                {
                    gzip.Close();
                }
                if (bufferOut != null)
                {
                    bufferOut.Close();
                }
            }
        }

        /// <summary>
        /// Decrypts a buffer, optionally decompressing it, and strips any byte order mark.
        /// </summary>
        public void DecryptFile(byte[] byteIn, ref byte[] byteOut, bool decompress, EncryptType type)
        {
            MemoryStream decryptedStream = null;
            GZipStream gzip = null;
            try
            {
                try
                {
                    // In this overload byteIn and byteOut are the parameters, not the fields,
                    // while bufferIn and bufferOut still refer to the MemoryStream fields.
                    if (byteIn == null)
                    {
                        throw new CCustomException(2388u, SECURE, GetType().ToString() + COMMA_SPACE + "DecryptFile", Environment.StackTrace.ToString());
                    }

                    RijndaelManaged rijndael = CreateRijndael(type);
                    if (decompress)
                    {
                        rdlen = length = ZERO;
                        totalLength = byteIn.Length;
                        // MemoryStream over the input array, so its length equals totalLength.
                        bufferIn = new MemoryStream(byteIn);
                        decryptedStream = new MemoryStream();
                        decryptedStream.SetLength(0L);
                        cryptoStream = new CryptoStream(decryptedStream, rijndael.CreateDecryptor(), CryptoStreamMode.Write);
                        WriteThroughCryptoStream(bufferIn);

                        decryptedStream.Position = 0L;
                        gzip = new GZipStream(decryptedStream, CompressionMode.Decompress, true);
                        bufferOut = new MemoryStream();
                        CopyDecompressed(gzip, bufferOut);
                        // Replaces the local parameter with the decompressed plaintext; the
                        // caller's array is untouched because byteIn is not passed by ref.
                        byteIn = bufferOut.ToArray();
                    }
                    else
                    {
                        rdlen = length = ZERO;
                        totalLength = byteIn.Length;
                        bufferIn = new MemoryStream(byteIn);
                        bufferOut = new MemoryStream();
                        // Preset to the ciphertext length as in the file overload; the trailing
                        // zero bytes this leaves are trimmed by StripByteOrderMark.
                        bufferOut.SetLength(bufferIn.Length);
                        cryptoStream = new CryptoStream(bufferOut, rijndael.CreateDecryptor(), CryptoStreamMode.Write);
                        WriteThroughCryptoStream(bufferIn);
                        byteIn = bufferOut.ToArray();
                    }

                    Encoding encoding;
                    // Hands the result to the caller through the ref parameter.
                    byteOut = StripByteOrderMark(byteIn, type == EncryptType.FPGAUPDATE, out encoding);
                }
                catch (CCustomException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    AddErrorId(ex, 2394u);
                    CCustomException.Rethrow(ex);
                }
            }
            finally
            {
                if (cryptoStream != null)
                {
                    cryptoStream.Close();
                }
                if (decryptedStream != null)
                {
                    decryptedStream.Close();
                }
                if (gzip != null)
                {
                    gzip.Close();
                }
                if (bufferIn != null)
                {
                    bufferIn.Close();
                }
                if (bufferOut != null)
                {
                    bufferOut.Close();
                }
            }
        }

        /// <summary>
        /// Decrypts a file into a string buffer, optionally decompressing it, and strips any byte order mark.
        /// </summary>
        public void DecryptFile(string filename, ref string buffer, bool decompress, EncryptType type)
        {
            MemoryStream decryptedStream = null;
            GZipStream gzip = null;
            // This overload has no finally block: the success path closes streams explicitly, and
            // both catch blocks call CloseAllStreams, which reads these cleared fields.
            cryptoStream = null;
            fileIn = null;
            bufferOut = null;
            bufferIn = null;
            try
            {
                if (string.IsNullOrEmpty(filename))
                {
                    throw new CCustomException(2388u, SECURE, GetType().ToString() + COMMA_SPACE + "DecryptFile", Environment.StackTrace.ToString());
                }
                if (!File.Exists(Path.GetFullPath(filename)))
                {
                    throw new CCustomException(2392u, SECURE, GetType().ToString() + COMMA_SPACE + "DecryptFile", Environment.StackTrace.ToString());
                }

                RijndaelManaged rijndael = CreateRijndael(type);
                if (decompress)
                {
                    rdlen = length = ZERO;
                    fileIn = new FileStream(filename, FileMode.Open, FileAccess.Read);
                    totalLength = fileIn.Length;
                    decryptedStream = new MemoryStream();
                    decryptedStream.SetLength(0L);
                    cryptoStream = new CryptoStream(decryptedStream, rijndael.CreateDecryptor(), CryptoStreamMode.Write);
                    WriteThroughCryptoStream(fileIn);

                    decryptedStream.Position = 0L;
                    gzip = new GZipStream(decryptedStream, CompressionMode.Decompress, true);
                    bufferOut = new MemoryStream();
                    CopyDecompressed(gzip, bufferOut);
                    byteIn = bufferOut.ToArray();
                    // On success, these explicit closes are the only cleanup of the two locals.
                    decryptedStream.Close();
                    gzip.Close();
                }
                else
                {
                    rdlen = length = ZERO;
                    fileIn = new FileStream(filename, FileMode.Open, FileAccess.Read);
                    totalLength = fileIn.Length;
                    bufferOut = new MemoryStream();
                    bufferOut.SetLength(fileIn.Length);
                    cryptoStream = new CryptoStream(bufferOut, rijndael.CreateDecryptor(), CryptoStreamMode.Write);
                    WriteThroughCryptoStream(fileIn);
                    byteIn = bufferOut.ToArray();
                }
                // bufferOut is created on both branches, so it and cryptoStream are closed here
                // once decryption has finished.
                bufferOut.Close();
                cryptoStream.Close();

                Encoding encoding;
                byteOut = StripByteOrderMark(byteIn, type == EncryptType.FPGAUPDATE, out encoding);
                // Decodes with the encoding matching the mark that was found: UTF-8 or UTF-16 for
                // marked data, otherwise UTF-8, or code page 1252 for FPGAUPDATE.
                buffer = encoding.GetString(byteOut);
                fileIn.Close();
            }
            catch (CCustomException ex)
            {
                // Closes the locals and every stream field before the exception leaves the method.
                CloseAllStreams(decryptedStream, gzip);
                throw ex;
            }
            catch (Exception ex)
            {
                CloseAllStreams(decryptedStream, gzip);
                AddErrorId(ex, 2394u);
                CCustomException.Rethrow(ex);
            }
        }

        /// <summary>
        /// Encrypts a file into another file with the legacy algorithm, optionally compressing it first.
        /// </summary>
        public void EncryptOldFile(string filePath, string outputFileName, bool compress)
        {
            MemoryStream compressedStream = null;
            GZipStream gzip = null;
            MemoryStream sourceStream = null;
            MemoryStream encryptedStream = null;
            try
            {
                try
                {
                    if (string.IsNullOrEmpty(filePath) || string.IsNullOrEmpty(outputFileName))
                    {
                        throw new CCustomException(2388u, SECURE, GetType().ToString() + COMMA_SPACE + "EncryptOldFile", Environment.StackTrace.ToString());
                    }
                    if (!File.Exists(Path.GetFullPath(filePath)))
                    {
                        throw new CCustomException(2392u, SECURE, GetType().ToString() + COMMA_SPACE + "EncryptOldFile", Environment.StackTrace.ToString());
                    }

                    // Same steps as the path overload of EncryptFile, but with the fixed legacy
                    // TripleDES key and IV instead of a type-selected key; no byte order mark is
                    // added.
                    TripleDESCryptoServiceProvider tripleDes = CreateLegacyTripleDes();
                    if (compress)
                    {
                        fileIn = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                        byte[] content = new byte[fileIn.Length];
                        fileIn.Read(content, ZERO, content.Length);
                        fileIn.Close();

                        compressedStream = new MemoryStream();
                        gzip = new GZipStream(compressedStream, CompressionMode.Compress);
                        gzip.Write(content, ZERO, content.Length);
                        gzip.Close();
                        byte[] compressed = compressedStream.ToArray();

                        rdlen = length = ZERO;
                        totalLength = compressed.Length;
                        sourceStream = new MemoryStream(compressed);
                        encryptedStream = new MemoryStream();
                        encryptedStream.SetLength(0L);
                        cryptoStream = new CryptoStream(encryptedStream, tripleDes.CreateEncryptor(), CryptoStreamMode.Write);
                        WriteThroughCryptoStream(sourceStream);
                        byte[] encrypted = encryptedStream.ToArray();

                        fileOut = new FileStream(outputFileName, FileMode.Create, FileAccess.Write);
                        fileOut.Write(encrypted, ZERO, encrypted.Length);
                        fileOut.Close();
                    }
                    else
                    {
                        rdlen = length = ZERO;
                        fileIn = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                        totalLength = fileIn.Length;
                        byte[] content = new byte[totalLength];
                        fileIn.Read(content, ZERO, content.Length);
                        fileIn.Close();

                        fileOut = new FileStream(outputFileName, FileMode.Create, FileAccess.Write);
                        fileOut.SetLength(totalLength);
                        sourceStream = new MemoryStream(content);
                        cryptoStream = new CryptoStream(fileOut, tripleDes.CreateEncryptor(), CryptoStreamMode.Write);
                        WriteThroughCryptoStream(sourceStream);
                        fileOut.Close();
                    }
                }
                catch (CCustomException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    CCustomException.Rethrow(ex);
                }
            }
            finally
            {
                if (fileIn != null)
                {
                    fileIn.Close();
                }
                if (fileOut != null)
                {
                    fileOut.Close();
                }
                if (compressedStream != null)
                {
                    compressedStream.Close();
                }
                if (gzip != null)
                {
                    gzip.Close();
                }
                if (sourceStream != null)
                {
                    sourceStream.Close();
                }
                if (encryptedStream != null)
                {
                    encryptedStream.Close();
                }
                if (cryptoStream != null)
                {
                    cryptoStream.Close();
                }
            }
        }

        /// <summary>
        /// Decrypts a legacy file into another file, optionally decompressing it, and strips any byte order mark.
        /// </summary>
        public void DecryptOldFile(string filePath, string outputFileName, bool decompress)
        {
            MemoryStream decryptedStream = null;
            GZipStream gzip = null;
            cryptoStream = null;
            fileIn = null;
            fileOut = null;
            bufferOut = null;
            try
            {
                try
                {
                    if (string.IsNullOrEmpty(filePath) || string.IsNullOrEmpty(outputFileName))
                    {
                        throw new CCustomException(2388u, SECURE, GetType().ToString() + COMMA_SPACE + "DecryptOldFile", Environment.StackTrace.ToString());
                    }
                    if (!File.Exists(Path.GetFullPath(filePath)))
                    {
                        throw new CCustomException(2392u, SECURE, GetType().ToString() + COMMA_SPACE + "DecryptOldFile", Environment.StackTrace.ToString());
                    }

                    TripleDESCryptoServiceProvider tripleDes = CreateLegacyTripleDes();
                    if (decompress)
                    {
                        rdlen = length = ZERO;
                        fileIn = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                        totalLength = fileIn.Length;
                        decryptedStream = new MemoryStream();
                        // Unlike the other decompress paths, this one presets decryptedStream to
                        // the ciphertext length, so the stream ends in zero bytes after the
                        // compressed data.
                        decryptedStream.SetLength(totalLength);
                        cryptoStream = new CryptoStream(decryptedStream, tripleDes.CreateDecryptor(), CryptoStreamMode.Write);
                        WriteThroughCryptoStream(fileIn);

                        decryptedStream.Position = 0L;
                        gzip = new GZipStream(decryptedStream, CompressionMode.Decompress, true);
                        bufferOut = new MemoryStream();
                        CopyDecompressed(gzip, bufferOut);
                        byteIn = bufferOut.ToArray();
                    }
                    else
                    {
                        rdlen = length = ZERO;
                        fileIn = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                        totalLength = fileIn.Length;
                        bufferOut = new MemoryStream();
                        bufferOut.SetLength(totalLength);
                        cryptoStream = new CryptoStream(bufferOut, tripleDes.CreateDecryptor(), CryptoStreamMode.Write);
                        WriteThroughCryptoStream(fileIn);
                        byteIn = bufferOut.ToArray();
                    }
                    fileIn.Close();

                    fileOut = new FileStream(outputFileName, FileMode.OpenOrCreate, FileAccess.Write);
                    fileOut.SetLength(0L);
                    Encoding encoding;
                    // Legacy data never uses code page 1252; data without a byte order mark is
                    // trimmed as UTF-8.
                    byteOut = StripByteOrderMark(byteIn, false, out encoding);
                    fileOut.Write(byteOut, ZERO, byteOut.Length);
                }
                catch (CCustomException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    AddErrorId(ex, 2394u);
                    CCustomException.Rethrow(ex);
                }
            }
            finally
            {
                if (fileIn != null)
                {
                    fileIn.Close();
                }
                if (fileOut != null)
                {
                    fileOut.Close();
                }
                if (cryptoStream != null)
                {
                    cryptoStream.Close();
                }
                if (decryptedStream != null)
                {
                    decryptedStream.Close();
                }
                if (gzip != null)
                {
                    gzip.Close();
                }
                if (bufferOut != null)
                {
                    bufferOut.Close();
                }
            }
        }

        /// <summary>
        /// Decrypts a legacy buffer, optionally decompressing it, and strips any byte order mark.
        /// </summary>
        public void DecryptOldFile(byte[] byteIn, ref byte[] byteOut, bool decompress)
        {
            MemoryStream decryptedStream = null;
            GZipStream gzip = null;
            try
            {
                try
                {
                    if (byteIn == null)
                    {
                        throw new CCustomException(2388u, SECURE, GetType().ToString() + COMMA_SPACE + "DecryptOldFile", Environment.StackTrace.ToString());
                    }

                    // Mirrors the byte[] overload of DecryptFile with the legacy TripleDES key;
                    // byteIn and byteOut here are again the parameters.
                    TripleDESCryptoServiceProvider tripleDes = CreateLegacyTripleDes();
                    if (decompress)
                    {
                        rdlen = length = ZERO;
                        totalLength = byteIn.Length;
                        bufferIn = new MemoryStream(byteIn);
                        decryptedStream = new MemoryStream();
                        decryptedStream.SetLength(0L);
                        cryptoStream = new CryptoStream(decryptedStream, tripleDes.CreateDecryptor(), CryptoStreamMode.Write);
                        WriteThroughCryptoStream(bufferIn);

                        decryptedStream.Position = 0L;
                        gzip = new GZipStream(decryptedStream, CompressionMode.Decompress, true);
                        bufferOut = new MemoryStream();
                        CopyDecompressed(gzip, bufferOut);
                        byteIn = bufferOut.ToArray();
                    }
                    else
                    {
                        rdlen = length = ZERO;
                        totalLength = byteIn.Length;
                        bufferIn = new MemoryStream(byteIn);
                        bufferOut = new MemoryStream();
                        bufferOut.SetLength(bufferIn.Length);
                        cryptoStream = new CryptoStream(bufferOut, tripleDes.CreateDecryptor(), CryptoStreamMode.Write);
                        WriteThroughCryptoStream(bufferIn);
                        byteIn = bufferOut.ToArray();
                    }

                    Encoding encoding;
                    byteOut = StripByteOrderMark(byteIn, false, out encoding);
                }
                catch (CCustomException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    AddErrorId(ex, 2394u);
                    CCustomException.Rethrow(ex);
                }
            }
            finally
            {
                if (cryptoStream != null)
                {
                    cryptoStream.Close();
                }
                if (decryptedStream != null)
                {
                    decryptedStream.Close();
                }
                if (gzip != null)
                {
                    gzip.Close();
                }
                if (bufferIn != null)
                {
                    bufferIn.Close();
                }
                if (bufferOut != null)
                {
                    bufferOut.Close();
                }
            }
        }

        /// <summary>
        /// Decrypts a legacy file into a string buffer, optionally decompressing it, and strips any byte order mark.
        /// </summary>
        public void DecryptOldFile(string filename, ref string buffer, bool decompress)
        {
            MemoryStream decryptedStream = null;
            GZipStream gzip = null;
            cryptoStream = null;
            fileIn = null;
            bufferOut = null;
            bufferIn = null;
            try
            {
                if (string.IsNullOrEmpty(filename))
                {
                    throw new CCustomException(2388u, SECURE, GetType().ToString() + COMMA_SPACE + "DecryptOldFile", Environment.StackTrace.ToString());
                }
                if (!File.Exists(Path.GetFullPath(filename)))
                {
                    throw new CCustomException(2392u, SECURE, GetType().ToString() + COMMA_SPACE + "DecryptOldFile", Environment.StackTrace.ToString());
                }

                // Mirrors the string overload of DecryptFile, including its cleanup pattern, with
                // the legacy TripleDES key.
                TripleDESCryptoServiceProvider tripleDes = CreateLegacyTripleDes();
                if (decompress)
                {
                    rdlen = length = ZERO;
                    fileIn = new FileStream(filename, FileMode.Open, FileAccess.Read);
                    totalLength = fileIn.Length;
                    decryptedStream = new MemoryStream();
                    decryptedStream.SetLength(0L);
                    cryptoStream = new CryptoStream(decryptedStream, tripleDes.CreateDecryptor(), CryptoStreamMode.Write);
                    WriteThroughCryptoStream(fileIn);

                    decryptedStream.Position = 0L;
                    gzip = new GZipStream(decryptedStream, CompressionMode.Decompress, true);
                    bufferOut = new MemoryStream();
                    CopyDecompressed(gzip, bufferOut);
                    byteIn = bufferOut.ToArray();
                    decryptedStream.Close();
                    gzip.Close();
                }
                else
                {
                    rdlen = length = ZERO;
                    fileIn = new FileStream(filename, FileMode.Open, FileAccess.Read);
                    totalLength = fileIn.Length;
                    bufferOut = new MemoryStream();
                    bufferOut.SetLength(fileIn.Length);
                    cryptoStream = new CryptoStream(bufferOut, tripleDes.CreateDecryptor(), CryptoStreamMode.Write);
                    WriteThroughCryptoStream(fileIn);
                    byteIn = bufferOut.ToArray();
                }
                bufferOut.Close();
                cryptoStream.Close();

                Encoding encoding;
                byteOut = StripByteOrderMark(byteIn, false, out encoding);
                // Decoded with the encoding StripByteOrderMark picked; for unmarked data that is
                // always UTF-8 here.
                buffer = encoding.GetString(byteOut);
                fileIn.Close();
            }
            catch (CCustomException ex)
            {
                CloseAllStreams(decryptedStream, gzip);
                throw ex;
            }
            catch (Exception ex)
            {
                CloseAllStreams(decryptedStream, gzip);
                AddErrorId(ex, 2394u);
                CCustomException.Rethrow(ex);
            }
        }

        /// <summary>
        /// Removes trailing null characters from the decoded buffer.
        /// </summary>
        private static void RemoveTrailing(ref byte[] buffer, Encoding encType)
        {
            try
            {
                // Decodes the whole buffer, trims NUL characters from the end and re-encodes, so a
                // plaintext followed by 12 zero bytes loses those 12 bytes. A NUL that genuinely
                // ends the content is removed too, and re-encoding gives back the original bytes
                // only when the data is valid in encType.
                string text = encType.GetString(buffer);
                text = text.TrimEnd(NULL_CHAR);
                buffer = encType.GetBytes(text);
            }
            catch (Exception ex)
            {
                AddErrorId(ex, 2390u);
                CCustomException.Rethrow(ex);
            }
        }

        /// <summary>
        /// Gets the key and IV to use for the given encryption type.
        /// </summary>
        private void RetrieveMapping(EncryptType type, out string key, out string IV)
        {
            // FPGAUPDATE (25) would run past the three-entry arrays, so it shares index 1 with
            // DEVICEUPDATE. Every other value is used directly as the index, so a new enum value
            // needs matching key and IV entries.
            if (type == EncryptType.FPGAUPDATE)
            {
                key = keys[1];
                IV = IVs[1];
                return;
            }
            key = keys[(int)type];
            IV = IVs[(int)type];
        }

        /// <summary>
        /// Builds a fresh RijndaelManaged for each call, keeping the default CBC mode and PKCS7
        /// padding; only key and IV are set, so encryption and decryption must pick the same
        /// EncryptType.
        /// </summary>
        private RijndaelManaged CreateRijndael(EncryptType type)
        {
            string key;
            string iv;
            RetrieveMapping(type, out key, out iv);
            RijndaelManaged rijndael = new RijndaelManaged();
            // Padding is restored before decoding: one '=' for the 43-character key and '==' for
            // the 22-character IV.
            rijndael.Key = Convert.FromBase64String(key + "=");
            rijndael.IV = Convert.FromBase64String(iv + "==");
            return rijndael;
        }

        /// <summary>
        /// Builds a fresh TripleDES provider with the default CBC mode and PKCS7 padding and the
        /// fixed legacy key and IV; every Old method calls it.
        /// </summary>
        private static TripleDESCryptoServiceProvider CreateLegacyTripleDes()
        {
            TripleDESCryptoServiceProvider tripleDes = new TripleDESCryptoServiceProvider();
            tripleDes.Key = Encoding.ASCII.GetBytes(LEGACY_KEY);
            tripleDes.IV = Encoding.ASCII.GetBytes(LEGACY_IV);
            return tripleDes;
        }

        /// <summary>
        /// Reads the source up to totalLength in chunks and writes it through the crypto stream.
        /// </summary>
        private void WriteThroughCryptoStream(Stream source)
        {
            // The loop ends only once rdlen reaches totalLength, so totalLength must equal the
            // bytes the source delivers from its current position. For totalLength 2500 it reads
            // chunks of 1024, 1024 and 452 bytes.
            while (rdlen < totalLength)
            {
                length = source.Read(bIn, ZERO, READ_SIZE);
                cryptoStream.Write(bIn, ZERO, length);
                rdlen += length;
            }
            // FlushFinalBlock pads and writes the last block; with 16-byte Rijndael blocks the
            // 2500 bytes become 2512 bytes of ciphertext. It can run only once per crypto stream,
            // so each crypto stream serves a single pass.
            cryptoStream.FlushFinalBlock();
        }

        /// <summary>
        /// Copies all decompressed bytes in 4096-byte chunks until Read returns 0, so the output
        /// length need not be known in advance.
        /// </summary>
        private static void CopyDecompressed(GZipStream source, MemoryStream target)
        {
            byte[] chunk = new byte[4096];
            int count;
            while ((count = source.Read(chunk, ZERO, chunk.Length)) > 0)
            {
                target.Write(chunk, ZERO, count);
            }
        }

        /// <summary>
        /// Builds byteIn from the data prefixed with a UTF-8 byte order mark and sets totalLength.
        /// </summary>
        private void PrependUtf8ByteOrderMark(byte[] data, long count)
        {
            // Sets totalLength to count plus three so that WriteThroughCryptoStream reads the
            // whole marked buffer; count 10 gives 13.
            totalLength = count + UTF8_BOM_SIZE;
            byteIn = new byte[totalLength];
            byteIn[0] = UTF8_BOM1;
            byteIn[1] = UTF8_BOM2;
            byteIn[2] = UTF8_BOM3;
            // Copies only the first count bytes of data, so a longer source array is allowed and
            // its tail is ignored.
            Array.Copy(data, 0L, byteIn, UTF8_BOM_SIZE, count);
        }

        /// <summary>
        /// Strips a UTF-8 or UTF-16 byte order mark and trailing nulls, returning the encoding to use.
        /// </summary>
        private byte[] StripByteOrderMark(byte[] data, bool useWindows1252, out Encoding encoding)
        {
            byte[] result;
            // Branches on the first byte. Empty data throws IndexOutOfRangeException here, as does
            // data too short for the mark being checked, and the callers' general catch tags it.
            switch (data[0])
            {
                // A leading EF must be followed by BB BF; otherwise error 2391 is thrown rather
                // than treating the data as unmarked.
                case UTF8_BOM1:
                    if (data[1] == UTF8_BOM2 && data[2] == UTF8_BOM3)
                    {
                        result = new byte[data.Length - UTF8_BOM_SIZE];
                        Array.Copy(data, UTF8_BOM_SIZE, result, ZERO, data.Length - UTF8_BOM_SIZE);
                        encoding = new UTF8Encoding();
                    }
                    else
                    {
                        throw new CCustomException(2391u, SECURE, GetType().ToString() + COMMA_SPACE + "DecryptFile", Environment.StackTrace.ToString());
                    }
                    break;
                // FF FE marks UTF-16 little-endian; a leading FF without FE throws 2391.
                case UTF16_LE_BOM1:
                    if (data[1] == UTF16_LE_BOM2)
                    {
                        result = new byte[data.Length - UTF16_BOM_SIZE];
                        Array.Copy(data, UTF16_BOM_SIZE, result, ZERO, data.Length - UTF16_BOM_SIZE);
                        encoding = new UnicodeEncoding();
                    }
                    else
                    {
                        throw new CCustomException(2391u, SECURE, GetType().ToString() + COMMA_SPACE + "DecryptFile", Environment.StackTrace.ToString());
                    }
                    break;
                // FE FF marks UTF-16 big-endian; a leading FE without FF throws 2391.
                case UTF16_BE_BOM1:
                    if (data[1] == UTF16_BE_BOM2)
                    {
                        result = new byte[data.Length - UTF16_BOM_SIZE];
                        Array.Copy(data, UTF16_BOM_SIZE, result, ZERO, data.Length - UTF16_BOM_SIZE);
                        encoding = new UnicodeEncoding();
                    }
                    else
                    {
                        throw new CCustomException(2391u, SECURE, GetType().ToString() + COMMA_SPACE + "DecryptFile", Environment.StackTrace.ToString());
                    }
                    break;
                // With no recognised mark, the data is copied whole and treated as UTF-8, or as
                // code page 1252 when useWindows1252 is set.
                default:
                    result = new byte[data.Length];
                    Array.Copy(data, ZERO, result, ZERO, data.Length);
                    encoding = new UTF8Encoding();
                    if (useWindows1252)
                    {
                        encoding = Encoding.GetEncoding(1252);
                    }
                    break;
            }
            // Trailing NULs are trimmed after the mark is removed, using the encoding just chosen,
            // so the result carries neither the mark nor the zero padding.
            RemoveTrailing(ref result, encoding);
            return result;
        }

        /// <summary>
        /// Error-path cleanup for the string decrypt overloads, which have no finally block: it
        /// closes the two locals passed in plus the stream fields fileIn, cryptoStream, bufferOut
        /// and bufferIn.
        /// </summary>
        private void CloseAllStreams(MemoryStream decryptedStream, GZipStream gzip)
        {
            if (fileIn != null)
            {
                fileIn.Close();
            }
            if (cryptoStream != null)
            {
                cryptoStream.Close();
            }
            if (decryptedStream != null)
            {
                decryptedStream.Close();
            }
            if (gzip != null)
            {
                gzip.Close();
            }
            if (bufferOut != null)
            {
                bufferOut.Close();
            }
            if (bufferIn != null)
            {
                bufferIn.Close();
            }
        }

        /// <summary>
        /// Tags an exception with an error ID by prefixing its Source, so Source mscorlib with ID
        /// 2393 becomes 2393|mscorlib. Nothing changes when CheckErrorIDExsists reports an ID
        /// already present, so the first ID added is the one kept.
        /// </summary>
        private static void AddErrorId(Exception ex, uint errorId)
        {
            if (!CCustomException.CheckErrorIDExsists(ex))
            {
                ex.Source = errorId.ToString(CultureInfo.InvariantCulture) + PIPE + ex.Source;
            }
        }
    }
}
