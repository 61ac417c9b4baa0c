/*
 * Two static methods, one taking a tamper flag; both bodies are empty.
 */
namespace SSKM
{
    public class DotfDetection
    {
        public static void SSKM_Detect()
        {
        }

        public static void handle(bool isTampered)
        {
        }
    }
}
