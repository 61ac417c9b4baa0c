/*
 * Two static methods with empty bodies; calling either returns immediately.
 */
using custom_exception;

namespace P2PController
{
    public class DotfDetection
    {
        public static void P2PController_Detect()
        {

        }
        public static void handle(bool isTampered)
        {
        }
    }
}
