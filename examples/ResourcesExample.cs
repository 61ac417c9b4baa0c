using System;
using Pritatro.CommonCPS.RMC.ResourceRepository;

namespace Examples
{
    // 028: "resources <errorId|resource name> ..." prints the RMC text of each id (the id itself when it has none).
    public static class ResourcesExample
    {
        public static int Run(string[] args)
        {
            foreach (string id in args)
                Console.WriteLine(id + " -> " + ResourceHelper.GetCommonErrorMessageByID(id));
            return 0;
        }
    }
}
