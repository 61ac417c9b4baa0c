// Stand-in for the Presence Notifier server: its command line.
// PresenceNotifier [--udp PORT] [--tls PORT --cert SERVER.p12 --pass PASSWORD --ca CA.der [--ciphers LIST]]
//                  [--table FILE] ENTITY=present[:IPv4] | ENTITY=absent ...
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace PresenceNotifier
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var options = new Dictionary<string, string>();
            var entries = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i].StartsWith("--") && i + 1 < args.Length)
                {
                    options[args[i].Substring(2)] = args[++i];
                }
                else
                {
                    entries.Add(args[i]);
                }
            }
            if (options.ContainsKey("table"))
            {
                entries.AddRange(File.ReadAllLines(options["table"]));
            }

            var server = new PresenceNotifierServer(PresenceNotifierServer.ParseTable(entries)) { Log = Console.Out };
            if (options.ContainsKey("udp"))
            {
                Console.WriteLine("PN: UDP on 127.0.0.1:" + server.StartUdp(int.Parse(options["udp"])));
            }
            if (options.ContainsKey("tls"))
            {
                string ciphers;
                options.TryGetValue("ciphers", out ciphers);
                Console.WriteLine("PN: TLS on 127.0.0.1:" + server.StartTls(int.Parse(options["tls"]), File.ReadAllBytes(options["cert"]),
                    options["pass"], File.ReadAllBytes(options["ca"]), ciphers));
            }
            Console.WriteLine("PN: holding " + entries.Count + " entities until stopped");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
