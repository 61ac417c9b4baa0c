using System;
using System.Text.RegularExpressions;
using CFSAdaptor;

namespace SelriniaLicenseManager {
    /// <summary>
    /// For parsing the object returned from the CFSAdaptor
    /// Subclassing MLicenseSpecification class, override some
    /// properties to adapt the SelriniaComb usage.
    /// </summary>
    internal class TSData : MLicenseSpecification {
        /// <summary>
        /// Constructor, directly call the constructor of the MLicenseSpecification
        /// </summary>
        public TSData(bool valid)
            : base(valid) {
        }

        /// <summary>
        /// To get one FeatureItem given the index
        /// </summary>
        public void GetFeatureItem(int i, ref string theProductId, ref string theFullmentID, ref string theEntitlementID, ref string theRadioSN, ref string theComputerName, ref string features) {
            // Every output is reset first, so values passed in by ref from a previous record never
            // carry into this one.
            theProductId = string.Empty;
            theFullmentID = string.Empty;
            theEntitlementID = string.Empty;
            string theSONum = string.Empty;
            string thePublicKeyIndex = string.Empty;
            string theFeatureLine = string.Empty;
            string theSign = string.Empty;
            theRadioSN = string.Empty;
            theComputerName = string.Empty;
            features = string.Empty;
            string theStatus = string.Empty;
            string theTimestamp = string.Empty;
            string theProdKeyList = string.Empty;
            base.GetFulfillmentRecord(i, ref theProdKeyList, ref theFullmentID, ref theEntitlementID, ref theSONum, ref thePublicKeyIndex, ref theFeatureLine, ref theSign, ref theStatus, ref theTimestamp);
            // The first field read from the base record is the raw product key list. Only the text
            // after "NAME=" becomes the product ID.
            ParseProductionID(theProdKeyList, out theProductId);
            ParseRSN(theFeatureLine, out theRadioSN);
            ParseFeatures(theFeatureLine, out features);
            ParseComputerName(theFeatureLine, out theComputerName);
        }

