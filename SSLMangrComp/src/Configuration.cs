using System;
using System.Net;

namespace SSLMangrComp
{
    /// <summary>
    /// How subscriptions go to the PN and notifications come back. LinkManager sends Reliable subscriptions over TLS and
    /// receives on a TLS listener; LinkManagerWatcher uses Secure for TLS both ways and Reliable for UDP out and a TCP
    /// listener in. Unreliable is UDP both ways.
    /// </summary>
    public enum SubscriptionType
    {
        /// <summary>
        /// Secure is the zero value, so a ConnectionConfig whose SubscriptionMode is never set asks
        /// for TLS both ways.
        /// </summary>
        Secure = 0,
        Reliable,
        Unreliable
    }

    /// <summary>The kind of entity a subscription is for; the value is the tag of its TLV in the PN packets.</summary>
    public enum EntitiesTypes : byte
    {
        /// <summary>
        /// The values are TLV tags on the wire and run from 1 upward (IPv4 is 4, TalkGroupID is 5),
        /// so reordering or inserting members changes the packets.
        /// </summary>
        DeviceID = 1,
        DeviceName,
        UserName,
        IPv4,
        TalkGroupID
    }

    public enum RequestEvent
    {
        Unknown,
        Ack,
        Presence,
        Absence
    }

    public enum PresenceState
    {
        Unknown = 0,
        Present = 1,
        Absent = 2
    }

    /// <summary>The roles of a link end; a server's stream messages carry a 2-byte length before the message id.</summary>
    public enum EndPointRoles
    {
        /// <summary>
        /// Only the server role is defined; TCPWorker passes it to PacketFactory.GetPacket as an
        /// int so the 2-byte length prefix is expected.
        /// </summary>
        Server = 2
    }

    /// <summary>Column indexes of the name/value rows that the packets' GetAllParameters return.</summary>
    public static class MasterParametersKey
    {
        /// <summary>
        /// Row index 0 holds the parameter name and index 1 its values; keep these in step with
        /// GetAllParameters.
        /// </summary>
        public const int ParameterName = 0;
        public const int ParameterValues = 1;
    }

    public delegate void PacketRecivedHandle(SSLMangrComp.Packets.PacketBase packet);

    public delegate void ErrorReceivedHandle(ErrorReport errorReport);

    /// <summary>
    /// The notification is passed by ref, so a callback may replace the caller's object as well as
    /// change it.
    /// </summary>
    public delegate void PresenceInfo_CallBack(ref PresenceNotification presenceNotification);

    /// <summary>
    /// Passed by ref like the presence callback, so the handler may swap the report the caller
    /// holds.
    /// </summary>
    public delegate void ReportOnError_CallBack(ref ErrorReport errorReport);

    /// <summary>The PN to ask, how, and for which entity.</summary>
    public class ConnectionConfig
    {
        public IPAddress PnIp { get; set; }
        public int PnPort { get; set; }
        public SubscriptionType SubscriptionMode { get; set; }
        /// <summary>Seconds to wait for the answer.</summary>
        public int ConnectionAttemptTimeout { get; set; }
        /// <summary>Seconds the subscription lasts; below zero it is a one-time query.</summary>
        public int Expiration { get; set; }
        public EntitiesTypes EntityType { get; set; }
        public string EntityValue { get; set; }
    }

    /// <summary>The TLS client side: certificates as base64 (CA in DER, own certificate and key in PKCS#12) and an OpenSSL cipher list.</summary>
    public class SecureClientConfiguration
    {
        public string CACertificate { get; set; }
        public string ClientCertificate { get; set; }
        public string ClientKeyPassphrase { get; set; }
        public string CipherSuites { get; set; }
    }

    /// <summary>The TLS listener side, in the same forms as the client side.</summary>
    public class SecureServerConfiguration
    {
        public string CACertificate { get; set; }
        public string ServerCertificate { get; set; }
        public string ServerKeyPassphrase { get; set; }
        public string CipherSuites { get; set; }
    }

