/*
 * Checks a changed field node in an XML settings document against related fields in the same list
 * entry, and either throws a CCustomException or pushes new values and Enabled/Disabled attributes
 * onto dependent fields. Each method reads the node's name, text, ListID and optional ListLetID,
 * then switches on the field name. Partner values are read through GetUpdatedFldVal,
 * GetPtr2NodeIfExists or GetPtrToSpecificNode. Changes go out through the HndlFldValueDpd,
 * HndlFldAttrDpd, HndlComboItemValDpd and HndlValAttrDpd helpers, which receive updNodes and
 * chkNodes by reference as shared accumulators. checkOnly, valCheck and attrCheck are forwarded to
 * those helpers, and checkType picks between rejecting (0) and adjusting (1) in the radio display
 * check.
 */
using System;
using System.Xml;
using System.Globalization;

using custom_exception;


namespace phoenix_cpservices
{
	public partial class CCPXmlHandling
	{
        /// <summary>
        /// Keeps SP_PR1MEMTYPE and SP_PR2MEMTYPE consistent. Setting the first to NONE requires
        /// SP_PR1MEMID to be "0" already, and then clears every second-member field. Choosing
        /// SCAN_PER_DLL_TYPE or SELECTED for the second requires the first not to be NONE. Any
        /// other field name is rejected.
        /// </summary>
        private void ChkFldValueDpd_Scan( ref XmlNode fieldNode, bool checkOnly,
                                          ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {
            string fieldName = fieldNode.Name;
            string newVal = fieldNode.InnerText;
            // The node must carry a ListID attribute, or the .Value access throws
            // NullReferenceException. Parsing with the invariant culture gives the same integer
            // for "12" whatever the thread culture is.
            int listID = Convert.ToInt32(fieldNode.Attributes["ListID"].Value,
                                         NumberFormatInfo.InvariantInfo);
            int listLetID;

            if (fieldNode.Attributes["ListLetID"] != null)
            {
                listLetID = Convert.ToInt32(fieldNode.Attributes["ListLetID"].Value,
                                        NumberFormatInfo.InvariantInfo);
            }
            else
            {
                // -1 stands for an absent ListLetID and is passed unchanged to every lookup and
                // helper below.
                listLetID = -1;
            }

            XmlNode parentNode = fieldNode.ParentNode;
            String pr1Type;
            String pr1ID;
            CCustomException custExcep;

            switch (fieldName)
            {
                case "SP_PR1MEMTYPE":
                    if (newVal.Equals("NONE"))
                    {
                        // Reads SP_PR1MEMID for the same ListID/ListLetID pair, handing updNodes
                        // to the lookup along with the keys.
                        GetUpdatedFldVal("SP_PR1MEMID", listID, listLetID,
                                         ref updNodes, out pr1ID);

                        // This is an ordinal string comparison, so only the exact text "0" passes:
                        // "00" or " 0" would raise the error even though they are numerically
                        // zero.
                        if (!pr1ID.Equals("0"))
                        {
                            custExcep = CCustomExceptionHandler.CreateException(
                                                               (uint)ErrCodes.CC_ERR_SPPR1MEMTYPE_D_SPPR1MEMID_I_NONE_0,
                                                               GetType().ToString(), "ChkFldValueDpd_Scan",
                                                               System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            throw custExcep;
                        }

                        // With the first member type now NONE, the second member's type, ID and
                        // combo are reset to NONE/0 under the same keys, so no second member
                        // remains without a first.
                        HndlFldValueDpd(parentNode, "SP_PR2MEMTYPE", "NONE", false,
                                        listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
                        HndlFldValueDpd(parentNode, "SP_PR2MEMID", "0", false,
                                        listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
                        // The combo helper takes the ID ("0") before the type ("NONE"), the same
                        // order used for SP_DSGTXMEM further down.
                        HndlComboItemValDpd(parentNode, "SP_PR2MEM", "0", "NONE", listID,
                                            listLetID, checkOnly, ref updNodes, ref chkNodes);
                    }
                    break;

                case "SP_PR2MEMTYPE":
                    // Any other SP_PR2MEMTYPE value, including NONE, is accepted without looking
                    // at the first member.
                    if (newVal.Equals("SCAN_PER_DLL_TYPE") || newVal.Equals("SELECTED"))
                    {
                        GetUpdatedFldVal("SP_PR1MEMTYPE", listID, listLetID,
                                         ref updNodes, out pr1Type);

                        if (pr1Type.Equals("NONE"))
                        {
                            // Uses the same error code as the SP_PR1MEMID check above, so callers
                            // see one code for both ways the pair can conflict.
                            custExcep = CCustomExceptionHandler.CreateException(
                                                                (uint)ErrCodes.CC_ERR_SPPR1MEMTYPE_D_SPPR1MEMID_I_NONE_0,
                                                                GetType().ToString(), "ChkFldValueDpd_Scan",
                                                                System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            throw custExcep;
                        }
                    }
                    break;

                // Callers must send only the two field names above here; anything else throws
                // CC_ERR_METH_NOT_SUP.
                default:
                    custExcep = CCustomExceptionHandler.CreateException(
                                                       (uint)ErrCodes.CC_ERR_METH_NOT_SUP,
                                                       GetType().ToString(), "ChkFldValueDpd_Scan",
                                                       System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw custExcep;
            }
        }

        /// <summary>
        /// Handles SP_TLKSCNEN for list-level nodes only. The value "1" disables SP_DSGTXMEM and
        /// restores its type, ID and combo to their range defaults. The value "0" re-enables it,
        /// but only when updNodes is not null. Unknown field names fall through to the default case
        /// and are ignored.
        /// </summary>
        private void ChkFldValAttrDpd_Scan( ref XmlNode fieldNode, bool valCheck, bool attrCheck,
                                            ushort checkType, ref XmlDocument updNodes,
                                            ref XmlDocument chkNodes)
        {
            string fieldName = fieldNode.Name;
            string newVal = fieldNode.InnerText;
            int listID = Convert.ToInt32(fieldNode.Attributes["ListID"].Value,
                                         NumberFormatInfo.InvariantInfo);
            int listLetID = -1;

            if (fieldNode.Attributes["ListLetID"] != null)
            {
                // Any ListLetID attribute, whatever its value, raises
                // CC_ERR_VALATTRDPD_SCAN_MTHD_ERR. As a result listLetID stays -1 for every call
                // below.
                CCustomException customEx = CCustomExceptionHandler.CreateException(
                                                                    (uint)ErrCodes.CC_ERR_VALATTRDPD_SCAN_MTHD_ERR,
                                                                    GetType().ToString(),
                                                                    "ChkFldValAttrDpd_RadioMenu",
                                                                    System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw customEx;
            }

            XmlNode parentNode = fieldNode.ParentNode;
            string dsgTxMemType;
            string dsgTxMemID;

            switch (fieldName)
            {
                case "SP_TLKSCNEN":
                    if (newVal.Equals("1"))
                    {
                        // The disable is written with a literal false rather than attrCheck, so it
                        // is applied even when the caller only asked for checks.
                        HndlFldAttrDpd(parentNode, "SP_DSGTXMEM", "Disabled", listID,
                                       listLetID, false, ref updNodes, ref chkNodes);

                        // Defaults are looked up by field name alone through fldRangeObj, so every
                        // list entry gets the same SP_DSGTXMEM type and ID.
                        fldRangeObj.GetDefault("SP_DSGTXMEMTYPE", out dsgTxMemType);
                        fldRangeObj.GetDefault("SP_DSGTXMEMID", out dsgTxMemID);

                        // These overloads take no parent node and force checkOnly to false, so the
                        // defaults are written no matter what mode the caller is in.
                        HndlFldValueDpd("SP_DSGTXMEMTYPE", dsgTxMemType, listID,
                                        listLetID, checkOnly: false, updNodes: ref updNodes, chkNodes: ref chkNodes);
                        HndlFldValueDpd("SP_DSGTXMEMID", dsgTxMemID, listID,
                                        listLetID, checkOnly:false, updNodes: ref updNodes, chkNodes: ref chkNodes);
                        HndlComboItemValDpd("SP_DSGTXMEM", dsgTxMemID, dsgTxMemType, listID,
                                            listLetID, checkOnly: false, updNodes: ref updNodes, chkNodes: ref chkNodes);
                    }
                    else if ((newVal.Equals("0")) && (updNodes != null))
                    {
                        // Re-enabling forwards attrCheck, unlike the disable above. A "0" arriving
                        // with a null updNodes changes nothing.
                        HndlFldAttrDpd(parentNode, "SP_DSGTXMEM", "Enabled", listID, listLetID,
                                       attrCheck, ref updNodes, ref chkNodes);
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Enforces min &lt;= max for two pairs, RS_BANDMINFREQ/RS_BANDMAXFREQ and
        /// RS_MINTXPWR/RS_MAXTXPWR, comparing the values as doubles. Only checkType 0 does
        /// anything. Any other checkType returns at once, even for an unrecognised field name.
        /// </summary>
        private void ChkFldValueDpd_RadSecInfo( XmlNode fieldNode, ushort checkType,
                                                ref XmlDocument updNodes)
        {
            string fieldName = fieldNode.Name;
            string newVal = fieldNode.InnerText;
            int listID = Convert.ToInt32(fieldNode.Attributes["ListID"].Value,
                                         NumberFormatInfo.InvariantInfo);
            int listLetID;

            if (fieldNode.Attributes["ListLetID"] != null)
            {
                listLetID = Convert.ToInt32(fieldNode.Attributes["ListLetID"].Value,
                                            NumberFormatInfo.InvariantInfo);
            }
            else
            {
                listLetID = -1;
            }

            if (checkType == 0)
            {
                string txtVal;
                string pwrVal;
                CCustomException customEx;

                switch (fieldName)
                {
                    case "RS_BANDMINFREQ":
                        GetUpdatedFldVal("RS_BANDMAXFREQ", listID, listLetID,
                                         ref updNodes, out txtVal);

                        // Both strings are parsed with the invariant culture, so '.' is the
                        // decimal separator. Example: min "450.5" with max "470" passes, and equal
                        // values pass too; min "480" with max "470" throws.
                        if (Convert.ToDouble(newVal, NumberFormatInfo.InvariantInfo) >
                            Convert.ToDouble(txtVal, NumberFormatInfo.InvariantInfo))
                        {
                            customEx = CCustomExceptionHandler.CreateException(
                                                              (uint)ErrCodes.CC_ERR_BNDMINFREQ_GRTR_BNDMAXFREQ,
                                                              GetType().ToString(), "ChkFldValueDpd_RadSecInfo",
                                                              System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            throw customEx;
                        }
                        break;

                    case "RS_MINTXPWR":
                        GetUpdatedFldVal("RS_MAXTXPWR", listID, listLetID,
                                         ref updNodes, out pwrVal);

                        if (Convert.ToDouble(newVal, NumberFormatInfo.InvariantInfo) >
                            Convert.ToDouble(pwrVal, NumberFormatInfo.InvariantInfo))
                        {
                            // The power pair raises the same CC_ERR_BNDMINFREQ_GRTR_BNDMAXFREQ
                            // code as the frequency pair, so the code alone does not tell the
                            // caller which pair failed.
                            customEx = CCustomExceptionHandler.CreateException(
                                                              (uint)ErrCodes.CC_ERR_BNDMINFREQ_GRTR_BNDMAXFREQ,
                                                              GetType().ToString(), "ChkFldValueDpd_RadSecInfo",
                                                              System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            throw customEx;
                        }
                        break;

                    default:
                        // Under checkType 0, any field other than the two minimum fields throws
                        // CC_ERR_METH_NOT_SUP. The maximum fields are therefore not accepted here.
                        customEx = CCustomExceptionHandler.CreateException(
                                                          (uint)ErrCodes.CC_ERR_METH_NOT_SUP,
                                                          GetType().ToString(), "ChkFldAttrDpd_Scan",
                                                          System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw customEx;
                }
            }
        }

        /// <summary>
        /// Relates RDIS_SLOWSCR and RDIS_FASTSCR as integers. checkType 0 rejects a slow value
        /// below the fast one. checkType 1 moves the partner field instead of rejecting the change.
        /// Only one of the two blocks can run, because checkType holds a single value, and values
        /// other than 0 and 1 do nothing.
        /// </summary>
        private void ChkFldValueDpd_RadioDisplay( XmlNode fieldNode, bool checkOnly, ushort checkType,
                                                  ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {
            string fieldName = fieldNode.Name;
            string newVal = fieldNode.InnerText;
            int listID = Convert.ToInt32(fieldNode.Attributes["ListID"].Value,
                                         NumberFormatInfo.InvariantInfo);
            int listLetID;
            if (fieldNode.Attributes["ListLetID"] != null) 
            {
                listLetID = Convert.ToInt32(fieldNode.Attributes["ListLetID"].Value,
                                            NumberFormatInfo.InvariantInfo);
            } 
            else 
            {
                listLetID = -1;
            }

            XmlNode parentNode = fieldNode.ParentNode;
            string fastScr;
            CCustomException customEx;
            String slowScr;

            if (checkType == 0)
            {
                switch (fieldName)
                {
                    case "RDIS_SLOWSCR":
                        GetUpdatedFldVal("RDIS_FASTSCR", listID, listLetID,
                                         ref updNodes, out fastScr);

                        // Equal values pass. Example: slow "3" against fast "5" throws, while slow
                        // "5" against fast "5" does not.
                        if( ( Convert.ToInt32(newVal, NumberFormatInfo.InvariantInfo) <
                            Convert.ToInt32(fastScr, NumberFormatInfo.InvariantInfo) ) )
                        {
                            customEx = CCustomExceptionHandler.CreateException(
                                                               (uint)ErrCodes.CC_ERR_BNDMINFREQ_GRTR_BNDMAXFREQ,
                                                               GetType().ToString(),
                                                               "ChkFldValueDpd_RadioDisplay",
                                                               System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            throw customEx;
                        }
                        break;

                    default:
                        break;
                }
            }

            if (checkType == 1)
            {
                switch (fieldName)
                {
                    case "RDIS_SLOWSCR":
                        GetUpdatedFldVal("RDIS_FASTSCR", listID, listLetID,
                                         ref updNodes, out fastScr);

                        // Example: slow set to "3" while fast is "5". Instead of throwing,
                        // RDIS_FASTSCR is replaced with the value GetNextGreaterValue derives from
                        // "3" for that field.
                        if ( Convert.ToInt32(newVal, NumberFormatInfo.InvariantInfo) <
                             Convert.ToInt32(fastScr, NumberFormatInfo.InvariantInfo) )
                        {
                            string temp;
                            GetNextGreaterValue(newVal, typeof(int), true, "RDIS_FASTSCR", out temp);
                            HndlFldValueDpd(parentNode, "RDIS_FASTSCR", temp,
                                            false, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
                        }
                        break;

                    case "RDIS_FASTSCR":
                        GetUpdatedFldVal("RDIS_SLOWSCR", listID, listLetID,
                                         ref updNodes, out slowScr);

                        // The mirror case: a fast value above the stored slow value makes
                        // GetNextLesserValue derive a new RDIS_SLOWSCR from the new fast value.
                        if ( Convert.ToInt32(newVal, NumberFormatInfo.InvariantInfo) >
                             Convert.ToInt32(slowScr, NumberFormatInfo.InvariantInfo) )
                        {
                            // slowScr is reused as the output, overwriting the value just read,
                            // and is then written to RDIS_SLOWSCR.
                            GetNextLesserValue(newVal, typeof(int), true, "RDIS_SLOWSCR", out slowScr);
                            HndlFldValueDpd(parentNode, "RDIS_SLOWSCR", slowScr,
                                            false, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Pairs a field whose name ends in SHORT with the same name ending in LONG. When one of
        /// them takes its own emergency value, the partner gets the opposite one. When one leaves
        /// its value while the pair held EMERGENCYON/EMERGENCYOFF, the partner becomes UNASSIGNED.
        /// Returns true only when a partner value was pushed through HndlFldValueDpd. Names with
        /// neither suffix return false.
        /// </summary>
        private bool HndlFldValueDpd_EMERGENCYONOFF( ref XmlNode fieldNode, bool checkOnly,
                                                     ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {
            bool dpdFldHandled = false;

            string fieldName = fieldNode.Name;
            string newVal = fieldNode.InnerText;
            int srcListID = Convert.ToInt32(fieldNode.Attributes["ListID"].Value,
                                            NumberFormatInfo.InvariantInfo);
            int srcListLetID;

            if (fieldNode.Attributes["ListLetID"] != null)
            {
                srcListLetID = Convert.ToInt32(fieldNode.Attributes["ListLetID"].Value,
                                               NumberFormatInfo.InvariantInfo);
            }
            else
            {
                srcListLetID = -1;
            }

            string dpdFieldName = string.Empty;

            // Index 0 pairs SHORT with EMERGENCYON and index 1 pairs LONG with EMERGENCYOFF; the
            // loop relies on these two arrays lining up by index.
            string[] onoff = new string[2];
            onoff[0] = "SHORT";
            onoff[1] = "LONG";

            string dpdNewVal = string.Empty;

            string[] emrg = new string[2];
            emrg[0] = "EMERGENCYON";
            emrg[1] = "EMERGENCYOFF";

            string[] newVals = new string[2];
            int idx = 0;

            try
            {
                XmlNode dpdNode = null;

                for (int i = 0; i < 2; i++)
                {
                    // XOR with 1 flips the index (0 to 1, 1 to 0), so idx always points at the
                    // partner suffix and its emergency value.
                    idx = i ^ 1;
                    if (fieldName.EndsWith(onoff[i], StringComparison.OrdinalIgnoreCase))
                    {
                        // Example: "X_SHORT" becomes "X_LONG". EndsWith ignores case but Replace
                        // does not, so the suffix must match in case for the partner name to
                        // change.
                        dpdFieldName = fieldName.Replace(onoff[i], onoff[idx]);
                        
                        // In a paste the partner is looked up inside updNodes, so a value pasted
                        // in the same batch counts. Otherwise the existing node is used.
                        if (!isPasteOperation)
                        {
                            GetPtr2NodeIfExists(dpdFieldName, srcListID, srcListLetID, out dpdNode);
                        }
                        else
                        {
                            GetPtrToSpecificNode(ref updNodes, dpdFieldName, srcListID, srcListLetID, false, out dpdNode);
                        }

                        if (dpdNode != null)
                        {
                            newVals[idx] = dpdNode.InnerText;
                        }

                        // Example: X_SHORT set to EMERGENCYON (i = 0) gives X_LONG the value
                        // EMERGENCYOFF.
                        if (newVal.Equals(emrg[i]))
                        {
                            dpdNewVal = emrg[idx];
                        }
                        else
                        {
                            // Here the field is leaving its own emergency value, so its stored
                            // value is read to see whether the pair currently holds
                            // EMERGENCYON/EMERGENCYOFF.
                            GetPtr2NodeIfExists(fieldName, srcListID, srcListLetID, out dpdNode);
                            if (dpdNode != null)
                            {
                                newVals[i] = dpdNode.InnerText;
                            }
                            
                            // Example: X_LONG changes from EMERGENCYOFF while X_SHORT holds
                            // EMERGENCYON. Both match, so X_SHORT is set to UNASSIGNED.
                            if (newVals[i].Equals(emrg[i]) && newVals[idx].Equals(emrg[idx]))
                            {
                                dpdNewVal = "UNASSIGNED";
                            }
                        }

                        // Nothing is pushed when no rule applied or when the partner already has
                        // the target value, which avoids rewriting a field that is already
                        // correct.
                        if ((string.IsNullOrEmpty(dpdNewVal)) || (newVals[idx].Equals(dpdNewVal)))
                        {
                            dpdFldHandled = false;
                            break;
                        }

                        if ((updNodes != null) && (!isPasteOperation))
                        {
                            // Outside a paste, the partner is updated only if updNodes.FirstChild
                            // has no child element with that name yet. A partner already in the
                            // batch keeps its value.
                            dpdFldHandled = (updNodes.FirstChild.SelectNodes(dpdFieldName).Count == 0);
                        }
                        else
                        {
                            dpdFldHandled = true;
                        }
                        break;
                    }
                }

                if (dpdFldHandled)
                {
                    // The partner is written under the source field's parent and keys, with the
                    // caller's checkOnly mode.
                    HndlFldValueDpd(fieldNode.ParentNode, dpdFieldName, dpdNewVal, false,
                                    srcListID, srcListLetID, checkOnly, ref updNodes, ref chkNodes);
                }
            }
            catch (CCustomException e)
            {
                // Custom exceptions propagate to the caller unchanged. Any other exception is
                // passed to HandleE, and if HandleE returns, the method returns whatever
                // dpdFldHandled held at that point.
                throw e;
            }
            catch (Exception e)
            {
                CCustomExceptionHandler.HandleE(e);
            }

            return dpdFldHandled;
        }

        /// <summary>
        /// CR_LIGHTSEN "0" disables RDIS_AUTOLITEEN and "1" re-enables it, the latter only when
        /// updNodes is not null. Other values are ignored and other field names throw
        /// CC_ERR_METH_NOT_SUP. No parent node is passed, so the helper is given only the field
        /// name and keys.
        /// </summary>
        private void ChkFldAttrDpd_ConvRadio( XmlNode fieldNode, bool checkOnly,
                                              ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {
            string fieldName = fieldNode.Name;
            string newVal = fieldNode.InnerText;
            int listID = Convert.ToInt32(fieldNode.Attributes["ListID"].Value,
                                         NumberFormatInfo.InvariantInfo);
            int listLetID;
            if (fieldNode.Attributes["ListLetID"] != null)
            {
                listLetID = Convert.ToInt32(fieldNode.Attributes["ListLetID"].Value,
                                            NumberFormatInfo.InvariantInfo);
            }
            else
            {
                listLetID = -1;
            }

            CCustomException customEx;

            switch (fieldName)
            {
                case "CR_LIGHTSEN":
                    if (newVal.Equals("0"))
                    {
                        HndlFldAttrDpd(null, "RDIS_AUTOLITEEN", "Disabled", listID,
                                       listLetID, checkOnly, ref updNodes, ref chkNodes);
                    }
                    else if ((newVal.Equals("1")) && (updNodes != null))
                    {
                        HndlFldAttrDpd(null, "RDIS_AUTOLITEEN", "Enabled", listID,
                                       listLetID, checkOnly, ref updNodes, ref chkNodes);
                    }
                    break;

                default:
                    customEx = CCustomExceptionHandler.CreateException(
                                                      (uint)ErrCodes.CC_ERR_METH_NOT_SUP,
                                                      GetType().ToString(),
                                                      "ChkFldAttrDpd_ConvRadio",
                                                      System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw customEx;                    
            }
        }

        /// <summary>
        /// Handles OTC_CALLTYPE and OTC_UCLITEM for list-level nodes, rejecting any node with a
        /// ListLetID just as the SP_TLKSCNEN handler does. OTC_CALLTYPE switches the OTC_UCLITEM
        /// fields and OTC_STTMSGONETCHIN between enabled and disabled. OTC_UCLITEM updates the flag
        /// fields of the contacts it stops and starts referencing, then runs the combined-field
        /// check.
        /// </summary>
        private void ChkFldValAttrDpd_OTC( ref XmlNode fieldNode, bool valCheck, bool attrCheck,
                                           ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {
            string fieldName = fieldNode.Name;
            string newVal = fieldNode.InnerText;
            int listID = Convert.ToInt32(fieldNode.Attributes["ListID"].Value,
                                         NumberFormatInfo.InvariantInfo);
            int listLetID = -1;

            if (fieldNode.Attributes["ListLetID"] != null)
            {
                CCustomException customEx = CCustomExceptionHandler.CreateException(
                                                                    (uint)ErrCodes.CC_ERR_VALATTRDPD_SCAN_MTHD_ERR,
                                                                    GetType().ToString(),
                                                                    "ChkFldValAttrDpd_OTC",
                                                                    System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw customEx;
            }

            XmlNode parentNode = fieldNode.ParentNode;
            string type;
            XmlNode callTypeNode;
            bool handled;
            XmlNode node;

            switch (fieldName)
            {
                case "OTC_CALLTYPE":
                    switch (newVal)
                    {
                        case "CALLALRT":
                        case "PRIVCALL":
                        case "PHONE":
                            // For the three call types, the OTC_STTMSGONETCHIN field is reset to
                            // its default for this ListID and disabled.
                            GetDefault("OTC_STTMSGONETCHIN", listID, out type, ref updNodes, null);
                            HndlValAttrDpd(parentNode, "OTC_STTMSGONETCHIN", type, "Disabled", listID,
                                           listLetID, valCheck, attrCheck, ref updNodes, ref chkNodes);

                            // Reads the stored OTC_CALLTYPE of this entry. The node is expected to
                            // exist, since its InnerText is read without a null check.
                            GetPtrToSpecificNode("OTC_CALLTYPE", listID, listLetID, out callTypeNode);
                            if (!callTypeNode.InnerText.Equals(newVal))
                            {
                                // Switching only between CALLALRT and PRIVCALL keeps the current
                                // item selection. The break leaves the inner switch and skips the
                                // reset below.
                                if ((callTypeNode.InnerText.Equals("CALLALRT")) ||
                                    (callTypeNode.InnerText.Equals("PRIVCALL")))
                                {
                                    if (newVal.Equals("CALLALRT") || newVal.Equals("PRIVCALL"))
                                    {
                                        break;
                                    }
                                }

                                // Any other real change, for example PHONE to CALLALRT or STATUS
                                // to PHONE, clears the item type, ID and combo to NONE/0 and
                                // enables them.
                                HndlValAttrDpd(parentNode, "OTC_UCLITEMTYPE", "NONE",
                                               "Enabled", listID, listLetID, valCheck, attrCheck, ref updNodes, ref chkNodes);
                                HndlValAttrDpd(parentNode, "OTC_UCLITEMID", "0",
                                               "Enabled", listID, listLetID, valCheck, attrCheck, ref updNodes, ref chkNodes);
                                HndlComboValAttrDpd(parentNode, "OTC_UCLITEM", "0", "NONE", "Enabled", listID,
                                                    listLetID, valCheck, attrCheck, ref updNodes, ref chkNodes);
                            }
                            else
                            {
                                // An unchanged call type only re-enables the three item fields and
                                // leaves their values alone.
                                HndlFldAttrDpd("OTC_UCLITEMTYPE", "Enabled", listID, listLetID,
                                               attrCheck, ref updNodes, ref chkNodes);
                                HndlFldAttrDpd("OTC_UCLITEMID", "Enabled", listID, listLetID,
                                               attrCheck, ref updNodes, ref chkNodes);
                                HndlFldAttrDpd("OTC_UCLITEM", "Enabled", listID, listLetID,
                                               attrCheck, ref updNodes, ref chkNodes);
                            }
                            break;

                        case "STATUS":
                        case "MESSAGE":
                            // STATUS and MESSAGE always clear and disable the item fields,
                            // whatever the stored call type is.
                            HndlValAttrDpd(parentNode, "OTC_UCLITEMTYPE",
                                           "NONE", "Disabled", listID,
                                           listLetID, valCheck, attrCheck, ref updNodes, ref chkNodes);
                            HndlValAttrDpd(parentNode, "OTC_UCLITEMID", "0",
                                           "Disabled", listID, listLetID, valCheck, attrCheck, ref updNodes, ref chkNodes);
                            HndlComboValAttrDpd(parentNode, "OTC_UCLITEM", "0",
                                                "NONE", "Disabled", listID,
                                                listLetID, valCheck, attrCheck, ref updNodes, ref chkNodes);

                            GetPtrToSpecificNode("OTC_CALLTYPE", listID, listLetID, out callTypeNode);
                            if (!callTypeNode.InnerText.Equals(newVal))
                            {
                                // The status message field is reset to its default only on an
                                // actual change of call type. Otherwise it is just re-enabled.
                                GetDefault("OTC_STTMSGONETCHIN", listID, out type, ref updNodes, null);
                                HndlValAttrDpd(parentNode, "OTC_STTMSGONETCHIN", type, "Enabled", listID,
                                               listLetID, valCheck, attrCheck, ref updNodes, ref chkNodes);
                            }
                            else
                            {
                                HndlFldAttrDpd("OTC_STTMSGONETCHIN", "Enabled", listID,
                                               listLetID, attrCheck, ref updNodes, ref chkNodes);
                            }
                            break;
                        
                        default:
                            break;
                    }
                    break;

                case "OTC_UCLITEM":
                    // newCntctType takes the type stored in the item's type field, while
                    // curCntctType takes the TypeID attribute of the changed node, which must be
                    // present. The Flag of each is used below as a field name for HndlFldValueDpd.
                    OTCContactsType newCntctType = new OTCContactsType();
                    newCntctType.ContactsType = string.Empty;
                    OTCContactsType curCntctType = new OTCContactsType();

                    curCntctType.ContactsType = fieldNode.Attributes["TypeID"].Value;

                    handled = false;
                    node = null;
                    int reqID = -1;
                    // The changed node's text is the newly chosen item ID and must parse as an
                    // integer.
                    int reqID_ListID = Convert.ToInt32(newVal, NumberFormatInfo.InvariantInfo);
                    // ToUpper turns "type" into "TYPE", so the type field name is
                    // "OTC_UCLITEMTYPE". The ID field name appends the class member ID to the
                    // field name.
                    string cntctTypeFldName = fieldName + "type".ToUpper(CultureInfo.InvariantCulture);
                    string reqIDFldName = fieldName + ID;

                    GetPtr2NodeIfExists(cntctTypeFldName, listID, listLetID, out node);
                    if (node != null)
                    {
                       newCntctType.ContactsType = node.InnerText;
                    }

                    // When the stored type has no Flag, the block is skipped and handled is set
                    // true below. When it has one, the stored ID is read. If that ID node is
                    // missing, handled stays false and no flag is written.
                    if (!string.IsNullOrEmpty(newCntctType.Flag))
                    {
                        GetPtr2NodeIfExists(reqIDFldName, listID, listLetID, out node);
                        if (node != null)
                        {
                            reqID = Convert.ToInt32(node.InnerText, NumberFormatInfo.InvariantInfo);

                            // Flags are updated only when the selected type or ID actually
                            // changes. Picking the same item again leaves both flags untouched.
                            if ((!newCntctType.ContactsType.Equals(curCntctType.ContactsType)) ||
                                (reqID != reqID_ListID))
                            {
                                handled = true;

                                // Builds an XPath over guiData that finds the OTC_UCLITEM nodes of
                                // other list entries (ListID differs) that still reference the
                                // stored type and ID.
                                string xpath = @"//APP_PARTITION";
                                xpath += @"/ONE_TCH_CALL_CMP_TYPE_GRP";
                                xpath += @"/ONE_TCH_CALL_CMP_TYPE";
                                xpath += @"/OTC_UCLITEM[@TypeID";
                                xpath += @"='" + newCntctType.ContactsType + @"']";
                                xpath += @"[text()='" + reqID + @"']";
                                xpath += @"[not(@ListID='" + listID + @"')]";

                                XmlNodeList uclItem = guiData.SelectNodes(xpath);
                                int count = uclItem.Count;

                                if (uclItem.Count > 0)
                                {
                                    // For each such entry, count is lowered by the nodes in
                                    // updNodes for that ListID whose type and ID do not both match
                                    // the stored item. This discounts entries that this batch
                                    // moves to another item.
                                    foreach (XmlNode uclItemItr in uclItem)
                                    {
                                        xpath = @"//OTC_UCLITEM[@ListID";
                                        xpath += @"='" + uclItemItr.Attributes["ListID"].Value + @"'";
                                        xpath += @" and not(@TypeID='";
                                        xpath += newCntctType.ContactsType + @"'";
                                        xpath += @" and text()='" + reqID + @"')]";

                                        XmlNodeList updUCLItem = updNodes.SelectNodes(xpath);
                                        count = count - updUCLItem.Count;
                                    }
                                }
                                
                                // If dependent not exists, update
                                if (count <= 0)
                                {
                                    // The flag field is addressed with ListID 0 and the old item
                                    // ID as its ListLetID.
                                    HndlFldValueDpd(newCntctType.Flag, "0", 0, reqID,
                                                    checkOnly: valCheck, updNodes: ref updNodes, chkNodes: ref chkNodes);
                                }
                            }
                        }
                    }
                    else
                    {
                        handled = true;
                    }

                    // The newly chosen item's flag is set to "1", again under ListID 0, with the
                    // new ID as ListLetID, whenever handled became true.
                    if (handled && !string.IsNullOrEmpty(curCntctType.Flag))
                    {
                        HndlFldValueDpd(curCntctType.Flag, "1", 0, reqID_ListID, checkOnly: valCheck,
                                updNodes: ref updNodes, chkNodes: ref chkNodes);
                    }

                    bool DependentNameType = false;
                    // The combined-field check runs for every OTC_UCLITEM change, with
                    // DependentNameType set to false.
                    ChkFldValueDpd_CombinedFields(ref fieldNode, DependentNameType, ref updNodes, ref chkNodes);
                    break;

                default:
                    break;
            }
        }


    }
}
