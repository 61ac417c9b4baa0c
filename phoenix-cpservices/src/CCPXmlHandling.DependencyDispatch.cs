/*
 * Runs field dependency checks over GUI configuration XML. For each field node it derives
 * follow-up changes: sub-field values, Enabled/Disabled applicability and sibling fields, recorded
 * through updNodes and chkNodes. Each field name is first offered to a handler registered with
 * trunkingManager, and if none is found it goes to the named helpers in the switches below.
 * CheckDependencies is the batch entry point. It loads the dependency field lists on demand, walks
 * the value, attribute and value-applicability lists over nodes from guiDataCache, and ignores
 * failures node by node. It then releases the lists and runs every handler in trunkingManager's
 * dictionary. Shared state includes guiData, guiDataCache, fldRangeObj, deviceInfoObj and the
 * autoCorrect flag.
 */
using System;
using System.Diagnostics;
using System.Collections;
using constants;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Reflection;                                      //For Reflection
using custom_exception;
using phoenix_cpservices.Dependency;

namespace phoenix_cpservices
{
    /// <summary>
    /// This class provides XML handling of XML nodes as defined by the class CGuiData.
    /// 
    /// It provides functionality to read XML nodes and also to set XML nodes to particular values. Various NonGui modules
    /// can use the functionality provided by this module.
    /// </summary>
    /// 
    public partial class CCPXmlHandling
    {

        #region Validation dependancy functions

        // this method is used for Gui ( not Generic )

