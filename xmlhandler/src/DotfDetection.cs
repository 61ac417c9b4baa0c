/*
 * Declares two static detection hooks whose bodies do nothing.
 */
namespace xml_handler
{
    public class DotfDetection
    {
        public static void xml_handler_Detect()
        {
        }

        public static void handle(bool isTampered)
        {
        }
    }
}