        /// <summary>
        /// To check whether there is any record has the same EID and RadioSN 
        /// combination, return true if found. 
        /// </summary>
        public bool Find(string eid, string RadioSN) {
            int numoftrust = base.GetNumberOfRecord();
            string theProductId = string.Empty;
            string theFullmentID = string.Empty;
            string theEntitlementID = string.Empty;
            string theRadioSN = string.Empty;
            string thePublicKeyIdx = string.Empty;
            string theFeatureLine = string.Empty;
            string theStatus = string.Empty;
            string theTimestamp = string.Empty;
            string theSign = string.Empty;
            string thePCName = string.Empty;
            bool found = false;
            // The search stops at the first record whose entitlement ID equals eid ignoring case
            // and whose feature line holds a non-empty RSN equal to RadioSN ignoring case. No
            // records gives false.
            for(int i = 0; i < numoftrust; i++) {
                // The first field received here is the raw product key list, not the parsed
                // product ID.
                base.GetFulfillmentRecord(i, ref theProductId, ref theFullmentID, ref theEntitlementID, ref theRadioSN, ref thePublicKeyIdx, ref theFeatureLine, ref theSign, ref theStatus, ref theTimestamp);
                if(string.Compare(eid, theEntitlementID, true) == 0) {
                    string tmpRadioSN = string.Empty;
                    ParseRSN(theFeatureLine, out tmpRadioSN);
                    if(!string.IsNullOrEmpty(tmpRadioSN) && string.Compare(RadioSN, tmpRadioSN, true) == 0) {
                        found = true;
                        break;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Parse the product ID string.
        /// </summary>
        private void ParseProductionID(string PID, out string theProductId) {
            theProductId = string.Empty;
            Regex productindexrex = new Regex(GConst.NAME_REX);
            // PID must not be null, because Regex.Match throws on null. Only the first match is
            // used, e.g. "NAME=ABC1 ..." gives "ABC1".
            Match productindexmat = productindexrex.Match(PID);
            if(productindexmat.Success) {
                theProductId = productindexmat.Value;
                int equalpos = theProductId.IndexOf(GConst.EQUAL);
                theProductId = theProductId.Substring(equalpos + 1);
            }
        }

        /// <summary>
        /// Pass in a string contains the line record
        /// from the trust file and return the RSN in the
        /// record.
        /// </summary>
        private void ParseRSN(string FeatureLine, out string RSN) {
            RSN = string.Empty;
            Regex rsnrex = new Regex(GConst.RSN_REX);
            Match rsnmat = rsnrex.Match(FeatureLine);
            if(rsnmat.Success) {
                RSN = rsnmat.Value;
                int columnpos = RSN.IndexOf(GConst.COLUMN);
                // The +2 skips the colon and the space after it, e.g. "SN=\"RSN: 12AB34" gives
                // "12AB34". The pattern stops at the first non-word character and takes at most
                // 20.
                RSN = RSN.Substring(columnpos + 2);
            }
        }

        /// <summary>
        /// Pass in a string contains the line record
        /// from the trust file and return the Computer Name 
        /// in the record.
        /// </summary>
        private void ParseComputerName(string FeatureLine, out string computerName) {
            computerName = string.Empty;
            Regex pcrex = new Regex(GConst.PC_REX);
            Match pcmat = pcrex.Match(FeatureLine);
            if(pcmat.Success) {
                computerName = pcmat.Value;
                // The lazy pattern ends at the first quote, and trimming drops that quote. The
                // value is still Base64 at this point.
                computerName = computerName.Trim(new char[] { '\"' });
                int columnpos = computerName.IndexOf(GConst.COLUMN);
                // Requires at least one character after ": ". For "Computer Name:\"" the trimmed
                // text is "Computer Name:" (14 chars), and Substring(15) would throw, so "" is
                // returned instead.
                if(columnpos + 2 < computerName.Length) {
                    computerName = computerName.Substring(columnpos + 2);
                }
                else {
                    computerName = "";
                }
            }
        }

        /// <summary>
        /// Pass in a string contains the line record
        /// from the trust file and return the Features 
        /// in the record. The features is a string consists
        /// of feature name and version pair
        /// </summary>
        private void ParseFeatures(string FeatureLine, out string Features) {
            Features = string.Empty;
            Regex rsnrex = new Regex(GConst.INCREMENT_REX);
            for(Match rsnmat = rsnrex.Match(FeatureLine); rsnmat.Success; rsnmat = rsnmat.NextMatch()) {
                // Substring keeps the leading space, so "INCREMENT abc ... INCREMENT de" gives "
                // abc  de ", with each name having a space before and after.
                int spacepos = rsnmat.Value.IndexOf(GConst.EMPTY_SPACE);
                Features = Features + rsnmat.Value.Substring(spacepos) + " ";
            }
        }

        /// <summary>
        /// Check whether the given feature info exist in the FeatureLine
        /// </summary>
        private bool CheckFeatureExist(string feature, string FeatureLine) {
            bool featureExist = false;
            // feature must not be null. Trimming both sides removes the space left by Substring so
            // names compare directly, ignoring case.
            feature = feature.Trim();
            Regex rsnrex = new Regex(GConst.INCREMENT_REX);
            for(Match rsnmat = rsnrex.Match(FeatureLine); rsnmat.Success; rsnmat = rsnmat.NextMatch()) {
                int spacepos = rsnmat.Value.IndexOf(GConst.EMPTY_SPACE);
                string curfeature = rsnmat.Value.Substring(spacepos);
                curfeature = curfeature.Trim();
                if(string.Compare(feature, curfeature, true) == 0) {
                    featureExist = true;
                    break;
                }
            }
            return featureExist;
        }

        /// <summary>
        /// Open the local trust string and find whether there is
        /// a record contains this feature info. The feature name and 
        /// lowest version number must be provided
        /// </summary>
        public bool FindFeature(string feature, string version) {
            int numoftrust = base.GetNumberOfRecord();
            string theProductId = string.Empty;
            string theFullmentID = string.Empty;
            string theEntitlementID = string.Empty;
            string theRadioSN = string.Empty;
            string thePublicKeyIdx = string.Empty;
            string theFeatureLine = string.Empty;
            string theStatus = string.Empty;
            string theTimestamp = string.Empty;
            string theSign = string.Empty;
            string thePCName = string.Empty;
            bool found = false;
            // The first record that passes both tests ends the search. No records gives false.
            for(int i = 0; i < numoftrust; i++) {
                base.GetFulfillmentRecord(i, ref theProductId, ref theFullmentID, ref theEntitlementID, ref theRadioSN, ref thePublicKeyIdx, ref theFeatureLine, ref theSign, ref theStatus, ref theTimestamp);
                if(CheckFeatureExist(feature, theFeatureLine)) {
                    // version is a case-sensitive substring test against the raw product key list,
                    // e.g. "12" is found in "NAME=FEAT12". This is not a numeric comparison.
                    if(theProductId.Contains(version)) {
                        found = true;
                        break;
                    }
                }
            }
            return found;
        }
    }
}
