using System.Security.Cryptography;

namespace menuhandler
{
	/// <summary>
	/// Summary description for DotfDetection.
	/// </summary>
	public class DotfDetection
	{    
        /// <summary>
        /// Both methods have empty bodies, so calling them does nothing.
        /// </summary>
        public static void menuhandler_Detect() {   
        }	
        
        public static void handle(bool isTampered) { }
    }
}
