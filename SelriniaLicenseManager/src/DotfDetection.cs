namespace SelriniaLicenseManager
{
	/// <summary>
	/// Both methods have empty bodies, so calling either has no effect.
	/// </summary>
	public class DotfDetection
	{
		public static void SelriniaLicenseManager_Detect()
		{
		}

		/// <summary>
		/// The function is used to do nothing.
		/// </summary>
		public static void handle(bool isTampered)
		{
		}
	}
}
