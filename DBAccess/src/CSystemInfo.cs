/*
 * Holds one system's connection settings as plain read-write properties (an alias, an
 * authentication key, a local ID and port, and a remote IP and port), and every setter stores the
 * value as given, with no checks.
 */
using System;

namespace DBAccess
{
    public class CSystemInfo
    {
        private String systemAlias;
                /// <summary>
                /// Get the system alias
                /// </summary>
                public String SystemAlias
                {
                    get
                    {
                        return systemAlias;
                    }
                    set
                    {
                        systemAlias = value;
                    }
                }

        /// <summary>
        /// The setter keeps the caller's array reference rather than a copy, so later changes to
        /// that array show through the getter; null is accepted.
        /// </summary>
        private byte[] authenticationKey;

        /// <summary>
        /// Get the authentication key byte stream
        /// </summary>
        public byte[] AuthenticationKey
        {
            get
            {
                return authenticationKey;
            }
            set
            {
                authenticationKey = value;
            }
        }

        private uint localID;

        /// <summary>
        /// Get the local ID
        /// </summary>
        public uint LocalID
        {
            get
            {
                return localID;
            }
            set
            {
                localID = value;
            }
        }

        /// <summary>
        /// Held as uint, so any value from 0 to 4294967295 is accepted; nothing here limits it to
        /// the 0 to 65535 port range.
        /// </summary>
        private uint localPort;
        /// <summary>
        /// Get the local port
        /// </summary>
        public uint LocalPort
        {
            get
            {
                return localPort;
            }
            set
            {
                localPort = value;
            }
        }
        
        /// <summary>
        /// Kept as text without parsing, so null, empty or malformed addresses are stored
        /// unchanged.
        /// </summary>
        private String remoteIP;
        /// <summary>
        /// Get the remote IP
        /// </summary>
        public String RemoteIP
        {
            get
            {
                return remoteIP;
            }
            set
            {
                remoteIP = value;
            }
        }


        /// <summary>
        /// Same unsigned, unchecked range as LocalPort.
        /// </summary>
        private uint remotePort;
        /// <summary>
        /// Get the remote port
        /// </summary>
        public uint RemotePort
        {
            get
            {
                return remotePort;
            }
            set
            {
                remotePort = value;
            }
        }

    }
}
