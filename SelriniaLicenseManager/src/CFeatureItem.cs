/*
 * Holds one feature record from a license server query: CLicenseManager.RetrieveFeatureInfo
 * creates one per returned entry and copies the server's fields into these plain string
 * properties, with no checks or conversion.
 */
namespace SelriniaLicenseManager
{
    /// <summary>
    /// Class of feature line, 
    /// </summary>
    public class CFeatureItem
    {
        string activationId;
        string productName;
        string productVersion;
        string numTotalOrdered;
        string numAvailable;

        public string ActivationId{ 
            get
            {
                return activationId;
            }
            set
            {
                activationId = value;
            }
        }
        
        public string ProductName{ 
            get
            {
                return productName;
            }
            set
            {
                productName = value;
            }
        
        }
        /// <summary>
        /// RetrieveFeatureInfo does not assign this property, so the items it returns keep null
        /// here.
        /// </summary>
        public string ProductVersion{ 
        
            get
            {
                return productVersion;
            }
            set
            {
                productVersion = value;
            }
        }

        public string NumTotalOrdered{ 
            get
            {
                return numTotalOrdered;
            }
            set
            {
                numTotalOrdered = value;
            }
        }
        /// <summary>
        /// Kept as the server's text rather than a number, so checking that availability is above
        /// zero means parsing it first.
        /// </summary>
        public string NumAvailable{ 
            get
            {
                return numAvailable;
            }
            set
            {
                numAvailable = value;
            }
        }

    }
}
