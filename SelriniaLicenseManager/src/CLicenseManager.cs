using System;
using System.Globalization;
using System.Collections.Generic;
using DraraNo;
using CFSAdaptor;
using System.Text;
using custom_exception;

namespace SelriniaLicenseManager {
    /// <summary>
    /// Provide the offical services for the LicenseManager
    /// </summary>
    public class CLicenseManager {
        /// <summary>
        /// Encode the a non UTF string into Base64 string
        /// </summary>
        /// <param name="ustr">The input unicode string</param>
        /// <param name="b64str">The resulting Base64 string</param>
        private void UToB64(string ustr, out string b64str) {
            // Null and empty input both yield an empty string, which B64ToU maps back to empty.
            if(string.IsNullOrEmpty(ustr)) {
                b64str = string.Empty;
                return;
            }

            // BinaryWriter encodes each char as UTF-8 by default, which matches the UTF-8 decode
            // in B64ToU so machine names round-trip.
            char[] chararray = ustr.ToCharArray();
            System.IO.MemoryStream mem = new System.IO.MemoryStream();
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(mem);
            for(int i = 0; i < chararray.Length; i++) {
                writer.Write(chararray[i]);
            }
            b64str = System.Convert.ToBase64String(mem.ToArray());
            writer.Close();
            mem.Close();
        }

        /// <summary>
        ///  Decode the Base64 string into a regular unicode string
        /// </summary>
        /// <param name="b64str">The input Base64 string</param>
        /// <param name="ustr">The resulting unicode string</param>
        private void B64ToU(string b64str, out string ustr) {
            if(string.IsNullOrEmpty(b64str)) {
                ustr = string.Empty;
                return;
            }

            // Input that is not valid Base64 makes FromBase64String throw a FormatException.
            byte[] b64bytearray = System.Convert.FromBase64String(b64str);
            ustr = System.Text.Encoding.UTF8.GetString(b64bytearray);
        }

        /// <summary>
        /// Connect to the LicenseServer, retrieve all the product features information
        /// return the information to de user. "Available" feature must be 
        /// greater than zero, this application should check before hand.
        /// </summary>
        public void RetrieveFeatureInfo(string EID, out List<CFeatureItem> Items) {
            // Called before the try, so a failed connection keeps its own 3602 code instead of
            // getting 3600.
            TestServerConnection();

            // EID must not be null. Trim runs outside the try, so a null raises an untagged
            // NullReferenceException.
            EID = EID.Trim();
            Items = new List<CFeatureItem>();
            try {
                MototrboEntitlementOrderService service = new MototrboEntitlementOrderService();
                service.EntitlementID = EID;
                service.Query();
                List<AIDInfoEntry> fullfillmentItems = service.ListAIDInfos;
                foreach(AIDInfoEntry fullfillmentItem in fullfillmentItems) {
                    CFeatureItem item = new CFeatureItem();
                    item.ActivationId = fullfillmentItem.ActivationId;
                    item.NumAvailable = fullfillmentItem.NumAvailable;
                    item.NumTotalOrdered = fullfillmentItem.NumTotalOrdered;
                    item.ProductName = fullfillmentItem.ProductName;
                    Items.Add(item);
                }
            }
            catch(CCustomException exc) {
                // Exceptions already built by this component pass through without a new code.
                throw exc;
            }
            catch(Exception exc) {
                if(CCustomException.CheckErrorIDExsists(exc)) {
                    CCustomException.Rethrow(exc);
                }
                else {
                    // Tags the source with this method's code, e.g. a source of "System" becomes
                    // "3600| System". Exceptions that already carry an ID keep their first code
                    // instead.
                    exc.Source = 3600.ToString(CultureInfo.InvariantCulture) + GConst.PIPE + " " + exc.Source;
                    CCustomException.Rethrow(exc);
                }
            }

        }