    public class PNConnectionInfo
    {
        public ConnectionConfig PNConnectionConfig { get; set; }
        public SecureClientConfiguration TLSClientConfig { get; set; }
        public SecureServerConfiguration TLSServerConfig { get; set; }
    }

    /// <summary>An error of the link (category 200) or of a packet (300); ErrorID is a CommonErrorCode value.</summary>
    public class ErrorReport
    {
        /// <summary>
        /// ErrCat is 200 for link errors and 300 for packet errors; TCPWorker always sends 300.
        /// </summary>
        public uint ErrCat;
        public uint ErrorID;
    }

    public sealed class ErrorReporter
    {
        /// <summary>
        /// Created once at type initialization; every user shares the same ReportCategory and
        /// ReportId, and nothing here locks them.
        /// </summary>
        private static readonly ErrorReporter s_instance = new ErrorReporter();

        public static ErrorReporter Instance
        {
            get { return s_instance; }
        }

        public uint ReportCategory { get; set; }
        public uint ReportId { get; set; }

        public void ResetErrorReport()
        {
            ReportCategory = 0;
            ReportId = 0;
        }
    }

    public enum TraceInfoId : uint
    {
        /// <summary>
        /// Takes its value from CommonErrorCode so it can be cast to uint and stored in
        /// ErrorReport.ErrorID without mapping.
        /// </summary>
        CM_SRV_LSTN_CONN_RESET_BY_PEER = (uint)Pritatro.Common.CustomException.CommonErrorCode.SSL_PE_ConnectionTerminatedByServer
    }

    /// <summary>The secure listener LinkManager receives Reliable notifications on.</summary>
    public interface IServerListener
    {
        void RegisterIncomingPacketHandler(PacketRecivedHandle hdl);
        void RegisterIncomingErrorHandler(ErrorReceivedHandle hdl);
        void StartListner(IPAddress ipAddress, SecureServerConfiguration secureServerConfiguration, SubscriptionType mode);
        void ShutdownServer();
        bool IsServerRunning();
        /// <summary>
        /// Returns the port actually bound, which callers need because the listener binds port 0.
        /// </summary>
        int getPortNumber();
    }
}

namespace SSLMangrComp.Connectors
{
    public interface IClientConnector
    {
        void Connect(IPAddress pnIPAddress, int portNumber);
        void Connect(IPAddress pnIPAddress, int portNumber, SecureClientConfiguration clientConfig);
        void WriteData(byte[] dataToWrite);
        void ShutdownClient();
    }

    public interface IClientServerConnector : IClientConnector
    {
        void RegisterIncomingPacketHandler(PacketRecivedHandle hdl);
        void RegisterIncomingErrorHandler(ErrorReceivedHandle hdl);
        void SetTimeOutVal(int secsTime);
        void StartListner(int portNo);
        void ShutdownServer();
    }

    public interface IClientWatcher
    {
        /// <summary>
        /// Takes the whole connection info; the TLS watcher reads the PN address, port and client
        /// TLS settings from it.
        /// </summary>
        void Connect(PNConnectionInfo connInfo);
        void WriteData(byte[] dataToWrite);
        void ShutdownClient();
    }
}

namespace SSLMangrComp.ConnectionLayer.Interfaces
{
}

namespace SSLMangrComp.ConnectionLayer
{
    public interface IServerWorker
    {
        void Read();
        void Close();
    }

    /// <summary>
    /// Internal, unlike IServerListener; it starts from the full PNConnectionInfo rather than an
    /// address and mode.
    /// </summary>
    interface IServerWatcher
    {
        void RegisterIncomingPacketHandler(PacketRecivedHandle hdl);
        void RegisterIncomingErrorHandler(ErrorReceivedHandle hdl);
        void StartListener(PNConnectionInfo connInfo);
        void ShutdownServer();
        bool IsServerRunning();
        int getPortNumber();
    }
}
