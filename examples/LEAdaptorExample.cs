using System;
using System.Net;
using System.Threading;
using LEAdaptor;

namespace Examples
{
    // 023: "leadaptor <localPeerId> <localPort> <remoteAddress> <remotePort> [seconds]" opens a link toward the peer
    // given, prints the status changes for the seconds given (10 by default), then closes.
    public static class LEAdaptorExample
    {
        public static int Run(string[] args)
        {
            byte[] address = IPAddress.Parse(args[2]).GetAddressBytes();
            uint remoteIP = (uint)(address[0] << 24 | address[1] << 16 | address[2] << 8 | address[3]);
            using (var remoteSystem = new MRemoteSystem())
            {
                remoteSystem.OnStatusChange += (type, id, peer) => Console.WriteLine("status 0x" + type.ToString("X4") + " " + id + " peer " + peer);
                int result = remoteSystem.Open(0, uint.Parse(args[0]), ushort.Parse(args[1]), remoteIP, ushort.Parse(args[3]), 0, null);
                Console.WriteLine("open=" + result);
                Thread.Sleep(1000 * (args.Length > 4 ? int.Parse(args[4]) : 10));
                Console.WriteLine("close=" + remoteSystem.Close());
            }
            return 0;
        }
    }
}
