using System;

namespace SelriniaLicenseManager {
    /// <summary>
    /// Class of Type LicenseItem, fulfillmentId,
    /// radioSN and actId and ComputerName are all returned properties from License Server. For the ActivationID, it is user provided. Computer name indicates which PC this feature
    /// is locked to. 
    /// </summary>
    public class CLicenseItem {
        string fulfillmentId;
        /// <summary>
        /// RadioSN and ComputerName start as empty strings while the other fields start null, so
        /// these two read as "" until assigned.
        /// </summary>
        string radioSN = string.Empty;
        string computerName = string.Empty;
        string actId;
        string productID;

        /// <summary>
        /// License fulfillment ID.
        /// </summary>
        public string FulfillmentId {
            get {
                return fulfillmentId;
            }
            set {
                fulfillmentId = value;
            }
        }

        /// <summary>
        /// The serial number of the radio containing this license.
        /// </summary>
        public string RadioSN {
            get {
                return radioSN;
            }
            set {
                radioSN = value;
            }
        }

        /// <summary>
        /// The name of the computer containing this license.
        /// </summary>
        public string ComputerName {
            // Holds decoded text: RetrieveLicenseInfo and QueryTrusted both pass the stored Base64
            // value through B64ToU before setting it.
            get {
                return computerName;
            }
            set {
                computerName = value;
            }
        }

        /// <summary>
        /// The entitlement ID used to query this feature.
        /// </summary>
        public string ActivationId {
            get {
                return actId;
            }
            set {
                actId = value;
            }
        }

        /// <summary>
        /// In items built by QueryTrusted this is the text after "NAME=" in the trust record, or
        /// empty when that pattern is absent.
        /// </summary>
        public string ProductID {
            get {
                return productID;
            }
            set {
                productID = value;
            }
        }
    }
}
