namespace SelriniaLicenseManager {
    /// <summary>
    /// Contains global constants
    /// </summary>
    internal class GConst {
        /// <summary>
        /// The component source name used to instanniate a
        /// CCustomException object
        /// </summary>
        public const string COMPO_SOURCE = "LicenseManager";
        /// <summary>
        /// Comma and space for concatnate component name, class name
        /// and function name
        /// </summary>
        public const string COMMA_SPACE = ", ";
        /// <summary>
        /// Concanate error number and error information
        /// </summary>
        public const string COLUMN = ":";
        /// <summary>
        /// equal sign, for parsing the product id
        /// </summary>
        public const string EQUAL = "=";
        /// <summary>
        /// ParseRSN cuts at the first colon and skips two characters, so this prefix must keep one
        /// colon followed by one space. It captures 1 to 20 word characters.
        /// </summary>
        public const string RSN_REX = "SN=\"RSN: \\w{1,20}";
        /// <summary>
        /// The lazy match stops at the first quote after the label, which ParseComputerName then
        /// trims.
        /// </summary>
        public const string PC_REX = "Computer Name:.*?\"";
        /// <summary>
        /// Names are 1 to 32 word characters. The single space after INCREMENT is where
        /// ParseFeatures and CheckFeatureExist split.
        /// </summary>
        public const string INCREMENT_REX = "INCREMENT \\w{1,32}";
        public const string NAME_REX = "NAME=\\w{1,32}";
        /// <summary>
        /// Sent as the radio serial number for application registrations.
        /// </summary>
        public const string APP_RSN = "AppFakeRSN";
        /// <summary>
        /// Separates the numeric error code from the original exception source.
        /// </summary>
        public const string PIPE = "|";

		public const string EMPTY_SPACE = " ";	
	}
}
