/*
 * Drives one P2P controller through its whole life. The OSAL main thread is started before the
 * controller is made and stopped only after Close. The four peer handlers are attached before
 * Open, so events raised during opening are not missed. The peer map is read only after the wait,
 * and deregistration goes out before the link closes.
 */
using System;
using System.Text;
using System.Threading;
using P2PController;

namespace Examples
{
    // 027: "p2p <localPeerId> <localPort> <remoteAddress> <remotePort> [seconds] [authKeyHex]" opens a link toward the
    // peer given, prints the peer events for the seconds given (10 by default), the peer map, then deregisters and closes.
    public static class P2PExample
    {
        public static int Run(string[] args)
        {
            CP2PController.StartOSALMainThread();
            var controller = new CP2PController();
            controller.OnPeerConnected += (s, e) => Console.WriteLine("connected peer " + e.peerID + " " + e.peerIPAddress + ":" + e.peerPort
                + " voice=" + e.voiceCallSupport + " data=" + e.dataCallSupport + " auth=" + e.packetAuthentication);
            controller.OnPeerMode += (s, e) => Console.WriteLine("mode peer " + e.peerID + " slot1=" + e.slot1Config + " slot2=" + e.slot2Config
                + " signaling=" + e.signalingMode + " state=" + e.stateStatus + " slotChange=" + e.slotChange);
            controller.OnPeerIPPortChanged += (s, e) => Console.WriteLine("ip/port peer " + e.peerID + " " + e.peerIPAddress + ":" + e.peerPort);
            controller.OnPeerLost += (s, e) => Console.WriteLine("lost peer " + e.peerID);
            // The auth key is passed as the ASCII bytes of the sixth argument's text, not decoded
            // from hex, and is null when that argument is absent.
            controller.Open(uint.Parse(args[0]), uint.Parse(args[1]), args[2], uint.Parse(args[3]),
                args.Length > 5 ? Encoding.ASCII.GetBytes(args[5]) : null, 3, 0);
            // Waits the seconds given as the fifth argument, 10 when it is absent; for example 30
            // gives Thread.Sleep(30000). Any events printed during this wait come from other
            // threads.
            Thread.Sleep(1000 * (args.Length > 4 ? int.Parse(args[4]) : 10));
            byte[] map = null;
            // The map starts as null and is filled through ref; if nothing fills it, it is printed
            // as empty.
            controller.GetPeerMapData(ref map);
            Console.WriteLine("peer map: " + (map == null ? "empty" : BitConverter.ToString(map)));
            controller.SendDeregistrationToAll();
            controller.Close();
            CP2PController.StopOSALMainThread();
            return 0;
        }
    }
}
