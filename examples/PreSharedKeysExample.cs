using System;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.LegacyCustomException;

namespace Examples
{
    // 015: "presharedkeys [lite] add <id> <key> [<id> <key>]... | list | update <guid> <Value|alias> <new> | delete <guid>..."
    // works on the key store in the user's application-data folder (Pritatro/user_data.lmx), then lists its keys.
    public static class PreSharedKeysExample
    {
        public static int Run(string[] args)
        {
            bool lite = args.Length > 0 && args[0] == "lite";
            int i = lite ? 1 : 0;
            try
            {
                IEltazoHandler keys = new EltazoHandlerProvider(lite).Instance;
                switch (args[i])
                {
                    case "add":
                        for (i++; i + 1 < args.Length; i += 2)
                            keys.AddKey(args[i], args[i + 1], Guid.NewGuid().ToString());
                        break;
                    case "update":
                        LocalPreSharedKey updated = keys.UpdateKey(args[i + 1], args[i + 3], args[i + 2]);
                        Console.WriteLine("updated: " + (updated == null ? "none" : updated.Id + " = " + updated.Key));
                        break;
                    case "delete":
                        for (i++; i < args.Length; i++)
                            Console.WriteLine("deleted " + args[i] + ": " + keys.DeleteKey(args[i]));
                        break;
                }
                foreach (LocalPreSharedKey key in keys.GetKeys())
                    Console.WriteLine(key.Guid + "  " + key.Id + " = " + key.Key);
            }
            catch (Exception ex) when ((ex as Cps2Exception ?? ex.InnerException as Cps2Exception) != null)
            {
                // A store refused while the handler is made surfaces as its type initializer's exception.
                Cps2Exception refusal = ex as Cps2Exception ?? (Cps2Exception)ex.InnerException;
                Console.WriteLine("refused: " + refusal.ErrorId + " (" + refusal.ErrorNumber + "): " + refusal.Message);
                return 1;
            }
            return 0;
        }
    }
}
