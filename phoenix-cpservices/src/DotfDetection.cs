/*
 * Two public static methods whose empty bodies make every call do nothing.
 */
namespace phoenix_cpservices
{
    public class DotfDetection
    {

        public static void phoenix_cpservices_Detect()
        {
        }
        public static void handle(bool isTampered)
        {
        }
    }
}