        /// <summary>
        /// Retrieve all of the license items
        /// </summary>
        public void RetrieveLicenseInfo(string AID, out List<CLicenseItem> items) {
            TestServerConnection();
            // AID must not be null, for the same reason as EID in RetrieveFeatureInfo.
            AID = AID.Trim();
            items = new List<CLicenseItem>();
            try {
                MototrboLicenseFulfillmentService service = new MototrboLicenseFulfillmentService();
                service.Query(AID);
                List<FulfillInfoEntry> fullfillmentItems = service.ListFulfillInfo;
                foreach(FulfillInfoEntry fullfillmentItem in fullfillmentItems) {
                    CLicenseItem item = new CLicenseItem();
                    item.ActivationId = fullfillmentItem.ActivationId;
                    item.ProductID = fullfillmentItem.ProductID;
                    item.RadioSN = fullfillmentItem.RadioSN;
                    item.FulfillmentId = fullfillmentItem.FulfillmentId;
                    string computerName;
                    // The server returns the machine name Base64-encoded, as written by
                    // RegisterAppFeature and RegisterRadio.
                    B64ToU(fullfillmentItem.ComputerName, out computerName);
                    item.ComputerName = computerName;
                    items.Add(item);
                }
            }
            catch(CCustomException exc) {
                throw exc;
            }
            catch(Exception exc) {
                if(CCustomException.CheckErrorIDExsists(exc)) {
                    CCustomException.Rethrow(exc);
                }
                else {
                    exc.Source = 3601.ToString(CultureInfo.InvariantCulture) + GConst.PIPE + " " + exc.Source;
                    CCustomException.Rethrow(exc);
                }
            }
        }

        /// <summary>
        /// To activate the licensed appication and register the application license.
        /// </summary>
        public void RegisterAppFeature(string AID, CommunicationStatusChangeHandler commHandler) {
            try {
                TestServerConnection();
                MActivation fulfillment = new MActivation();
                fulfillment.SetEntitlementID(AID);
                // App registrations use the fixed APP_RSN value in place of a radio serial number.
                fulfillment.SetRadioSerialNum(GConst.APP_RSN);
                string pcname = System.Environment.MachineName;
                string utfname;
                // Stored Base64-encoded. Readers decode it with B64ToU.
                UToB64(pcname, out utfname);
                fulfillment.SetLocalMachineName(utfname);
                fulfillment.OnCommunicationStatusChange += commHandler;
                fulfillment.ProcessLicenseActivation();
            }
            catch(CCustomException exc) {
                throw exc;
            }
            catch(Exception exc) {
                if(CCustomException.CheckErrorIDExsists(exc)) {
                    CCustomException.Rethrow(exc);
                }
                else {
                    // RegisterRadio uses 3603 as well, so the code alone does not tell the two
                    // callers apart.
                    exc.Source = 3603.ToString(CultureInfo.InvariantCulture) + GConst.PIPE + " " + exc.Source;
                    CCustomException.Rethrow(exc);
                }

            }
        }

        /// <summary>
        /// To register a Radio by given EID and RadioSN, first is to process fulfillment, then
        /// to trust them by generating a license.
        /// </summary>
        public void RegisterRadio(string AID, int totalPurchased, List<string> userRadioIDs, CommunicationStatusChangeHandler commHandler) {
            try {
                TestServerConnection();
                TSData tsdata = new TSData(true);
                // Radios are handled one at a time in list order. If one is already in the local
                // trust data, error 3599 is thrown and the rest are skipped. Radios registered
                // earlier in the same call stay registered. An empty list does nothing beyond the
                // connection test.
                foreach(string radioID in userRadioIDs) {
                    bool registered = tsdata.Find(AID, radioID);
                    if(registered == false) {
                        MototrboLicenseFulfillmentService fullfillment = new MototrboLicenseFulfillmentService();
                        // Approval comes before activation for the same AID and radio.
                        // totalPurchased is forwarded unchanged.
                        fullfillment.ApproveActivation(AID, radioID, totalPurchased);

                        MActivation req = new MActivation(AID, radioID);
                        string theName = System.Environment.MachineName;
                        string utfname;
                        UToB64(theName, out utfname);
                        req.SetLocalMachineName(utfname);
                        req.OnCommunicationStatusChange += commHandler;
                        req.ProcessLicenseActivation();
                    }
                    else {
                        CCustomException exc =
                            ErrorHandler.CreateException(3599u,
                                     GetType().ToString(),
                                     "RegisterRadio",
                                     Environment.StackTrace);
                        // This is a CCustomException, so the first catch below rethrows it with
                        // code 3599 intact.
                        throw exc;
                    }

                }
            }
            catch(CCustomException exc) {
                throw exc;
            }
            catch(Exception exc) {
                if(CCustomException.CheckErrorIDExsists(exc)) {
                    CCustomException.Rethrow(exc);
                }
                else {
                    exc.Source = 3603.ToString(CultureInfo.InvariantCulture) + GConst.PIPE + " " + exc.Source;
                    CCustomException.Rethrow(exc);
                }
            }
        }



