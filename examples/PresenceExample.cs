/*
 * Builds one presence query for a single device id and runs it through ConnectionManager. The UDP
 * settings go into the connection config. When TLS arguments are present, the mode is switched to
 * Reliable and the client and server TLS sides get the same CA file and password.
 * InitiateConnection fills the notification and error report through ref, and the listener is
 * stopped in finally whether or not the call throws.
 */
using System;
using System.IO;
using System.Net;
using SSLMangrComp;

namespace Examples
{
    // 012: "presence <PN address> <port> <entity> [<ca.der> <client.p12> <server.p12> <password>]" asks the PN for the presence
    // of a device id once, over UDP, or with the certificate files over TLS (mutual authentication, AES-256).
    public static class PresenceExample
    {
        public static int Run(string[] args)
        {
            var config = new ConnectionConfig
            {
                PnIp = IPAddress.Parse(args[0]),
                PnPort = int.Parse(args[1]),
                EntityType = EntitiesTypes.DeviceID,
                EntityValue = args[2],
                SubscriptionMode = SubscriptionType.Unreliable,
                ConnectionAttemptTimeout = 5,
                Expiration = -1
            };
            var info = new PNConnectionInfo { PNConnectionConfig = config };
            // Seven or more arguments select TLS. With four to six arguments, the certificate
            // paths are ignored and the query stays on UDP.
            if (args.Length > 6)
            {
                config.SubscriptionMode = SubscriptionType.Reliable;
                // The certificate files are read as raw bytes and handed over as base64 text. The
                // CA bytes are read once and used for both sides.
                string ca = Convert.ToBase64String(File.ReadAllBytes(args[3]));
                info.TLSClientConfig = new SecureClientConfiguration
                {
                    CACertificate = ca,
                    ClientCertificate = Convert.ToBase64String(File.ReadAllBytes(args[4])),
                    ClientKeyPassphrase = args[6],
                    CipherSuites = "AES256-SHA"
                };
                info.TLSServerConfig = new SecureServerConfiguration
                {
                    CACertificate = ca,
                    ServerCertificate = Convert.ToBase64String(File.ReadAllBytes(args[5])),
                    ServerKeyPassphrase = args[6],
                    CipherSuites = "AES256-SHA"
                };
            }

            var manager = new ConnectionManager(info, true);
            var notification = new PresenceNotification();
            var error = new ErrorReport();
            try
            {
                int status = manager.InitiateConnection(ref notification, ref error);
                // The status is also printed cast to PresenceState, which shows a member name when
                // the value matches one and the bare number otherwise.
                Console.WriteLine("status " + status + " (" + (PresenceState)status + ")");
                Console.WriteLine("device " + notification.DeviceId + " type " + notification.EntityType + " ip " + notification.IPAddr
                    + " event " + notification.EventValue + " state " + notification.PresenceState + " subscription " + notification.SubscriptionState);
            }
            finally
            {
                // Runs both on success and when InitiateConnection throws, so the listener is not
                // left running.
                manager.StopListener();
            }
            return 0;
        }
    }
}