        /// <summary>
        /// To check the Field value dependancy
        /// </summary>
        /// <param name="fieldNode">XmlNode object</param>
        /// <param name="checkOnly">checkonly</param>
        /// <param name="validType">Validation type</param>
        /// <param name="checkType">Check Type</param>
        /// <param name="updNodes">Updated Nodes</param>
        /// <param name="chkNodes">CheckedNodes</param>
        /// <param name="delItems">Delete items collection</param>
        private void ChkFldValueDpd(ref XmlNode fieldNode, bool checkOnly, validateType validType, ushort checkType, 
                                                        ref XmlDocument updNodes, ref XmlDocument chkNodes,
                                                        ArrayList delItems)
        {

            int listID, letListId;
            string fldName, fldValue;
            bool paste = false;

            string cpVer;


            try
            {
                fldName = fieldNode.Name;
                // A handler registered for this field as a Value dependency takes over completely.
                // The return skips the range validation, auto-correction and the built-in switch
                // below.
                DependencyHandler handler = trunkingManager.GetDependencyHandler(fldName, DependencyType.Value);

                if (handler != null)
                {
                    handler.CheckValueDependency(ref fieldNode, checkOnly, validType, checkType, ref updNodes, ref chkNodes, delItems);
                    return;
                }

                fldValue = fieldNode.InnerText;
                // ListID is required. If the attribute is missing, .Value throws a
                // NullReferenceException, which is not a CCustomException, so the generic catch at
                // the end hands it to HandleE.
                listID = Int32.Parse(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);

                // ListLetID is optional. -1 is passed to the helpers in its place, so every helper
                // receives the same pair of list indexes whether or not the attribute exists.
                if (fieldNode.Attributes["ListLetID"] != null)
                {
                    letListId = Int32.Parse(fieldNode.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
                }
                else
                {
                    letListId = -1;
                }

                // The two paste modes set this flag. An out-of-range pasted value is then replaced
                // by its default below even when autoCorrect is off, instead of raising error
                // 1089.
                if ((validType == validateType.paste) || (validType == validateType.pasteChkRange))
                {
                    paste = true;
                }

                // Get device CP version
                deviceInfoObj.GetCPVer(out cpVer);
                // Keeps only the first VERSLENGTH characters. A shorter version string makes
                // Substring throw ArgumentOutOfRangeException, which ends in the generic catch.
                cpVer = cpVer.Substring(0, VERSLENGTH);

                #region To Validate the Field values from GUI XML Strings prepared to perform Add Subscribers(eg:TriggerAddSub)
                //  to validate  the  Field values and set to the default value corresponding to the "ListId", If the data 
                // is out of  the  range as defined in FldRanges.xml

                bool chkOutput;
                string tmpNameTypeID, tmpIDValue;

                // check for attributes to decide which type of Value Validation is required     
                {
                    // Range validation runs only for chkRange and pasteChkRange. Any other
                    // validateType skips straight to the field-specific switch, so no default
                    // substitution happens.
                    if (validType == validateType.chkRange || validType == validateType.pasteChkRange)
                    {
                        // ValidateRange receives updNodes and delItems as well as the field
                        // identity, so it can record side effects besides the pass or fail result.
                        chkOutput = ValidateRange(fldName, fldValue, listID, letListId, ref updNodes, delItems);

                        if (!checkOnly)
                        {
                            // For the two conventional-personality id fields, a value of 0 counts
                            // as valid even if the range check rejected it, but only when
                            // checkOnly is false. A non-numeric value makes Int32.Parse throw
                            // FormatException.
                            if (fldName.Equals("SP_CNVPERCOMPID") || fldName.Equals("SSP_CNVPERCOMPID"))
                            {
                                if (Int32.Parse(fldValue, NumberFormatInfo.InvariantInfo) == 0)
                                {
                                    chkOutput = true;
                                }
                            }
                        }

                        // On a failed range check, either the field is reset to its default
                        // (auto-correct or paste) or error 1089 is thrown and no dependency in the
                        // switch below runs.
                        if (chkOutput == false)
                        {
                            if ((autoCorrect == true) || (paste == true))
                            {
                                // GetDefault rewrites fieldNode in place. The value read into
                                // tmpIDValue on the next lines is therefore the default, not the
                                // rejected input.
                                fldRangeObj.GetDefault(ref fieldNode);
                                tmpNameTypeID = String.Empty;
                                tmpIDValue = fieldNode.InnerText;

                                if (fieldNode.Attributes["TypeID"] != null)
                                {
                                    tmpNameTypeID = fieldNode.Attributes["TypeID"].Value;
                                }

                                // A missing or empty TypeID marks a plain value field. A non-empty
                                // TypeID marks a combo item whose type must travel with the new
                                // value to HndlComboItemValDpd.
                                if (tmpNameTypeID.Length == 0)
                                {
                                    HndlFldValueDpd(fldName, tmpIDValue, listID, letListId, checkOnly, ref updNodes, ref chkNodes);
                                }
                                else
                                {
                                    HndlComboItemValDpd(fldName, tmpIDValue, tmpNameTypeID, listID, letListId, checkOnly, ref updNodes, ref chkNodes);
                                }

                                // Sets the shared CCPTags.AutoCorrect flag, so callers can tell
                                // that at least one value was silently replaced during this run.
                                CCPTags.AutoCorrect = true;
                            }
                            else
                            {
                                var exceptionObj = CCustomExceptionHandler.CreateException(1089u,
                                                                                      this.GetType().ToString(), "ChkFldValueDpd",
                                                                                      System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                throw exceptionObj;
                            }
                        }
                    }
                }
                #endregion

                // The switch uses fldValue as read before any auto-correction. After GetDefault
                // has replaced an out-of-range value, cases that read fldValue here still see the
                // rejected value, while cases given fieldNode see the default. Field names not
                // listed fall through with no action.
                switch (fldName)
                {
                    #region Radio Display Dependancy
                    // Both radio display scroll fields share one helper, which also receives
                    // checkType.
                    case "RDIS_SLOWSCR":
                    case "RDIS_FASTSCR":
                        ChkFldValueDpd_RadioDisplay(fieldNode, checkOnly, checkType, ref updNodes, ref chkNodes);
                        break;
                    #endregion

                    #region Launch Con Info Value Dependancy
                    // The radio section fields get only the node, checkType and updNodes, not
                    // checkOnly or chkNodes.
                    case "RS_BANDMINFREQ":
                    case "RS_MINTXPWR":
                        ChkFldValueDpd_RadSecInfo(fieldNode, checkType, ref updNodes);
                        break;
                    #endregion
                    #region Analog UCL'S Calltype dependency
                    // The analog call-type helper also receives the paste flag computed above.
                    case "TIIUCLELL_CALLTYPE":
                    case "AU_CALLTYPE":
                        ChkFldValueDpd_AnalogUCL(fieldNode, checkOnly, paste, ref updNodes, ref chkNodes);
                        break;
                    #endregion
                    // The node is passed by reference, so ChkFldValueDpd_Scan may replace or
                    // modify the caller's node.
                    case "SP_PR1MEMTYPE":
                    case "SP_PR2MEMTYPE":
                        ChkFldValueDpd_Scan(ref fieldNode, checkOnly, ref updNodes, ref chkNodes);
                        break;
                    // FS GPIO
                    #region GPIO Attribute dependancy
                    case "AC_GPIO1FS":
                    case "AC_GPIO2FS":
                    case "AC_GPIO3FS":
                    case "AC_GPIO4FS":
                    case "AC_GPIO5FS":
                    case "AC_GPIO6FS":
                    case "AC_GPIO7FS":
                    case "AC_GPIO8FS":
                    case "AC_GPIO10FS":
                    case "AC_GPIO1FS_MOBRPTR":
                    case "AC_GPIO1FS_PORT":
                    case "AC_GPIO2FS_MOBRPTR":
                    case "AC_GPIO3FS_MOBRPTR":
                    case "AC_GPIO3FS_PORT":
                    case "AC_GPIO4FS_PORT":
                    case "AC_GPIO6FS_MOBRPTR":
                    case "AC_GPIO7FS_MOBRPTR":
                    case "AC_GPIO8FS_MOBRPTR":
                    case "AC_GPIO10FS_MOBRPTR":

                    case "AC_GPIO1AL_MOBRPTR":
                    case "AC_GPIO1AL_PORT":
                    case "AC_GPIO1DB_MOBRPTR":
                    case "AC_GPIO1DB_PORT":
                    case "AC_GPIO3AL_MOBRPTR":
                    case "AC_GPIO3AL_PORT":
                    case "AC_GPIO3DB_MOBRPTR":
                    case "AC_GPIO3DB_PORT":
                        // All the GPIO function-selection and port fields listed above share one
                        // connector-mapping helper.
                        ChkFldValueDpd_GCAIMapCnnctr(fieldNode, checkOnly, checkType, ref updNodes, ref chkNodes);
                        break;
                    // These list-item fields each have a sibling type field and id field.
                    // ChkFldValueDpd_CombinedFields applies value and applicability to both.
                    case "ACCY_DATARVTCHNL":
                    case "CP_ANSYSITEM":
                    case "CP_CPCOLITEM":
                    case "CP_SCANPERSLISTIT":
                    case "CS_CONVSYSQCIITLSTITEM":
                    case "SP_PR1MEM":
                    case "SP_PR2MEM":
                    case "SP_DSGTXMEM":
                    case "SP_CNVPERCOMP":
                    case "TRKP_TPAGTGFLITEM":
                    case "TRKP_TPTGATLITEM":
                    case "TRKP_TPPSSLITEM":
                    case "TRKP_TSITEM":
                    case "TRKP_TRKEPITEM":
                    case "TRKP_SLITEM":
                    case "TRKP_HCLITEM":
                    case "TRKP_TGLSTEN":
                    case "TRKS_DTPROITEM":
                    case "TRKS_TSCCLITEM":
                    case "TRKS_TSACILITEM":
                    case "TRKS_TSIIOCALITEM":
                    case "TRKS_TSSALITEM":
                    case "TRKS_TSSATLITEM":
                    case "TRKS_TSMALITEM":
                    case "TRKS_TSMATLITEM":
                    case "TRKS_TSSITEALITEM":
                    case "TRKS_TSSITEATLITEM":
                    case "TRKS_SKMFPROLITEM":
                    case "TRKS_PHONESYS":
                    case "TRKS_DYNTGPER":
                    case "TRKS_ATGTGPER":
                    case "ZP_PERSIT":
                    case "ZCPALELL_RPITEM": ChkFldValueDpd_CombinedFields(ref fieldNode, checkOnly, ref updNodes, ref chkNodes);
                        break;
                    #endregion
                    // To handle FSCCS value keeping it in sync with FSCC value
                    #region Single station call setup
                    case "TRKSZE_FSCCSTM":
                        // Keeps TRKSZE_FSCCSIND in step with this field: a value of "4" writes
                        // "0", and any other value writes "1". The node found by
                        // GetPtr2NodeIfExists is edited directly, not through updNodes or
                        // chkNodes, and this happens even when checkOnly is true. If no such node
                        // exists, nothing changes.
                        XmlNode tmpNode = null;

                        GetPtr2NodeIfExists("TRKSZE_FSCCSIND", listID, letListId, out tmpNode);
                        if (tmpNode != null)
                        {
                            // Compares exact text, so "04" or " 4" counts as any other value and
                            // writes "1".
                            if ("4" == fldValue)
                            {
                                tmpNode.InnerText = "0";
                            }
                            else
                            {
                                tmpNode.InnerText = "1";
                            }
                        }
                        break;
                    #endregion
                    #region Talkin Siren Repeat Allowed
                    case "RC_EMERALMTYPE":
                    case "TRKPAGTGFLELH_FSAGPSEN":
                    case "TRKPAGTGFLELL_FSTGPSEN":
                        // Unlike the other cases, this helper gets no update documents or
                        // checkOnly flag, only name, value and the two list indexes.
                        HndlFldValueDpd_COMBINEDCHOICE(fldName, fldValue, listID, letListId);
                        break;
                    #endregion
                    #region Display emergency alert for Mobile
                    case "CBP_TOPBTNSHORT":
                    case "CBP_TOPBTNLONG":
                    case "CBP_ACCYORGBTNSHORT":
                    case "CBP_ACCYORGBTNLONG":
                    case "TBP_TOPBTNSHORT":
                    case "TBP_TOPBTNLONG":
                    case "TBP_ACCYORGBTNSHORT":
                    case "TBP_ACCYORGBTNLONG":
                    case "TBM_P1BTNSHORT":
                    case "TBM_P1BTNLONG":
                    case "TBM_P2BTNSHORT":
                    case "TBM_P2BTNLONG":
                    case "TBM_P3BTNSHORT":
                    case "TBM_P3BTNLONG":
                    case "TBM_P4BTNSHORT":
                    case "TBM_P4BTNLONG":
                    case "TBM_ACCYNODOTBTNSHORT":
                    case "TBM_ACCYNODOTBTNLONG":
                    case "TBM_ACCY1DOTBTNSHORT":
                    case "TBM_ACCY1DOTBTNLONG":
                    case "TBM_ACCY2DOTBTNSHORT":
                    case "TBM_ACCY2DOTBTNLONG":
                        // Every listed short- and long-press button field goes through one handler
                        // that derives the emergency on/off dependency from the button's value.
                        HndlFldValueDpd_EMERGENCYONOFF(ref fieldNode, checkOnly, ref updNodes, ref chkNodes);
                        break;
                    #endregion
                    #region Default case
                    //if the input is an attribute node,then these nodes should not be checked.
                    case "":
                        // Only an empty field name reaches this error 1063. Any other unlisted
                        // name simply leaves the switch.
                        var nodeTypeException = CCustomExceptionHandler.CreateException(1063u,
                                                                              this.GetType().ToString(), "ChkFldValueDpd",
                                                                              System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw nodeTypeException;
                        #endregion
                }

            }
            catch (CCustomException ex)
            {
                // Custom exceptions, including the 1089 and 1063 errors thrown above, propagate to
                // the caller. Other exceptions go to HandleE.
                throw ex;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }

        }


        /// <summary>
        /// This method is to check the Field value dependancy for the Combined Fields
        /// </summary>
        private void ChkFldValueDpd_CombinedFields(ref XmlNode fieldNode, bool checkOnly,
                                                  ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {
            int listID, letListId;
            string fldName, fldValue, fldApplicable;
            XmlNode parentNode;
            string TypeFld;
            string IDFld;

            // Unlike ChkFldValueDpd, this helper does not consult trunkingManager. It is reached
            // only from that method's switch, after the handler lookup there found nothing.
            fldName = fieldNode.Name;
            fldValue = fieldNode.InnerText;
            listID = Int32.Parse(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);

            if (fieldNode.Attributes["ListLetID"] != null)
            {
                letListId = Int32.Parse(fieldNode.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
            }
            else
            {
                letListId = -1;
            }

            //get Parent node
            parentNode = fieldNode.ParentNode;

            //create Type Field
            TypeFld = fldName + TYPE;
            // TYPE and ID are suffix constants. For a field N, the type part is N + TYPE and the
            // id part is N + ID, both under the same parent.
            IDFld = fldName + ID;

            // get Applicable value
            fldApplicable = fieldNode.Attributes["Applicable"].Value;
            try
            {
                //handle the value and applicability validations for each field
                bool checkApplicable = true;

                if (checkApplicable)
                {
                    //Attribute field
                    HndlValAttrDpd(parentNode, TypeFld, fieldNode.Attributes["TypeID"].Value, fldApplicable,
                                   listID, letListId, checkOnly, false, ref updNodes, ref chkNodes);
                    //Value field
                    HndlValAttrDpd(parentNode, IDFld, fldValue, fldApplicable,
                                   listID, letListId, checkOnly, false, ref updNodes, ref chkNodes);
                }
            }
            catch (CCustomException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }


        /// <summary>
        /// The Validation of the IPAddress will be handled here, which is used for both GUI and Generic modules
        /// 
        /// </summary>
        /// <param name="fieldNode">XMLnode</param>
        /// <param name="valCheck">valCheck</param>
        /// <param name="updNodes">UpdatedNodes</param>
        /// <param name="chkNodes">CheckNodes</param>
        public void HndlIPAddress(ref XmlNode fieldNode, bool valCheck,
                                  ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {
            // Only splits and propagates the address; any exception here is not caught and reaches
            // the caller.
            string fldName = fieldNode.Name;
            string fldValue = fieldNode.InnerText;
            int listID = Int32.Parse(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
            int letListID;

            if (fieldNode.Attributes["ListLetID"] != null)
            {
                letListID = Convert.ToInt32(fieldNode.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
            }
            else
            {
                letListID = -1;
            }

            // CalcMask derives a mask from the address text. It is pushed only for the two known
            // address fields below, before the octets are parsed. A malformed address may
            // therefore already have updated the mask field when error 1089 is thrown.
            String ipMask = CalcMask(fldValue);

            switch (fldName)
            {
                 case "NETSET_RDIPADDR":
                     HndlFldValueDpd("NETSET_RDSUBMASK", ipMask, listID, letListID, valCheck,
                         ref updNodes, ref chkNodes);
                     break;
                 case "NETSET_ACCEIPADDR":
                     HndlFldValueDpd("NETSET_ACCESUBMASK", ipMask, listID, letListID, valCheck,
                         ref updNodes, ref chkNodes);
                     break;
                default: break;
            }

            var currentPos = 0;
            string tmpValue;
            string octetFldName = String.Empty;

            // Splits a dotted address into four octet fields named by index. "NETSET_RDIPADDR"
            // gives NETSET_RDIPADDR0 to NETSET_RDIPADDR3, and a name ending in "_MTB" gets the
            // index before that suffix, so "ABC_MTB" gives ABC0_MTB.
            for (int index = 0; index < 4; index++)
            {
                if (fldName.EndsWith("_MTB", StringComparison.OrdinalIgnoreCase))
                {
                    var fldNameStr = fldName.Substring(0, (fldName.Length - "_MTB".Length));
                    octetFldName = fldNameStr + index.ToString(NumberFormatInfo.InvariantInfo) + "_MTB";
                }
                else
                {
                    octetFldName = fldName + index.ToString(NumberFormatInfo.InvariantInfo);
                }
                    
                if (index < 3)
                {
                    var pointPos = fldValue.IndexOf(".", currentPos, StringComparison.OrdinalIgnoreCase);

                    // Fewer than three dots raises 1089. Octets already handled in earlier
                    // iterations stay updated.
                    if (-1 == pointPos)
                    {
                        var exceptionObj = CCustomExceptionHandler.CreateException(1089u,
                                                                                   this.GetType().ToString(), "HndlIPAddress",
                                                                                   System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw exceptionObj;
                    }

                    tmpValue = fldValue.Substring(currentPos, pointPos - currentPos);
                    currentPos = pointPos = pointPos + 1;
                }
                else
                {
                    // The fourth octet is the rest of the string. "10.1.2." leaves currentPos 7
                    // past the last index 6 and raises 1089, while "1.2.3.4.5" passes "4.5" on
                    // unchanged. The text is not checked as a number here.
                    if (currentPos > (fldValue.Length - 1))
                    {
                        var exceptionObj = CCustomExceptionHandler.CreateException(1089u,
                                                                                   this.GetType().ToString(), "HndlIPAddress",
                                                                                   System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw exceptionObj;
                    }
                    tmpValue = fldValue.Substring(currentPos, (fldValue.Length - currentPos));
                }

                // Each octet is propagated as its own field value with the same list indexes and
                // check flag.
                HndlFldValueDpd(octetFldName, tmpValue, listID, letListID, valCheck,
                    ref updNodes, ref chkNodes);
            }
        }


        /// <summary>
        /// This handles the value and applicability of a field
        /// </summary>
        /// <param name="fieldNode">XmlNode</param>
        /// <param name="valCheck">valCheck</param>
        /// <param name="attrCheck">attrCheck</param>
        /// <param name="pasteBool">pasteBool</param>
        /// <param name="checkType">checkType</param>
        /// <param name="updNodes">updated nodes</param>
        /// <param name="chkNodes">chked nodes</param>
        private void ChkFldValAttrDpd(ref XmlNode fieldNode, bool valCheck, bool attrCheck, bool pasteBool, ushort checkType,
                                        ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {
            string fldName, cpVer, deviceRadioType;

            fldName = fieldNode.Name;
            // A handler registered as a ValueApplicability dependency replaces the built-in switch
            // entirely.
            DependencyHandler handler = trunkingManager.GetDependencyHandler(fldName, DependencyType.ValueApplicability);

            if (handler != null)
            {
                handler.CheckValueApplicabilityDependency(ref fieldNode, valCheck, attrCheck, pasteBool, checkType, ref updNodes, ref chkNodes);
                return;
            }

            // Get device CP version
            deviceInfoObj.GetCPVer(out cpVer);
            // A version string shorter than VERSLENGTH makes Substring throw. This method has no
            // catch, so the exception reaches the caller.
            cpVer = cpVer.Substring(0, VERSLENGTH);

            // There is no default case, so a field name not listed here causes no dependency work.
            switch (fldName)
            {
                #region CP_XSQCHTY and CP_TXSQCHTY Dependency
                case "CP_XSQCHTY":
                case "CP_TXSQCHTY":
                case "CP_RXONLYEN":
                case "CP_TXTPLFREQINDEX":
                case "CP_RXTPLFREQINDEX":
                case "CP_RXFREQ":
                case "CP_TXFREQ":
                case "CP_RXDPLCDINDEX":
                case "CP_TXDPLCDINDEX":
                case "CP_RXDPLINV":
                case "CP_TXDPLINV":
                case "CP_TOT":
                case "CP_TXINHXPLEN":
                    ChkFldValAttrDpd_ConvPers(ref fieldNode, valCheck, attrCheck, pasteBool, checkType,
                                                  ref updNodes, ref chkNodes);
                    break;
                #endregion

                #region To handle  Network field Dependency
                // Both network address fields first split the address into octets and push the
                // subnet mask, then run the network-settings applicability rules.
                case "NETSET_RDIPADDR":
                case "NETSET_ACCEIPADDR":                   
                    // To validate the IPs
                    HndlIPAddress(ref fieldNode, valCheck, ref updNodes, ref chkNodes);
                    ChkFldValAttrDpd_NetSet(ref fieldNode, valCheck, checkType, ref updNodes, ref chkNodes);
                    break;
                #endregion

                #region Menu Option Dependency
                case "MENU_SCANONOFFSUB":
                case "MENU_EDITLSTSUB":
                case "MENU_MSGSUB":
                case "MENU_STATUSSUB":
                case "MENU_INSUB":
                case "MENU_OUTSUB":
                    ChkFldValAttrDpd_RadioMenu(ref fieldNode, valCheck, attrCheck, checkType, ref updNodes, ref chkNodes);
                    break;
                #endregion

                #region RadioConfig Dependency
                case "RC_LONGKEYDUR":
                case "RC_SHRTKEYDUR":
                case "RC_TXLOWPWR1":
                case "RC_TXLOWPWR2":
                case "RC_DELSLOWRATE":
                case "RC_TXHGHPWR1":
                case "RC_TXHGHPWR2":
                case "RC_GRPCALLHT":
                case "RC_PRVTCALLHT":
                case "RC_EMERCALLHT":
                case "RC_INTANLGFX":
                case "RC_IXTDIGFX":
                case "RC_INTANLGFX_M":
                case "RC_INTMICAGCEN":
                case "RP_EXTMICANAGC":
                case "RC_INTMICAGCEN_MOBRPTR":
                case "RP_EXTMICANAGC_MOBRPTR":
                case "RC_DGTLMICAGCEN":
                case "RC_EXTANLGFX":
                case "RC_EXTANLGFX_M":
                case "RC_DISABLEALLT":
                case "RC_DISENLED":
                case "RC_GUITPT":
                case "RC_EXTDIGFX":
                    ChkFldValAttrDpd_RadioConfig(ref fieldNode, valCheck, attrCheck, checkType, ref updNodes, ref chkNodes);
                    break;
                #endregion

                #region OTC Dependency
                case "OTC_CALLTYPE":
                case "OTC_UCLITEM":
                    ChkFldValAttrDpd_OTC(ref fieldNode, valCheck, attrCheck, ref updNodes, ref chkNodes);
                    break;
                #endregion

                #region Scan status request dependency
                case "SP_TLKSCNEN":
                    ChkFldValAttrDpd_Scan(ref fieldNode, valCheck, attrCheck, checkType, ref updNodes, ref chkNodes);
                    break;
                #endregion

                
            }

            deviceInfoObj.GetRadioType(out deviceRadioType);
        }

        /// <summary>
        /// This method checks the all the dependancies - Next Level Checkups that have to be satisfied for a 
        /// particular device config.
        /// </summary>
        /// <param name="valCheck">Value Check</param>
        /// <param name="attrCheck">Attibute check</param>
        /// <param name="vldteType">Validation Type</param>
        /// <param name="pasteBool">paste boolean</param>
        /// <param name="checkType">Check Type</param>
        /// <param name="updNodes">Update nodes</param>
        /// <param name="chkNodes">Check Nodes</param>
        /// <param name="delItems">Delete Items Collection</param>
        private void CheckDependencies(bool valCheck, bool attrCheck, validateType vldteType, bool pasteBool,
            ushort checkType, ref XmlDocument updNodes, ref XmlDocument chkNodes, ArrayList delItems)
        {
           
            // The dependency field lists are loaded lazily, only when loadDpdArrays is false.
            if (!loadDpdArrays)
            {
                LoadDpdArrays();
            }

            string fieldName;

            // First pass: every node of every value-dependency field goes through ChkFldValueDpd.
            for (int index = 0; index < valueDpdFields.Count; index++)
            {
                fieldName = (String)valueDpdFields[index];

                List<XmlNode> nodeList = guiDataCache.RetrieveNodeList(guiData, fieldName);

                for (int nodeCount = 0; nodeCount < nodeList.Count; nodeCount++)
                {
                    XmlNode guiNode = nodeList[nodeCount];
                    try
                    {
                        // Any exception from one node is swallowed, so a rejected value does not
                        // stop the pass. This includes a 1089 out-of-range error when neither
                        // autoCorrect nor paste applies, so such a value is left unchanged with
                        // nothing reported from here.
                        ChkFldValueDpd(ref guiNode, valCheck, vldteType, checkType, ref updNodes, ref chkNodes, delItems);
                    }
                    catch
                    {
                        // Just catching the exception for values which are out of Range of FldNames.xml
                    }
                }
            }

            // Second pass: applicability-only dependencies, driven by the attribute check flag.
            for (int index = 0; index < attribDpdFields.Count; index++)
            {
                fieldName = (String)attribDpdFields[index];

                List<XmlNode> nodeList = guiDataCache.RetrieveNodeList(guiData, fieldName);

                for (int nodeCount = 0; nodeCount < nodeList.Count; nodeCount++)
                {
                    XmlNode guiNode = nodeList[nodeCount];

                    try
                    {
                        ChkFldAttributeDpd(ref guiNode, attrCheck, checkType, ref updNodes, ref chkNodes);
                    }
                    catch
                    {
                        // Just catching the exception for values which are out of Range of FldNames.xml
                    }
                }
            }
            String valueRange;
            for (int index = 0; index < valueAttribDpdFields.Count; index++)
            {
                fieldName = (String)valueAttribDpdFields[index];
                // To optimize the sequence of performing checks, an extra check is done to verify if the 
                //field is available in fldranges.xml

                if (fldRangeObj.ValidateAvail(fieldName, out valueRange))
                {
                    List<XmlNode> nodeList = guiDataCache.RetrieveNodeList(guiData, fieldName);

                    for (int nodeCount = 0; nodeCount < nodeList.Count; nodeCount++)
                    {
                        XmlNode guiNode = nodeList[nodeCount];
                        try
                        {
                            ChkFldValAttrDpd(ref guiNode, valCheck, attrCheck, pasteBool, checkType,
                                              ref updNodes, ref chkNodes);
                        }
                        catch
                        {
                            // Just catching the exception for values which are out of Range of FldNames.xml
                        }
                    }
                }
            }

            // The three passes above run in a fixed order, then the dependency lists are unloaded.
            // The trunking pass that follows reads only trunkingManager's dictionary.
            UnloadDpdArrays();
            ChkTrunkingDpd(valCheck, attrCheck, vldteType, pasteBool, checkType, ref updNodes, ref chkNodes, delItems);
        }

        private void ChkTrunkingDpd(bool valCheck, bool attrCheck, validateType vldteType, bool pasteBool,
           ushort checkType, ref XmlDocument updNodes, ref XmlDocument chkNodes, ArrayList delItems)
        {
            // Runs every registered dependency handler over all nodes of its field, whether or not
            // the field appears in the lists used by CheckDependencies.
            Dictionary<string, DependencyInfo> dict = trunkingManager.GetDependencyDict();
            DependencyInfo info;
            
            foreach (string fieldName in dict.Keys)
            {
                info = dict[fieldName];

                List<XmlNode> nodeList = guiDataCache.RetrieveNodeList(guiData, fieldName);

                for (int nodeCount = 0; nodeCount < nodeList.Count; nodeCount++)
                {
                    XmlNode guiNode = nodeList[nodeCount];
                    try
                    {
                        // The registered DependencyType picks which handler entry point runs and
                        // which flags it gets. A type other than these three causes no call.
                        if (info.Type == DependencyType.ValueApplicability)
                        {
                            info.Handler.CheckValueApplicabilityDependency(ref guiNode, valCheck, attrCheck, pasteBool, checkType,
                                                  ref updNodes, ref chkNodes);
                        }
                        else if (info.Type == DependencyType.Value)
                        {
                            info.Handler.CheckValueDependency(ref guiNode, valCheck, vldteType, checkType, 
                                                                ref updNodes, ref chkNodes, delItems);
                        }
                        else if (info.Type == DependencyType.Applicability)
                        {
                            info.Handler.CheckApplicabilityDependency(ref guiNode, attrCheck, checkType,
                                                                      ref updNodes, ref chkNodes);
                        }

                    }
                    catch
                    {
                        // Just catching the exception for values which are out of Range of FldNames.xml
                    }
                }
            }
        }


        #region Applicability Dependency

        /// <summary>
        /// This handles the attribute dependency of the field
        /// </summary>
        /// <param name="fieldNode">XmlNode</param>
        /// <param name="checkOnly">checkOnly</param>
        /// <param name="updNodes">updated nodes</param>
        /// <param name="chkNodes">check nodes</param>
        private void ChkFldAttrDpd_RadioConfig(XmlNode fieldNode, bool checkOnly, ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {
            // Each rule below follows one pattern. "0" (or "FALSE") disables the dependent fields
            // every time. "1" (or "TRUE") enables them only when updNodes is non-null. Any other
            // value changes nothing.
            string fldName = fieldNode.Name;
            string fldValue = fieldNode.InnerText;
            int listID = Convert.ToInt32(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
            int letListId;

            if (fieldNode.Attributes["ListLetID"] != null)
            {
                letListId = Convert.ToInt32(fieldNode.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
            }
            else
            {
                letListId = -1;
            }

            // The dependent fields are looked up as siblings under this node's parent.
            var parentNode = fieldNode.ParentNode;

            switch (fldName)
            {
                case "RC_VOLADJTONEEN":
                    // Equals compares exact, case-sensitive text, so a value such as " 0" matches
                    // neither branch.
                    if (fldValue.Equals("0"))
                    {
                        HndlFldAttrDpd(parentNode, "RC_ALRTONEVOLOFF", "Disabled", listID, letListId, checkOnly,
                            ref updNodes, ref chkNodes);
                    }
                    else if (fldValue.Equals("1"))
                    {
                        if (updNodes != null)
                        {
                            HndlFldAttrDpd(parentNode, "RC_ALRTONEVOLOFF", "Enabled", listID, letListId, checkOnly,
                                ref updNodes, ref chkNodes);
                        }
                    }
                    break;

                case "RD_WELCOMESCRNEN":
                    if (fldValue.Equals("0"))
                    {
                        HndlFldAttrDpd(parentNode, "RC_WELCOMETEXT", "Disabled", listID, letListId, checkOnly,
                            ref updNodes, ref chkNodes);
                    }
                    else if (fldValue.Equals("1"))
                    {
                        if (updNodes != null)
                        {
                            HndlFldAttrDpd(parentNode, "RC_WELCOMETEXT", "Enabled", listID, letListId, checkOnly,
                                ref updNodes, ref chkNodes);
                        }
                    }
                    break;
                case "RC_RDINHIBITSTATE":

                    // The inhibit state uses the literal strings "FALSE" and "TRUE", not "0" and
                    // "1". Lowercase "true" matches neither branch.
                    if (fldValue.Equals("FALSE"))
                    {
                        HndlFldAttrDpd(parentNode, "RC_RDINHIBITPERSIT", "Disabled", listID, letListId, checkOnly,
                            ref updNodes, ref chkNodes);

                        // The inhibit personality, its id and its type are switched together so
                        // the three stay consistent.
                        HndlFldAttrDpd(parentNode, "RC_RDINHIBITPERSITID", "Disabled", listID, letListId, checkOnly,
                            ref updNodes, ref chkNodes);

                        HndlFldAttrDpd(parentNode, "RC_RDINHIBITPERSITTYPE", "Disabled", listID, letListId, checkOnly,
                            ref updNodes, ref chkNodes);
                    }
                    else if (fldValue.Equals("TRUE"))
                    {
                        if (updNodes != null)
                        {
                            HndlFldAttrDpd(parentNode, "RC_RDINHIBITPERSIT", "Enabled", listID, letListId, checkOnly,
                                ref updNodes, ref chkNodes);

                            HndlFldAttrDpd(parentNode, "RC_RDINHIBITPERSITID", "Enabled", listID, letListId, checkOnly,
                                ref updNodes, ref chkNodes);

                            HndlFldAttrDpd(parentNode, "RC_RDINHIBITPERSITTYPE", "Enabled", listID, letListId, checkOnly,
                                ref updNodes, ref chkNodes);
                        }
                    }
                    break;
                default:
                    // Any field name other than the three handled above raises error 1063.
                    var exceptionObj = CCustomExceptionHandler.CreateException(1063u,
                                                                               this.GetType().ToString(), "HndlIPAddress",
                                                                               System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw exceptionObj;
            }

        }

        /// <summary>
        /// This handles the applicability dependency of the field
        /// </summary>
        /// <param name="fieldNode">XmlNode</param>
        /// <param name="checkOnly">checkOnly</param>
        /// <param name="updNodes">updated nodes</param>
        /// <param name="chkNodes">check nodes</param>
        private void ChkFldAttrDpd_ConvPers(XmlNode fieldNode, bool checkOnly, ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {
            string fldName = fieldNode.Name;
            string fldValue = fieldNode.InnerText;
            int listID = Int32.Parse(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
            int letListId;

            if (fieldNode.Attributes["ListLetID"] != null)
            {
                letListId = Int32.Parse(fieldNode.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
            }
            else
            {
                letListId = -1;
            }


            string cpType;
            // The CP version is fetched into cpType, but the switch below does not read it.
            deviceInfoObj.GetCPVer(out cpType);

            XmlNode parentNode = fieldNode.ParentNode;

            
            switch (fldName)
            {
                
                case "CP_SCANPERSLISTIT":
                    // TypeID must be present. A missing attribute throws NullReferenceException
                    // before any dependency is applied.
                    string TypeID = fieldNode.Attributes["TypeID"].Value;
                    // Only a scan-list item of type SCAN_PER_DLH_TYPE allows CP_UTOSCANEN.
                    // Enabling happens only when updNodes is non-null, while every other type
                    // disables it.
                    if (TypeID.Equals("SCAN_PER_DLH_TYPE"))
                    {
                        if (updNodes != null)
                        {
                            HndlFldAttrDpd(parentNode, "CP_UTOSCANEN", "Enabled", listID, letListId, checkOnly,
                                ref updNodes, ref chkNodes);
                        }
                    }
                    else
                    {
                        // This overload is called without the parent node, unlike the enabling
                        // branch above.
                        HndlFldAttrDpd("CP_UTOSCANEN", "Disabled", listID, letListId, checkOnly,
                            ref updNodes, ref chkNodes);
                    }

                    break;
                default:
                    //throw an error if attribute nodes has been sent
                    var exceptionObj = CCustomExceptionHandler.CreateException(1063u,
                                                                              this.GetType().ToString(), "ChkFldAttrDpd_ConvPers",
                                                                              System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw exceptionObj;
            }
        }

        /// <summary>
        /// Check Field attribute dependancy for Scan Lists Xml's
        /// </summary>
        /// <param name="fieldNode"></param>
        /// <param name="checkOnly"></param>
        /// <param name="updNodes"></param>
        /// <param name="chkNodes"></param>
        private void ChkFldAttrDpd_Scan(XmlNode fieldNode, bool checkOnly, ushort checkType,
            ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {

            string fldName = fieldNode.Name;
            string fldValue = fieldNode.InnerText;
            int listID = Convert.ToInt32(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
            int letListId;

            if (fieldNode.Attributes["ListLetID"] != null)
            {
                letListId = Convert.ToInt32(fieldNode.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
            }
            else
            {
                letListId = -1;
            }

            var parentNode = fieldNode.ParentNode;            

            switch (fldName)
            {
                case "SP_PR1MEMTYPE":
                    if (fldValue.Equals("SCAN_PER_DLL_TYPE") || fldValue.Equals("SELECTED"))
                    {
                        XmlNode tmpScanSubListNode;
                        XmlNodeList tmpScanList;

                        // Looks up the SCAN_PER_DLT_TYPE node for this ListID with no list-let
                        // index. If the lookup yields null, SelectNodes throws
                        // NullReferenceException.
                        GetPtrToSpecificNode("SCAN_PER_DLT_TYPE", listID, -1,
                                            out tmpScanSubListNode);
                        // SelectNodes with a bare name matches only direct SCAN_PER_DLL_TYPE
                        // children of that node.
                        tmpScanList = tmpScanSubListNode.SelectNodes("SCAN_PER_DLL_TYPE");

                        // At least one such child makes the second priority member fields
                        // applicable, but only when updNodes is non-null. With zero children all
                        // three are disabled regardless of updNodes.
                        if (tmpScanList.Count >= 1)
                        {
                            if (updNodes != null)
                            {
                                HndlFldAttrDpd(parentNode, "SP_PR2MEMTYPE", "Enabled", listID, letListId, checkOnly,
                                    ref updNodes, ref chkNodes);

                                HndlFldAttrDpd(parentNode, "SP_PR2MEMID", "Enabled", listID, letListId, checkOnly,
                                    ref updNodes, ref chkNodes);

                                HndlFldAttrDpd(parentNode, "SP_PR2MEM", "Enabled", listID, letListId, checkOnly,
                                    ref updNodes, ref chkNodes);
                                }
                                
                            
                        }
                        else
                        {
                            HndlFldAttrDpd(parentNode, "SP_PR2MEMTYPE", "Disabled", listID, letListId, checkOnly,
                                ref updNodes, ref chkNodes);

                            HndlFldAttrDpd(parentNode, "SP_PR2MEMID", "Disabled", listID, letListId, checkOnly,
                                ref updNodes, ref chkNodes);

                            HndlFldAttrDpd(parentNode, "SP_PR2MEM", "Disabled", listID, letListId, checkOnly,
                                ref updNodes, ref chkNodes);
                        }
                        
                        // The scan priority alert is re-evaluated only for a full check
                        // (SensitiveFieldGroup.All). In this branch it also requires updNodes to
                        // be non-null.
                        if (updNodes != null && checkType == (ushort)SensitiveFieldGroup.All)
                        {
                                HandlePriorityAlertDependency(checkType, checkOnly, ref updNodes, ref chkNodes);
                        }
                    }
                    else if (fldValue.Equals("NONE"))
                    {
                        HndlFldAttrDpd(parentNode, "SP_PR2MEMTYPE", "Disabled", listID, letListId, checkOnly,
                            ref updNodes, ref chkNodes);

                        HndlFldAttrDpd(parentNode, "SP_PR2MEMID", "Disabled", listID, letListId, checkOnly,
                            ref updNodes, ref chkNodes);

                        HndlFldAttrDpd(parentNode, "SP_PR2MEM", "Disabled", listID, letListId, checkOnly,
                            ref updNodes, ref chkNodes);
                        
                        if (checkType == (ushort)SensitiveFieldGroup.All)
                        {
                            HandlePriorityAlertDependency(checkType, checkOnly, ref updNodes, ref chkNodes);
                        }
                    }
                    // Values of SP_PR1MEMTYPE other than the three handled above leave everything
                    // unchanged.
                    break;
                default:
                    //throw an error if attribute nodes has been sent
                    var exceptionObj = CCustomExceptionHandler.CreateException(1063u,
                                                                              this.GetType().ToString(), "ChkFldAttrDpd_Scan",
                                                                              System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw exceptionObj;
            }

        }

        /// <summary>
        /// To address the Emergency Soft Key display Dependancy
        /// </summary>
        /// <param name="checkType">Check Type</param>
        /// <param name="checkOnly">Only checkup required?</param>
        /// <param name="updNodes">Updated XMLDocument</param>
        /// <param name="chkNodes">XMLDocument for Database</param>
        public void HandlePriorityAlertDependency(ushort checkType, bool checkOnly, ref XmlDocument updNodes,
            ref XmlDocument chkNodes)
        {
            XmlNode emergDispNode;
            // RC_DISABLEALLT is read through GetUpdNodeValue with list 0 and no list-let index. If
            // the returned node is null, reading its InnerText below throws.
            GetUpdNodeValue("RC_DISABLEALLT", 0, -1, ref updNodes,
                                            out emergDispNode);

            bool priorAlrtPresent = false;
            // The "//" XPath collects every SP_PR1MEMTYPE node in guiData. Each one supplies only
            // its ListID, and the value tested is fetched through GetUpdNodeValue with updNodes,
            // not read from the guiData node itself.
            XmlNodeList priorList = guiData.SelectNodes("//SP_PR1MEMTYPE");
            for (int nodeIndex = 0; nodeIndex < priorList.Count; nodeIndex++)
            {
                // Changed NotAvail to -1
                    int listID = Convert.ToInt32(priorList[nodeIndex].Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                    XmlNode priorNode;
                    GetUpdNodeValue("SP_PR1MEMTYPE", listID, -1, ref updNodes,
                                                   out priorNode);
                    // One list with SCAN_PER_DLL_TYPE or SELECTED as its first priority type is
                    // enough, so the loop stops at the first match.
                    if (priorNode.InnerText.Equals("SCAN_PER_DLL_TYPE") || priorNode.InnerText.Equals("SELECTED"))
                    {
                        priorAlrtPresent = true;
                        break;
                    }
            }

            // The rule works as follows. RC_DISABLEALLT "1" always disables SC_PSCANALERTEN.
            // Otherwise it is enabled only if some list has a priority type. For example, "0" plus
            // one list with SELECTED gives Enabled, and "0" with every list at NONE gives
            // Disabled.
            if (emergDispNode.InnerText.Equals("1"))
            {
                // The alert field is global, so it is addressed with list 0 and no list-let index,
                // through the overload that takes no parent node.
                HndlFldAttrDpd("SC_PSCANALERTEN", "Disabled", 0, -1, checkOnly,
                        ref updNodes, ref chkNodes);
            }
            else
            {
                if (!priorAlrtPresent)
                {
                    HndlFldAttrDpd("SC_PSCANALERTEN", "Disabled", 0, -1, checkOnly,
                        ref updNodes, ref chkNodes);
                }
                else
                {
                    HndlFldAttrDpd("SC_PSCANALERTEN", "Enabled", 0, -1, checkOnly,
                        ref updNodes, ref chkNodes);
                }
            }
        }
        #endregion
    }
        #endregion Validation dependancy functions
}