        /// <summary>
        /// Reads only local trust data and tests no server connection. The radio serial match
        /// ignores case, records with no serial are skipped, and a null RadioId matches nothing,
        /// giving an empty list.
        /// </summary>
        public void QueryTrusted(string RadioId, out List<CLicenseItem> features) {
            TSData tSData = new TSData(true);
            int numoftrust = tSData.GetNumberOfRecord();
            string theProductId = string.Empty;
            string theFullmentID = string.Empty;
            string theEntitlementID = string.Empty;
            string theRadioSN = string.Empty;
            string theComputerName = string.Empty;
            string theFeatures = string.Empty;
            features = new List<CLicenseItem>();
            for(int i = 0; i < numoftrust; i++) {
                tSData.GetFeatureItem(i, ref theProductId, ref theFullmentID, ref theEntitlementID, ref theRadioSN, ref theComputerName, ref theFeatures);
                if(!string.IsNullOrEmpty(theRadioSN) && string.Compare(RadioId, theRadioSN, true) == 0) {
                    CLicenseItem item = new CLicenseItem();
                    item.FulfillmentId = theFullmentID;
                    item.ProductID = theProductId;
                    item.RadioSN = theRadioSN;
                    string utfname;
                    B64ToU(theComputerName, out utfname);
                    item.ComputerName = utfname;
                    item.ActivationId = theEntitlementID;
                    features.Add(item);
                }
            }
        }

        /// <summary>
        /// To return a feature back to License Server, free a available license for other applications.
        /// </summary>
        public void ReturnFeature(CLicenseItem item, CommunicationStatusChangeHandler commHandler) {
            // Always throws error 3622 whatever the arguments. Nothing is sent to the server.
            CCustomException exc =
                ErrorHandler.CreateException(3622u,
                                            GetType().ToString(),
                                            "ReturnFeature",
                                            Environment.StackTrace);
            throw exc;
        }

        public void TestServerConnection() {
            string ver = string.Empty;
            try {
                MototrboLicenseServerVersionService versionService = new MototrboLicenseServerVersionService();
                ver = versionService.GetServerVersion();
            }
            catch(CCustomException exc) {
                throw exc;
            }
            catch(Exception exc) {
                //if the exception thrown from internal communication routine, re-assign its source
                //with err code with 3602, which indicate the exception may be caused by server unavailable
                exc.Source = 3602.ToString(CultureInfo.InvariantCulture) + GConst.PIPE + " " + exc.Source;
                CCustomException.Rethrow(exc);
            }

            // A reply with a null or empty version counts as an unavailable server and raises the
            // same 3602 code.
            if(string.IsNullOrEmpty(ver)) {
                CCustomException exc =
                    ErrorHandler.CreateException(3602u,
                                                GetType().ToString(),
                                                "TestServerConnection",
                                                Environment.StackTrace);
                throw exc;
            }
        }

        /// <summary>
        /// Open the local trust string and find whether there is
        /// a record contains this device info. 
        /// Used the parameters from the radio, AID and RSN in license key verication
        /// </summary>
        public bool CheckRadioFeature(string aid, string RadioSN) {
            TSData data = new TSData(true);
            // Local check only. The entitlement ID and the serial are both compared ignoring case.
            bool found = data.Find(aid, RadioSN);
            return found;
        }      

        /// <summary>
        /// Open the local trust string and find whether there is
        /// a record contains this feature info. The feature name and 
        /// lowest version number must be provided
        /// </summary>
        public bool CheckAppFeature(string feature, string version) {
            TSData data = new TSData(true);
            // The name match ignores case. The version is tested as a case-sensitive substring, as
            // described in FindFeature.
            bool found = data.FindFeature(feature, version);
            return found;
        }

    } //end of LicenseManager
}
