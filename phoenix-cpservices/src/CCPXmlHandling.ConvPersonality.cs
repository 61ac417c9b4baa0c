/*
 * Propagates a change to one conventional-personality field onto the dependent fields of the same
 * list entry, passing default values and "Enabled"/"Disabled" attribute strings to the Hndl*
 * helpers along with the shared updNodes and chkNodes documents. ChkFldValAttrDpd_ConvPers reads
 * the changed node's name, text and list indices, then runs two switches in order. The first
 * reacts to squelch types, RX-only mode, transmit inhibit and the receive signalling system. The
 * second runs only when checkType is 1 and recomputes CP_TALKAROUNDEN by comparing each receive
 * field with its transmit counterpart, reading fields back through the updNodes the first switch
 * was given. A squelch-type value outside the handled set aborts with a CCustomException.
 */
using System;
using System.Globalization;
using System.Xml;

using custom_exception;
using phoenix_cpservices;
using xml_handler;
namespace phoenix_cpservices
{
    /// <summary>
    /// It's main job is to do handling when xml data is sent to/ received from the controller 
    /// </summary>
    public partial class CCPXmlHandling
    {
        /// <summary>
        /// This method will perform the Value Control / Attribute Control / Paste functionalities for Field
        /// </summary>
        /// <param name="fieldNode"> Field Name </param>
		/// <param name="valCheck"> true for Value, false for Value Off </param>
		/// <param name="attrCheck"> true for Attribute, false for Attribute Off </param>
		/// <param name="pasteBool">true for paste, false for value/attr</param>
		/// <param name="checkType">Check Type, 1 for Value Control, 2 for Attribute Control, 0 for pasting functionality </param>
		/// <param name="updNodes">if valCheck is true and attrCheck is false then it stores the changed nodes else has null </param>
		/// <param name="chkNodes">if valCheck is false and attrCheck is true then it stores only has the changed nodes of selected device alone else has null</param>
        private void ChkFldValAttrDpd_ConvPers(ref XmlNode fieldNode, bool valCheck, bool attrCheck, bool pasteBool, ushort checkType, ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {

            // Working copies of the changed field's name, parent and list indices; every helper
            // call below is addressed with these, so all dependent edits land on the same list
            // entry as the field that changed.
            string cpField, fieldValue;
            XmlNode cpFieldParent;
            int attrListIndex, attrListLetIndex;
            // The element name, not any attribute, decides which case runs in both switch
            // statements. A field name that neither switch lists gets no dependent handling at
            // all.
            cpField = fieldNode.Name;
            // The new value is kept as raw inner text, and every test below is an ordinal,
            // case-sensitive string comparison. For example "csq" would not match "CSQ" and would
            // fall into the throwing default of the squelch-type switches.
            fieldValue = fieldNode.InnerText;
            // ListID is required: if the attribute is absent the indexer yields null and reading
            // Value throws, and non-numeric text makes int.Parse throw FormatException. The
            // invariant format keeps parsing independent of the machine culture. For ListID "3"
            // every lookup and update below targets entry 3.
            attrListIndex = int.Parse(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);

            // ListLetID is optional. When it is present it is parsed the same way as ListID;
            // otherwise -1 is passed everywhere a sub-index is expected, so the helpers receive
            // (3, -1) for an entry with no sub-index and (3, 2) when ListLetID is "2".
            if(fieldNode.Attributes["ListLetID"] != null)
                attrListLetIndex = int.Parse(fieldNode.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
            else
                attrListLetIndex = (-1);

            string curRadioType;
            // The radio type is fetched through an out parameter from deviceInfoObj before any
            // branch runs; the CP_RXONLYEN branch later reuses this same variable for a different
            // value.
            deviceInfoObj.GetRadioType(out curRadioType);
            string curCPVersion;
            // The CP version is also fetched through an out parameter before the switch.
            deviceInfoObj.GetCPVer(out curCPVersion);
            // Substring keeps only the first VERSLENGTH characters, so a longer version string is
            // truncated; a reported version shorter than VERSLENGTH makes Substring throw
            // ArgumentOutOfRangeException before any dependent field is touched.
            curCPVersion = curCPVersion.Substring(0, VERSLENGTH);

            // The parent element holds the sibling fields of the changed field. Most helper calls
            // receive it together with the list indices; the calls that omit it use a different
            // helper overload that is addressed by name and indices alone.
            cpFieldParent = fieldNode.ParentNode;

            // First pass: for the handful of fields that gate other fields, set dependent values
            // and Enabled/Disabled attributes. Any other field name falls to the empty default and
            // only the second pass may act on it.
            switch (cpField)
            {
                // The quick-key override is enabled only when the inhibit setting is not "ALWAYS"
                // and the entry is not receive-only. For example the value "ONCORRCTPL" with
                // CP_RXONLYEN "0" gives Enabled, while "ALWAYS" gives Disabled whatever the
                // RX-only value is.
                case ("CP_TXINHXPLEN"):
                    {
                        XmlNode curRxOnlyEn;
                        // GetUpdNodeValue hands back an XmlNode through its out parameter, and the
                        // result is dereferenced directly on the next line, so CP_RXONLYEN must
                        // resolve for this list entry or the call ends in a
                        // NullReferenceException.
                        GetUpdNodeValue("CP_RXONLYEN", attrListIndex, attrListLetIndex,
                            ref updNodes, out curRxOnlyEn);
                        // Either condition alone is enough to disable the override; only the
                        // attribute helper is called, so the override's stored value is left as it
                        // is in both branches.
                        if (fieldValue.Equals("ALWAYS") || curRxOnlyEn.InnerText.Equals("1"))
                            HndlFldAttrDpd(cpFieldParent, "CP_TXINHQUKKOVRDEN", "Disabled",
                                attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                        else
                            HndlFldAttrDpd(cpFieldParent, "CP_TXINHQUKKOVRDEN", "Enabled",
                                attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                        break;
                    }
                // Receive squelch type. Each handled value resets the receive tone fields the new
                // type does not use back to their defaults and disables them; the DPL and TPL
                // branches also re-enable the fields that type needs.
                case "CP_XSQCHTY":
                    // Only the three literals below are accepted; anything else throws from the
                    // default branch before any helper call for this change.
                    switch (fieldValue)
                    {
                        case "CSQ":
                            // For CSQ all four receive tone fields are reset, because none of them
                            // applies to this squelch type.
                            string cp_rxtpfreq_idx_default;

                            //get the default value of RX TPL Freq Index as it need to be restored	
                            fldRangeObj.GetDefault("CP_RXTPLFREQINDEX", out cp_rxtpfreq_idx_default);
                            // One call carries both the default value and "Disabled" together with
                            // valCheck and attrCheck, so the helper gets the value and the
                            // attribute for this field in a single step.
                            HndlValAttrDpd(cpFieldParent, "CP_RXTPLFREQINDEX",
                                cp_rxtpfreq_idx_default, "Disabled",
                                attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                ref updNodes, ref chkNodes);

                            //get the default value of RX DPL Code Index as it need to be restored
                            string cp_rxdplcd_idx_default;
                            // The RX DPL code index is reset in the same way, using its own
                            // default from fldRangeObj.
                            fldRangeObj.GetDefault("CP_RXDPLCDINDEX", out cp_rxdplcd_idx_default);
                            // Same combined value-and-attribute call, now for the RX DPL code
                            // index under this entry's indices.
                            HndlValAttrDpd(cpFieldParent, "CP_RXDPLCDINDEX",
                                cp_rxdplcd_idx_default, "Disabled",
                                attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                ref updNodes, ref chkNodes);

                            //get the default value of RX DPL invert	
                            string cp_rxdpl_inv_default;
                            // The RX DPL invert default is looked up next, following the same
                            // pattern.
                            fldRangeObj.GetDefault("CP_RXDPLINV", out cp_rxdpl_inv_default);
                            // RX DPL invert is reset to that default and disabled.
                            HndlValAttrDpd(cpFieldParent, "CP_RXDPLINV",
                                cp_rxdpl_inv_default, "Disabled",
                                attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                ref updNodes, ref chkNodes);

                            //get the default value of UNMUTE TYPE
                            string cp_unmute_type_default;
                            // The unmute type default is fetched last of the four receive tone
                            // fields.
                            fldRangeObj.GetDefault("CP_UNMUTETYPE", out cp_unmute_type_default);
                            // Unmute type is reset and disabled, so under CSQ none of the four
                            // receive tone fields stays editable.
                            HndlValAttrDpd(cpFieldParent, "CP_UNMUTETYPE",
                                cp_unmute_type_default, "Disabled",
                                attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                ref updNodes, ref chkNodes);
                            //when CSQ is selected for rx squelch type then inv cor tpl is not applicable for TX
                            string curTxInhTpLen;
                            // GetUpdatedFldVal returns the inhibit setting as a string rather than
                            // a node, and is passed updNodes so it reads the setting as currently
                            // tracked for this entry.
                            GetUpdatedFldVal("CP_TXINHXPLEN", attrListIndex, attrListLetIndex,
                                ref updNodes, out curTxInhTpLen);
                            // Only the exact value "ONCORRCTPL" is reset; any other inhibit
                            // setting is left unchanged under CSQ.
                            if(curTxInhTpLen.Equals("ONCORRCTPL"))
                            {
                                string cp_txinh_tp_len_default;
                                // The inhibit field's own default is the value written back when
                                // "ONCORRCTPL" no longer applies.
                                fldRangeObj.GetDefault("CP_TXINHXPLEN", out cp_txinh_tp_len_default);
                                // Only the value helper is called here, with valCheck and no
                                // attrCheck, so the inhibit field's Enabled/Disabled attribute is
                                // not changed by this reset.
                                HndlFldValueDpd(cpFieldParent, "CP_TXINHXPLEN", cp_txinh_tp_len_default, false,
                                    attrListIndex, attrListLetIndex, valCheck, ref updNodes, ref chkNodes);

                            }

                            break;
                        // For DPL the TPL frequency index is the only receive tone field that does
                        // not apply.
                        case "DPL":
                            string cp_rxtp_freq_idx_def;

                            //get the default value of RX TPL Freq Index as it need to be restored
                            fldRangeObj.GetDefault("CP_RXTPLFREQINDEX", out cp_rxtp_freq_idx_def);
                            // The TPL frequency index goes back to its default and is disabled,
                            // mirroring the CSQ branch for that one field.
                            HndlValAttrDpd(cpFieldParent, "CP_RXTPLFREQINDEX",
                                cp_rxtp_freq_idx_def, "Disabled",
                                attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                ref updNodes, ref chkNodes);

                            // Re-enabling is gated on updNodes being non-null, while the disabling
                            // call above runs either way. When updNodes is null, the DPL-related
                            // fields keep whatever attribute they already had.
                            if (updNodes != null)
                            {
                                // The DPL code index, DPL invert and unmute type are switched to
                                // Enabled with attribute-only calls, so their stored values are
                                // kept.
                                HndlFldAttrDpd(cpFieldParent, "CP_RXDPLCDINDEX", "Enabled",
                                    attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                                HndlFldAttrDpd(cpFieldParent, "CP_RXDPLINV", "Enabled",
                                    attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                                HndlFldAttrDpd(cpFieldParent, "CP_UNMUTETYPE", "Enabled",
                                    attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);

                            }
                            break;
                        // For TPL the two DPL fields do not apply and are reset; the TPL frequency
                        // index and unmute type are re-enabled.
                        case "TPL":
                            string cpRxDplCd_Idx_Def;
                            string cpRxDpl_Inv_Def;
                            //get the default value of RX DPL Code Index as it need to be restored
                            fldRangeObj.GetDefault("CP_RXDPLCDINDEX", out cpRxDplCd_Idx_Def);
                            // The RX DPL code index is returned to its default and disabled.
                            HndlValAttrDpd(cpFieldParent, "CP_RXDPLCDINDEX",
                                cpRxDplCd_Idx_Def, "Disabled",
                                attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                ref updNodes, ref chkNodes);

                            //get the default value of RX DPL invert
                            fldRangeObj.GetDefault("CP_RXDPLINV", out cpRxDpl_Inv_Def);
                            // The RX DPL invert is returned to its default and disabled as well.
                            HndlValAttrDpd(cpFieldParent, "CP_RXDPLINV",
                                cpRxDpl_Inv_Def, "Disabled",
                                attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                ref updNodes, ref chkNodes);

                            // Same null gate as the DPL branch: the enabling calls below only run
                            // when updNodes exists.
                            if (updNodes != null)
                            {
                                // The TPL frequency index and unmute type become Enabled, with
                                // their values left untouched.
                                HndlFldAttrDpd(cpFieldParent, "CP_RXTPLFREQINDEX", "Enabled",
                                    attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                                HndlFldAttrDpd(cpFieldParent, "CP_UNMUTETYPE", "Enabled",
                                    attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                            }
                            break;
                        // Any receive squelch type other than CSQ, DPL or TPL is treated as out of
                        // range.
                        default:
                            // The exception carries the CFSAPP_ERR_FIELD_VALUE_OOR code, the
                            // runtime type name, a method label string and the current stack trace
                            // text formatted with invariant culture.
                            CCustomException custExp = CCustomExceptionHandler.CreateException(
                            (uint)CfsAppHandlerErrs.CFSAPP_ERR_FIELD_VALUE_OOR, GetType().ToString(),
                            "ChkFldAttributeDpd", System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            // Nothing has been passed to a helper yet in this branch, so the throw
                            // happens before any dependent-field call for this change, and the
                            // second pass does not run.
                            throw custExp;
                    }//switch-end
                    // Ends the outer CP_XSQCHTY case once the inner switch on the value has
                    // finished.
                    break;//case end
                // Transmit squelch type. This mirrors the receive squelch case for the transmit
                // tone fields, and also drives CP_TOCEN and CP_REVBURST.
                case "CP_TXSQCHTY":
                    switch (fieldValue)
                    {
                        // For CSQ all five transmit-side dependents are reset and disabled.
                        case "CSQ":
                            string cp_txdpl_cd_idx_dflt;
                            string cp_txdpl_inv_dflt;
                            string cp_tx_tpl_freq_idx_dflt;
                            string cp_rev_burst_tp_dflt;

                            //get the default value of TX DPL Code Index as it need to be restored
                            fldRangeObj.GetDefault("CP_TXDPLCDINDEX", out cp_txdpl_cd_idx_dflt);
                            // The TX DPL code index is reset to its default and disabled.
                            HndlValAttrDpd(cpFieldParent, "CP_TXDPLCDINDEX",
                                cp_txdpl_cd_idx_dflt, "Disabled",
                                attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                ref updNodes, ref chkNodes);

                            //get the default value of TX DPL Invert as it need to be restored	
                            fldRangeObj.GetDefault("CP_TXDPLINV", out cp_txdpl_inv_dflt);
                            // The TX DPL invert is reset to its default and disabled.
                            HndlValAttrDpd(cpFieldParent, "CP_TXDPLINV",
                                cp_txdpl_inv_dflt, "Disabled",
                                attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                ref updNodes, ref chkNodes);

                            // CP_TOCEN is set to the literal "1" rather than a looked-up default,
                            // and disabled in the same call, so under CSQ it is always left at "1"
                            // and locked.
                            HndlValAttrDpd(cpFieldParent, "CP_TOCEN",
                                "1", "Disabled",
                                attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                ref updNodes, ref chkNodes);

                            //get the default value of TX TPL Freq Index as it need to be restored
                            fldRangeObj.GetDefault("CP_TXTPLFREQINDEX", out cp_tx_tpl_freq_idx_dflt);
                            // The TX TPL frequency index goes back to its default and is disabled.
                            HndlValAttrDpd(cpFieldParent, "CP_TXTPLFREQINDEX",
                                cp_tx_tpl_freq_idx_dflt, "Disabled",
                                attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                ref updNodes, ref chkNodes);

                            //get the default value of REV BURST as it need to be restored
                            fldRangeObj.GetDefault("CP_REVBURST", out cp_rev_burst_tp_dflt);
                            // CP_REVBURST is reset to its default and disabled, completing the
                            // five CSQ resets.
                            HndlValAttrDpd(cpFieldParent, "CP_REVBURST",
                                cp_rev_burst_tp_dflt, "Disabled",
                                attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                ref updNodes, ref chkNodes);
                            break;
                        // For DPL the TPL-related transmit fields (frequency index and reverse
                        // burst) no longer apply and are reset.
                        case "DPL":
                            string cp_tx_tp_freq_idx_dft2;
                            string cp_rev_burst_tp_dflt2;

                            //get the default value of TX TPL Freq Index as it need to be restored
                            fldRangeObj.GetDefault("CP_TXTPLFREQINDEX", out cp_tx_tp_freq_idx_dft2);
                            // The TX TPL frequency index is reset to its default and disabled.
                            HndlValAttrDpd(cpFieldParent, "CP_TXTPLFREQINDEX",
                                cp_tx_tp_freq_idx_dft2, "Disabled",
                                attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                ref updNodes, ref chkNodes);

                            //get the default value of REV BURST as it need to be restored	
                            fldRangeObj.GetDefault("CP_REVBURST", out cp_rev_burst_tp_dflt2);
                            // CP_REVBURST is reset to its default and disabled.
                            HndlValAttrDpd(cpFieldParent, "CP_REVBURST",
                                cp_rev_burst_tp_dflt2, "Disabled",
                                attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                ref updNodes, ref chkNodes);

                            // The RX-only flag is read back before re-enabling anything, so an
                            // entry in receive-only mode keeps its transmit fields disabled.
                            XmlNode curRxOnlyMode;
                            GetUpdNodeValue("CP_RXONLYEN", attrListIndex, attrListLetIndex,
                                ref updNodes, out curRxOnlyMode);

                            // Both conditions must hold. For example CP_RXONLYEN "1" leaves
                            // CP_TOCEN and the DPL fields with their current attribute even though
                            // DPL was selected; "0" with a non-null updNodes enables them.
                            if ((curRxOnlyMode.InnerText.Equals("0")) && (updNodes != null))
                            {
                                // CP_TOCEN and the two TX DPL fields are enabled with
                                // attribute-only calls, so no value changes here.
                                HndlFldAttrDpd(cpFieldParent, "CP_TOCEN", "Enabled",
                                attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);

                                HndlFldAttrDpd(cpFieldParent, "CP_TXDPLCDINDEX", "Enabled",
                                    attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                                HndlFldAttrDpd(cpFieldParent, "CP_TXDPLINV", "Enabled",
                                    attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);

                            }
                            break;
                        // For TPL the two DPL transmit fields are reset, and CP_TOCEN is forced to
                        // "1" and disabled exactly as in the CSQ branch.
                        case "TPL":
                            string cp_txdpl_cd_idx_dftt;
                            string cp_txdpl_inv_dft;

                            //get the default value of TX DPL Code Index as it need to be restored
                            fldRangeObj.GetDefault("CP_TXDPLCDINDEX", out cp_txdpl_cd_idx_dftt);
                            // The TX DPL code index goes back to its default and is disabled.
                            HndlValAttrDpd(cpFieldParent, "CP_TXDPLCDINDEX",
                                cp_txdpl_cd_idx_dftt, "Disabled",
                                attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                ref updNodes, ref chkNodes);

                            //get the default value of TX DPL Invert as it need to be restored
                            fldRangeObj.GetDefault("CP_TXDPLINV", out cp_txdpl_inv_dft);
                            // The TX DPL invert goes back to its default and is disabled.
                            HndlValAttrDpd(cpFieldParent, "CP_TXDPLINV",
                                cp_txdpl_inv_dft, "Disabled",
                                attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                ref updNodes, ref chkNodes);

                            // CP_TOCEN is set to "1" and disabled, the same as the CSQ branch.
                            HndlValAttrDpd(cpFieldParent, "CP_TOCEN",
                                "1", "Disabled",
                                attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                ref updNodes, ref chkNodes);

                            XmlNode curRxOnlyMode2;
                            // The RX-only flag is read again here because this branch declares its
                            // own node variable.
                            GetUpdNodeValue("CP_RXONLYEN", attrListIndex, attrListLetIndex,
                                ref updNodes, out curRxOnlyMode2);

                            // Same rule as the DPL branch: enabling only happens when the entry is
                            // not receive-only and updNodes is non-null.
                            if ((curRxOnlyMode2.InnerText.Equals("0")) && (updNodes != null))
                            {
                                // The TX TPL frequency index and CP_REVBURST become Enabled, with
                                // their values left as stored.
                                HndlFldAttrDpd(cpFieldParent, "CP_TXTPLFREQINDEX", "Enabled",
                                attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);

                                HndlFldAttrDpd(cpFieldParent, "CP_REVBURST", "Enabled",
                                attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                            }
                            break;
                        // Any other transmit squelch value throws the same out-of-range exception
                        // as the receive switch, before any helper call for this change.
                        default:
                            CCustomException custExp = CCustomExceptionHandler.CreateException(
                            (uint)CfsAppHandlerErrs.CFSAPP_ERR_FIELD_VALUE_OOR, GetType().ToString(),
                            "ChkFldAttributeDpd", System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            throw custExp;

                    }//switch-end
                    break;//case end
                // Receive-only flag. "1" locks down every transmit-side field and clears scan and
                // accessory references to this entry; "0" re-enables transmit fields and
                // recomputes CP_TALKAROUNDEN. Any other text reaches neither branch, so nothing is
                // changed.
                case "CP_RXONLYEN":
                    if (fieldValue.Equals("1"))
                    {
                        // CP_TALKAROUNDEN is forced to "0" and disabled, using the overload
                        // without a parent node.
                        HndlValAttrDpd("CP_TALKAROUNDEN", "0", "Disabled",
                            attrListIndex, attrListLetIndex, valCheck, attrCheck,
                            ref updNodes, ref chkNodes);
                        // The curRadioType variable is reused to receive the CP_TXINHXPLEN
                        // default; the radio type read at the top is overwritten here.
                        fldRangeObj.GetDefault("CP_TXINHXPLEN", out curRadioType);
                        // The transmit inhibit setting is put back to that default and disabled.
                        HndlValAttrDpd(cpFieldParent, "CP_TXINHXPLEN", curRadioType, "Disabled",
                                attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                ref updNodes, ref chkNodes);
                        // These eight transmit fields get attribute-only calls, so they become
                        // Disabled but keep their stored values.
                        HndlFldAttrDpd(cpFieldParent, "CP_TXFREQ", "Disabled", attrListIndex,
                            attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                        HndlFldAttrDpd(cpFieldParent, "CP_TXSQCHTY", "Disabled", attrListIndex,
                            attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                        HndlFldAttrDpd(cpFieldParent, "CP_TXDPLCDINDEX", "Disabled", attrListIndex,
                            attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                        HndlFldAttrDpd(cpFieldParent, "CP_TXDPLINV", "Disabled", attrListIndex,
                            attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                        HndlFldAttrDpd(cpFieldParent, "CP_TXTPLFREQINDEX", "Disabled",
                            attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                        HndlFldAttrDpd(cpFieldParent, "CP_TXPWR", "Disabled", attrListIndex,
                            attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                        HndlFldAttrDpd(cpFieldParent, "CP_TOT", "Disabled", attrListIndex,
                            attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                        HndlFldAttrDpd(cpFieldParent, "CP_TXREFFREQ", "Disabled", attrListIndex,
                           attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);

                        // CP_TOCEN is written as "1" through the value helper and then disabled
                        // through the attribute helper. The two separate calls let valCheck govern
                        // the value and attrCheck govern the attribute independently.
                        HndlFldValueDpd(cpFieldParent, "CP_TOCEN", "1", false,
                            attrListIndex, attrListLetIndex, valCheck, ref updNodes, ref chkNodes);
                        HndlFldAttrDpd(cpFieldParent, "CP_TOCEN", "Disabled",
                           attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);

                        // CP_REVBURST is disabled with its value kept.
                        HndlFldAttrDpd(cpFieldParent, "CP_REVBURST", "Disabled",
                    attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);

                        {
                            // Clearing scan and accessory references runs only in value control
                            // (checkType 1); attribute control and paste leave those references
                            // alone.
                            if (checkType == 1)										
                            {
                                XmlNodeList dlhTypeNodes;
                                int i;
                                // The XPath "//SCAN_PER_DLH_TYPE" searches all of guiData at any
                                // depth, not just this personality's entry. An empty result simply
                                // skips the loop.
                                dlhTypeNodes = guiData.SelectNodes("//SCAN_PER_DLH_TYPE");
                                for (i = 0; i < dlhTypeNodes.Count; i++)
                                {
                                    int listIndex;
                                    int listLetIndex;

                                    // Each scan entry's own ListID is parsed; it addresses the
                                    // scan entry being reset, not the personality entry in
                                    // attrListIndex.
                                    listIndex = int.Parse(dlhTypeNodes[i].Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo);
                                    // Scan entries are addressed with no sub-index, so -1 is used
                                    // for every one of them.
                                    listLetIndex = -1;

                                    XmlNode cpTxDsgTyp;
                                    XmlNode cpTxMemId;

                                    // The element indexer returns the first child with that name,
                                    // or null; a scan entry missing either child makes the
                                    // InnerText read below throw.
                                    cpTxDsgTyp = dlhTypeNodes[i]["SP_DSGTXMEMTYPE"];
                                    cpTxMemId = dlhTypeNodes[i]["SP_DSGTXMEMID"];

                                    // A scan entry matches when its transmit member type is
                                    // "SCAN_PER_DLL_TYPE" and its member id equals this entry's
                                    // list index written as invariant text. For example
                                    // attrListIndex 7 gives "7", which matches a stored "7" but
                                    // not "07".
                                    if (cpTxDsgTyp.InnerText.Equals("SCAN_PER_DLL_TYPE")
                                        && cpTxMemId.InnerText.Equals(attrListIndex.ToString(NumberFormatInfo.InvariantInfo)))
                                    {
                                        string cpTxDsgTypVal;
                                        string cpTxMemIdVal;
                                        // Both defaults are looked up fresh for each matching scan
                                        // entry.
                                        fldRangeObj.GetDefault("SP_DSGTXMEMTYPE", out cpTxDsgTypVal);
                                        fldRangeObj.GetDefault("SP_DSGTXMEMID", out cpTxMemIdVal);

                                        // The type, the id and then the combined SP_DSGTXMEM combo
                                        // are reset, in that order, at the scan entry's own
                                        // indices (listIndex, -1).
                                        HndlFldValueDpd("SP_DSGTXMEMTYPE", cpTxDsgTypVal, listIndex, listLetIndex, valCheck, ref updNodes, ref chkNodes);
                                        HndlFldValueDpd("SP_DSGTXMEMID", cpTxMemIdVal, listIndex, listLetIndex, valCheck, ref updNodes, ref chkNodes);
                                        HndlComboItemValDpd("SP_DSGTXMEM", cpTxMemIdVal, cpTxDsgTypVal, listIndex, listLetIndex, valCheck, ref updNodes, ref chkNodes);
                                    }
                                }
                                // The accessory data-revert channel is looked up at the fixed
                                // index 0 with no sub-index, so one accessory entry is checked.
                                XmlNode cpAccTxMemId;
                                GetUpdNodeValue("ACCY_DATARVTCHNL", 0, (-1),
                                    ref updNodes, out cpAccTxMemId);
                                // The TypeID attribute must exist on that node or the lookup
                                // throws. The reference is cleared only when it points to a
                                // conventional personality whose id text equals this entry's
                                // index.
                                if ((cpAccTxMemId.Attributes["TypeID"].Value.Equals("CNV_PER_CMP_TYPE"))
                                    && (cpAccTxMemId.InnerText.Equals(attrListIndex.ToString(NumberFormatInfo.InvariantInfo))))
                                {
                                    string cpAccTxMemIdVal;
                                    string cpAccTxMemIdTyp;
                                    // Both the type and id defaults are fetched before any update
                                    // is made.
                                    fldRangeObj.GetDefault("ACCY_DATARVTCHNLTYPE", out cpAccTxMemIdTyp);
                                    fldRangeObj.GetDefault("ACCY_DATARVTCHNLID", out cpAccTxMemIdVal);

                                    // The combined combo field is reset first, then the separate
                                    // type and id fields, all at (0, -1).
                                    HndlComboItemValDpd("ACCY_DATARVTCHNL", cpAccTxMemIdVal, cpAccTxMemIdTyp, 0, -1, valCheck, ref updNodes, ref chkNodes);
                                    HndlFldValueDpd("ACCY_DATARVTCHNLTYPE", cpAccTxMemIdTyp, 0, -1, valCheck, ref updNodes, ref chkNodes);
                                    HndlFldValueDpd("ACCY_DATARVTCHNLID", cpAccTxMemIdVal, 0, -1, valCheck, ref updNodes, ref chkNodes);
                                }
                            }
                        }
                        // Hot keypad and quick-key override are disabled last, with their values
                        // kept.
                        HndlFldAttrDpd(cpFieldParent, "CP_HOTKEYPAD", "Disabled",
                    attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);

                        HndlFldAttrDpd(cpFieldParent, "CP_TXINHQUKKOVRDEN", "Disabled",
                    attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                    }
                    else if (fieldValue.Equals("0"))
                    {

                        // Leaving receive-only mode enables six transmit fields, but only when
                        // updNodes is non-null; with a null updNodes their attributes stay as they
                        // were.
                        if (updNodes != null)
                        {
                            HndlFldAttrDpd(cpFieldParent, "CP_TXFREQ", "Enabled",
                                attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                            HndlFldAttrDpd(cpFieldParent, "CP_TXINHXPLEN", "Enabled",
                                attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                            HndlFldAttrDpd(cpFieldParent, "CP_TXSQCHTY", "Enabled", attrListIndex,
                                attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                            HndlFldAttrDpd(cpFieldParent, "CP_TXPWR", "Enabled", attrListIndex,
                                attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                            HndlFldAttrDpd(cpFieldParent, "CP_TOT", "Enabled", attrListIndex,
                                attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                            HndlFldAttrDpd(cpFieldParent, "CP_TXREFFREQ", "Enabled", attrListIndex,
                                attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                        }
                         // ch_conv starts true and each receive/transmit pair below can only clear
                         // it, so a single mismatch in any pair is enough to leave CP_TALKAROUNDEN
                         // enabled.
                         bool ch_conv;

                         ch_conv = true;
                         XmlNode rxFreq;
                         XmlNode txFreq;
                         // The receive and transmit frequency nodes are both read back for this
                         // entry; both are dereferenced directly, so each lookup must return a
                         // node with an Applicable attribute.
                         GetUpdNodeValue("CP_RXFREQ", attrListIndex, attrListLetIndex,
                             ref updNodes, out rxFreq);
                         GetUpdNodeValue("CP_TXFREQ", attrListIndex, attrListLetIndex,
                             ref updNodes, out txFreq);
                         // A pair is compared only when neither side is marked Applicable "NA".
                         // For example RX "1" with TX marked NA leaves ch_conv true, while RX "1"
                         // and TX "2" with both applicable clears it.
                         if (!rxFreq.Attributes["Applicable"].Value.Equals("NA")
                             && !txFreq.Attributes["Applicable"].Value.Equals("NA"))
                         {
                             string rxFreqVal;
                             string txFreqVal;
                             rxFreqVal = rxFreq.InnerText;
                             txFreqVal = txFreq.InnerText;
                             // Texts are compared ordinally, so two frequencies written
                             // differently (such as "1" and "1.0") count as different.
                             if (!rxFreqVal.Equals(txFreqVal))
                                 ch_conv = false;
                         }

                         // Each further pair is checked only while ch_conv is still true; after
                         // the first mismatch the remaining lookups are skipped.
                         if (ch_conv)
                         {
                             XmlNode rxSqch;
                             XmlNode txSqch;

                             // Second pair: receive and transmit squelch types, for example "DPL"
                             // and "DPL" keep ch_conv true.
                             GetUpdNodeValue("CP_XSQCHTY", attrListIndex, attrListLetIndex,
                                 ref updNodes, out rxSqch);
                             GetUpdNodeValue("CP_TXSQCHTY", attrListIndex, attrListLetIndex,
                                 ref updNodes, out txSqch);
                             // The same NA rule applies to the squelch-type pair as to the
                             // frequency pair.
                             if (!rxSqch.Attributes["Applicable"].Value.Equals("NA")
                                 && !txSqch.Attributes["Applicable"].Value.Equals("NA"))
                             {
                                 string rxSqchVal;
                                 string txSqchVal;
                                 rxSqchVal = rxSqch.InnerText;
                                 txSqchVal = txSqch.InnerText;
                                 if (!rxSqchVal.Equals(txSqchVal))
                                     ch_conv = false;
                             }
                         }

                         if (ch_conv)
                         {
                             XmlNode rxDplCdIdx;
                             XmlNode txDplCdIdx;

                             // Third pair: receive and transmit DPL code indices.
                             GetUpdNodeValue("CP_RXDPLCDINDEX", attrListIndex, attrListLetIndex,
                                 ref updNodes, out rxDplCdIdx);
                             GetUpdNodeValue("CP_TXDPLCDINDEX", attrListIndex, attrListLetIndex,
                                 ref updNodes, out txDplCdIdx);
                             // Skipped if either DPL code index is marked not applicable, so a TPL
                             // entry does not fail here on a stale DPL code.
                             if (!rxDplCdIdx.Attributes["Applicable"].Value.Equals("NA")
                                 && !txDplCdIdx.Attributes["Applicable"].Value.Equals("NA"))
                             {
                                 string rxDplCdIdxVal;
                                 string txDplCdIdxVal;
                                 rxDplCdIdxVal = rxDplCdIdx.InnerText;
                                 txDplCdIdxVal = txDplCdIdx.InnerText;
                                 if (!rxDplCdIdxVal.Equals(txDplCdIdxVal))
                                     ch_conv = false;
                             }
                         }

                         if (ch_conv)
                         {
                             XmlNode rxDplInv;
                             XmlNode txDplInv;

                             // Fourth pair: receive and transmit DPL invert settings.
                             GetUpdNodeValue("CP_RXDPLINV", attrListIndex, attrListLetIndex,
                                 ref updNodes, out rxDplInv);
                             GetUpdNodeValue("CP_TXDPLINV", attrListIndex, attrListLetIndex,
                                 ref updNodes, out txDplInv);
                             // DPL invert values are compared only when both are applicable.
                             if (!rxDplInv.Attributes["Applicable"].Value.Equals("NA")
                                 && !txDplInv.Attributes["Applicable"].Value.Equals("NA"))
                             {
                                 string rxDplInvVal;
                                 string txDplInvVal;
                                 rxDplInvVal = rxDplInv.InnerText;
                                 txDplInvVal = txDplInv.InnerText;
                                 if (!rxDplInvVal.Equals(txDplInvVal))
                                     ch_conv = false;
                             }
                         }

                         if (ch_conv)
                         {
                             XmlNode rxTplFrqIdx;
                             XmlNode txTplFrqIdx;

                             // Fifth pair: receive and transmit TPL frequency indices.
                             GetUpdNodeValue("CP_RXTPLFREQINDEX", attrListIndex, attrListLetIndex,
                                 ref updNodes, out rxTplFrqIdx);
                             GetUpdNodeValue("CP_TXTPLFREQINDEX", attrListIndex, attrListLetIndex,
                                 ref updNodes, out txTplFrqIdx);
                             // TPL frequency indices are compared only when both are applicable.
                             if (!rxTplFrqIdx.Attributes["Applicable"].Value.Equals("NA")
                                 && !txTplFrqIdx.Attributes["Applicable"].Value.Equals("NA"))
                             {
                                 string rxTplFrqIdxVal;
                                 string txTplFrqIdxVal;
                                 rxTplFrqIdxVal = rxTplFrqIdx.InnerText;
                                 txTplFrqIdxVal = txTplFrqIdx.InnerText;
                                 if (!rxTplFrqIdxVal.Equals(txTplFrqIdxVal))
                                     ch_conv = false;
                             }
                         }
                         // All five pairs matched or were skipped, so CP_TALKAROUNDEN is forced to
                         // "0" and disabled. For example equal frequencies, both squelch types
                         // "TPL", DPL fields NA and equal TPL indices give this result.
                         if (ch_conv)
                         {
                             HndlValAttrDpd(cpFieldParent, "CP_TALKAROUNDEN", "0", "Disabled",
                                     attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                     ref updNodes, ref chkNodes);
                         }
                         else
                         {
                             // On a mismatch CP_TALKAROUNDEN becomes Enabled, but only when
                             // updNodes is non-null; its value is not changed.
                             if (updNodes != null)
                             {
                                 HndlFldAttrDpd(cpFieldParent, "CP_TALKAROUNDEN", "Enabled",
                                     attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                             }
                         }//conv end
                         // Hot keypad and quick-key override are enabled on leaving receive-only
                         // mode, with no updNodes gate on these two calls.
                         HndlFldAttrDpd(cpFieldParent, "CP_HOTKEYPAD", "Enabled",
                    attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);

                        HndlFldAttrDpd(cpFieldParent, "CP_TXINHQUKKOVRDEN", "Enabled",
                    attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);


                    }//if end
                    break;//case end

                // Receive signalling system type. Only "MDC_SYS_CMP_TYPE" keeps the signalling
                // fields in play; any other value resets them.
                case "CP_RXSIGSYSITTYPE":
                    if (fieldValue.Equals("MDC_SYS_CMP_TYPE"))
                    {
                        // Whether CP_PLREQDATA stays available is decided only in value control;
                        // other check types leave it as it is in this branch.
                        if (checkType == 1)
                        {
                            string txSqchTyp;
                            // The receive squelch type (CP_XSQCHTY) is read as a string for this
                            // entry.
                            GetUpdatedFldVal("CP_XSQCHTY", attrListIndex, attrListLetIndex,
                                ref updNodes, out txSqchTyp);
                            // CP_PLREQDATA is enabled only under a DPL or TPL receive squelch;
                            // under CSQ or any other value it is reset to its default and
                            // disabled.
                            if (txSqchTyp.Equals("DPL") || txSqchTyp.Equals("TPL"))
                                HndlFldAttrDpd(cpFieldParent, "CP_PLREQDATA", "Enabled",
                                       attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                            else
                            {
                                string cp_plreqdata_dflt;
                                fldRangeObj.GetDefault("CP_PLREQDATA", out cp_plreqdata_dflt);
                                HndlValAttrDpd(cpFieldParent, "CP_PLREQDATA", cp_plreqdata_dflt, "Disabled",
                                    attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                    ref updNodes, ref chkNodes);
                            }
                        }

                        // CP_RXSIGSQL is enabled whenever updNodes is non-null, independent of
                        // checkType.
                        if (updNodes != null)
                            HndlFldAttrDpd(cpFieldParent, "CP_RXSIGSQL", "Enabled", attrListIndex, attrListLetIndex,
                                attrCheck, ref updNodes, ref chkNodes);
                    }
                    else
                    {
                        // Any other signalling type resets CP_PLREQDATA and CP_RXSIGSQL to their
                        // defaults and disables both, for every checkType.
                        string cp_plreqdata_dflt;
                        fldRangeObj.GetDefault("CP_PLREQDATA", out cp_plreqdata_dflt);
                        HndlValAttrDpd(cpFieldParent, "CP_PLREQDATA", cp_plreqdata_dflt, "Disabled",
                        attrListIndex, attrListLetIndex, valCheck, attrCheck,
                        ref updNodes, ref chkNodes);

                        string cp_rxsigsql_dlft;
                        // The CP_RXSIGSQL default is looked up just before it is written back.
                        fldRangeObj.GetDefault("CP_RXSIGSQL", out cp_rxsigsql_dlft);
                        HndlValAttrDpd(cpFieldParent, "CP_RXSIGSQL", cp_rxsigsql_dlft, "Disabled",
                        attrListIndex, attrListLetIndex, valCheck, attrCheck,
                        ref updNodes, ref chkNodes);

                    }//if end
                    break;
                // Fields with no first-pass rule fall through here unchanged.
                default:
                    break;

            }//switch-case end

            // Second pass, value control only: re-evaluate CP_TALKAROUNDEN after the first switch
            // has already run for this field.
            if (checkType == 1)
            {
                // Each case compares the changed field's new value with its counterpart, then the
                // other four receive/transmit pairs, and ends with the same disable-or-enable
                // choice for CP_TALKAROUNDEN. Fields not listed get no second-pass work.
                switch (cpField)
                {
                    // RX frequency changed. Here the new value in fieldValue is compared against
                    // the transmit frequency, so only the transmit side's Applicable attribute is
                    // checked.
                    case "CP_RXFREQ":
                        XmlNode rxOnlyMode;
                        GetUpdNodeValue("CP_RXONLYEN", attrListIndex, attrListLetIndex,
                            ref updNodes, out rxOnlyMode);
                        // In receive-only mode CP_TALKAROUNDEN is left as the RX-only handling set
                        // it, so this block runs only for "0".
                        if (rxOnlyMode.InnerText.Equals("0"))
                        {
                            bool conv_check;
                            XmlNode txFreq;
                            conv_check = true;
                            GetUpdNodeValue("CP_TXFREQ", attrListIndex, attrListLetIndex,
                                ref updNodes, out txFreq);
                            // For example a new RX frequency "1" with TX frequency "1" keeps
                            // conv_check true, while TX "2" clears it and skips the remaining
                            // pairs.
                            if (!txFreq.Attributes["Applicable"].Value.Equals("NA"))
                            {
                                string txFreqVal;
                                txFreqVal = txFreq.InnerText;
                                if (!fieldValue.Equals(txFreqVal))
                                    conv_check = false;
                            }

                            // Squelch-type pair, compared only while conv_check is still true and
                            // both sides are applicable.
                            if (conv_check)
                            {
                                XmlNode rxSqch;
                                XmlNode txSqch;

                                GetUpdNodeValue("CP_XSQCHTY", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxSqch);
                                GetUpdNodeValue("CP_TXSQCHTY", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txSqch);
                                if (!rxSqch.Attributes["Applicable"].Value.Equals("NA")
                                    && !txSqch.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxSqchVal;
                                    string txSqchVal;
                                    rxSqchVal = rxSqch.InnerText;
                                    txSqchVal = txSqch.InnerText;
                                    if (!rxSqchVal.Equals(txSqchVal))
                                        conv_check = false;
                                }
                            }

                            // DPL code index pair, under the same NA rule.
                            if (conv_check)
                            {
                                XmlNode rxDplCdIdx;
                                XmlNode txDplCdIdx;
                                 
                                GetUpdNodeValue("CP_RXDPLCDINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxDplCdIdx);
                                GetUpdNodeValue("CP_TXDPLCDINDEX", attrListIndex, attrListLetIndex, 
                                    ref updNodes, out txDplCdIdx);
                                if (!rxDplCdIdx.Attributes["Applicable"].Value.Equals("NA")
                                    && !txDplCdIdx.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxDplCdIdxVal;
                                    string txDplCdIdxVal;
                                    rxDplCdIdxVal = rxDplCdIdx.InnerText;
                                    txDplCdIdxVal = txDplCdIdx.InnerText;
                                    if (!rxDplCdIdxVal.Equals(txDplCdIdxVal))
                                        conv_check = false;
                                }
                            }

                            // DPL invert pair, under the same NA rule.
                            if (conv_check)
                            {
                                XmlNode rxDplInv;
                                XmlNode txDplInv;

                                GetUpdNodeValue("CP_RXDPLINV", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxDplInv);
                                GetUpdNodeValue("CP_TXDPLINV", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txDplInv);
                                if (!rxDplInv.Attributes["Applicable"].Value.Equals("NA")
                                    && !txDplInv.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxDplInvVal;
                                    string txDplInvVal;
                                    rxDplInvVal = rxDplInv.InnerText;
                                    txDplInvVal = txDplInv.InnerText;
                                    if (!rxDplInvVal.Equals(txDplInvVal))
                                        conv_check = false;
                                }
                            }

                            // TPL frequency index pair, the last of the five.
                            if (conv_check)
                            {
                                XmlNode rxTplFrqIdx;
                                XmlNode txTplFrqIdx;

                                GetUpdNodeValue("CP_RXTPLFREQINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxTplFrqIdx);
                                GetUpdNodeValue("CP_TXTPLFREQINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txTplFrqIdx);
                                if (!rxTplFrqIdx.Attributes["Applicable"].Value.Equals("NA")
                                    && !txTplFrqIdx.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxTplFrqIdxVal;
                                    string txTplFrqIdxVal;
                                    rxTplFrqIdxVal = rxTplFrqIdx.InnerText;
                                    txTplFrqIdxVal = txTplFrqIdx.InnerText;
                                    if (!rxTplFrqIdxVal.Equals(txTplFrqIdxVal))
                                        conv_check = false;
                                }
                            }

                            // Every pair matched or was skipped, so CP_TALKAROUNDEN is forced to
                            // "0" and disabled.
                            if (conv_check)
                            {
                                // This call uses the overload without the parent node, while the
                                // sibling cases below pass cpFieldParent.
                                HndlValAttrDpd("CP_TALKAROUNDEN", "0", "Disabled",
                                    attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                    ref updNodes, ref chkNodes);
                            }
                            else
                            {
                                // A mismatch enables CP_TALKAROUNDEN. Unlike the CP_RXONLYEN
                                // branch, this call is made whether or not updNodes is null.
                                HndlFldAttrDpd(cpFieldParent, "CP_TALKAROUNDEN", "Enabled",
                                    attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);

                            }
                        }//if end
                        break;//case end

                    // TX frequency changed. The rxOnlyMode variable declared in the CP_RXFREQ case
                    // is in scope for the whole switch block, so it is assigned again here before
                    // use.
                    case "CP_TXFREQ":
                        GetUpdNodeValue("CP_RXONLYEN", attrListIndex, attrListLetIndex,
                            ref updNodes, out rxOnlyMode);
                        // As with CP_RXFREQ, only an entry that is not receive-only is
                        // re-evaluated.
                        if (rxOnlyMode.InnerText.Equals("0"))
                        {
                            bool chk_conv_vit;
                            XmlNode rxFreq;
                            chk_conv_vit = true;
                            // The new TX frequency is compared against the receive frequency,
                            // checking only the receive side's Applicable attribute.
                            GetUpdNodeValue("CP_RXFREQ", attrListIndex, attrListLetIndex,
                                ref updNodes, out rxFreq);
                            if (!rxFreq.Attributes["Applicable"].Value.Equals("NA"))
                            {
                                string rxFreqVal;
                                rxFreqVal = rxFreq.InnerText;
                                if (!fieldValue.Equals(rxFreqVal))
                                    chk_conv_vit = false;
                            }

                            // The remaining four pairs are checked while chk_conv_vit stays true:
                            // squelch type, DPL code, DPL invert and TPL frequency index.
                            if (chk_conv_vit)
                            {
                                XmlNode rxSqch;
                                XmlNode txSqch;

                                GetUpdNodeValue("CP_XSQCHTY", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxSqch);
                                GetUpdNodeValue("CP_TXSQCHTY", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txSqch);
                                if (!rxSqch.Attributes["Applicable"].Value.Equals("NA")
                                    && !txSqch.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxSqchVal;
                                    string txSqchVal;
                                    rxSqchVal = rxSqch.InnerText;
                                    txSqchVal = txSqch.InnerText;
                                    if (!rxSqchVal.Equals(txSqchVal))
                                        chk_conv_vit = false;
                                }
                            }

                            // DPL code index pair, skipped if either side is NA.
                            if (chk_conv_vit)
                            {
                                XmlNode rxDplCdIdx;
                                XmlNode txDplCdIdx;

                                GetUpdNodeValue("CP_RXDPLCDINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxDplCdIdx);
                                GetUpdNodeValue("CP_TXDPLCDINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txDplCdIdx);
                                if (!rxDplCdIdx.Attributes["Applicable"].Value.Equals("NA")
                                    && !txDplCdIdx.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxDplCdIdxVal;
                                    string txDplCdIdxVal;
                                    rxDplCdIdxVal = rxDplCdIdx.InnerText;
                                    txDplCdIdxVal = txDplCdIdx.InnerText;
                                    if (!rxDplCdIdxVal.Equals(txDplCdIdxVal))
                                        chk_conv_vit = false;
                                }
                            }

                            // DPL invert pair, skipped if either side is NA.
                            if (chk_conv_vit)
                            {
                                XmlNode rxDplInv;
                                XmlNode txDplInv;

                                GetUpdNodeValue("CP_RXDPLINV", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxDplInv);
                                GetUpdNodeValue("CP_TXDPLINV", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txDplInv);
                                if (!rxDplInv.Attributes["Applicable"].Value.Equals("NA")
                                    && !txDplInv.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxDplInvVal;
                                    string txDplInvVal;
                                    rxDplInvVal = rxDplInv.InnerText;
                                    txDplInvVal = txDplInv.InnerText;
                                    if (!rxDplInvVal.Equals(txDplInvVal))
                                        chk_conv_vit = false;
                                }
                            }

                            // TPL frequency index pair, skipped if either side is NA.
                            if (chk_conv_vit)
                            {
                                XmlNode rxTplFrqIdx;
                                XmlNode txTplFrqIdx;

                                GetUpdNodeValue("CP_RXTPLFREQINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxTplFrqIdx);
                                GetUpdNodeValue("CP_TXTPLFREQINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txTplFrqIdx);
                                if (!rxTplFrqIdx.Attributes["Applicable"].Value.Equals("NA")
                                    && !txTplFrqIdx.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxTplFrqIdxVal;
                                    string txTplFrqIdxVal;
                                    rxTplFrqIdxVal = rxTplFrqIdx.InnerText;
                                    txTplFrqIdxVal = txTplFrqIdx.InnerText;
                                    if (!rxTplFrqIdxVal.Equals(txTplFrqIdxVal))
                                        chk_conv_vit = false;
                                }
                            }

                            // All matched or skipped: CP_TALKAROUNDEN goes to "0" and is disabled;
                            // otherwise it is enabled below.
                            if (chk_conv_vit)
                            {
                                HndlValAttrDpd(cpFieldParent, "CP_TALKAROUNDEN", "0", "Disabled",
                                    attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                    ref updNodes, ref chkNodes);
                            }
                            else
                            {
                                HndlFldAttrDpd(cpFieldParent, "CP_TALKAROUNDEN", "Enabled",
                                    attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);

                            }//thirdif end
                        } //secondif end
                        break;//case end

                    // Receive squelch type changed. In the same call the first switch has already
                    // reset and re-enabled the receive tone fields for this value, and the
                    // comparisons below read those fields back.
                    case "CP_XSQCHTY":
                        GetUpdNodeValue("CP_RXONLYEN", attrListIndex, attrListLetIndex,
                            ref updNodes, out rxOnlyMode);
                        if (rxOnlyMode.InnerText.Equals("0"))
                        {
                            // fieldValue is read from fieldNode again immediately before the
                            // comparison with the transmit squelch type.
                            fieldValue = fieldNode.InnerText;
                            bool vec_check;

                            vec_check = true;
                            XmlNode txSqch;
                            // Only the transmit squelch type's Applicable attribute is checked;
                            // for example "TPL" against transmit "DPL" clears vec_check.
                            GetUpdNodeValue("CP_TXSQCHTY", attrListIndex, attrListLetIndex,
                                 ref updNodes, out txSqch);
                            if (!txSqch.Attributes["Applicable"].Value.Equals("NA"))
                            {
                                string txSqchVal;

                                txSqchVal = txSqch.InnerText;
                                if (!fieldValue.Equals(txSqchVal))
                                {
                                    vec_check = false;
                                }
                            }

                            // Frequency pair next, compared only when both are applicable.
                            if (vec_check)
                            {
                                XmlNode rxFreq;
                                XmlNode txFreq;

                                GetUpdNodeValue("CP_RXFREQ", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxFreq);
                                GetUpdNodeValue("CP_TXFREQ", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txFreq);
                                if (!rxFreq.Attributes["Applicable"].Value.Equals("NA")
                                    && !txFreq.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxFreqVal;
                                    string txFreqVal;
                                    rxFreqVal = rxFreq.InnerText;
                                    txFreqVal = txFreq.InnerText;
                                    if (!rxFreqVal.Equals(txFreqVal))
                                        vec_check = false;
                                }
                            }

                            // DPL code index pair.
                            if (vec_check)
                            {
                                XmlNode rxDplCdIdx;
                                XmlNode txDplCdIdx;

                                GetUpdNodeValue("CP_RXDPLCDINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxDplCdIdx);
                                GetUpdNodeValue("CP_TXDPLCDINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txDplCdIdx);

                                if (!rxDplCdIdx.Attributes["Applicable"].Value.Equals("NA")
                                    && !txDplCdIdx.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxDplCdIdxVal;
                                    string txDplCdIdxVal;
                                    rxDplCdIdxVal = rxDplCdIdx.InnerText;
                                    txDplCdIdxVal = txDplCdIdx.InnerText;
                                    if (!rxDplCdIdxVal.Equals(txDplCdIdxVal))
                                        vec_check = false;
                                }
                            }

                            // DPL invert pair.
                            if (vec_check)
                            {
                                XmlNode rxDplInv;
                                XmlNode txDplInv;

                                GetUpdNodeValue("CP_RXDPLINV", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxDplInv);
                                GetUpdNodeValue("CP_TXDPLINV", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txDplInv);
                                if (!rxDplInv.Attributes["Applicable"].Value.Equals("NA")
                                    && !txDplInv.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxDplInvVal;
                                    string txDplInvVal;
                                    rxDplInvVal = rxDplInv.InnerText;
                                    txDplInvVal = txDplInv.InnerText;
                                    if (!rxDplInvVal.Equals(txDplInvVal))
                                        vec_check = false;
                                }
                            }

                            // TPL frequency index pair.
                            if (vec_check)
                            {
                                XmlNode rxTplFrqIdx;
                                XmlNode txTplFrqIdx;
                                GetUpdNodeValue("CP_RXTPLFREQINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxTplFrqIdx);
                                GetUpdNodeValue("CP_TXTPLFREQINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txTplFrqIdx);
                                if (!rxTplFrqIdx.Attributes["Applicable"].Value.Equals("NA")
                                    && !txTplFrqIdx.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxTplFrqIdxVal;
                                    string txTplFrqIdxVal;
                                    rxTplFrqIdxVal = rxTplFrqIdx.InnerText;
                                    txTplFrqIdxVal = txTplFrqIdx.InnerText;
                                    if (!rxTplFrqIdxVal.Equals(txTplFrqIdxVal))
                                        vec_check = false;
                                }
                            }
                            // Same final decision as the other cases: "0" and Disabled when
                            // everything matched, Enabled otherwise.
                            if (vec_check)
                            {
                                HndlValAttrDpd(cpFieldParent, "CP_TALKAROUNDEN", "0", "Disabled",
                                    attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                    ref updNodes, ref chkNodes);
                            }
                            else
                            {
                                HndlFldAttrDpd(cpFieldParent, "CP_TALKAROUNDEN", "Enabled",
                                    attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);

                            }
                        }//if end
                        break;//case end

                    // Transmit squelch type changed. The new value is compared against the receive
                    // squelch type, and then the other four pairs are checked.
                    case "CP_TXSQCHTY":
                        GetUpdNodeValue("CP_RXONLYEN", attrListIndex, attrListLetIndex,
                            ref updNodes, out rxOnlyMode);
                        if (rxOnlyMode.InnerText.Equals("0"))
                        {
                            bool rocch_check;
                            rocch_check = true;

                            XmlNode rxSqchTyp;
                            GetUpdNodeValue("CP_XSQCHTY", attrListIndex, attrListLetIndex,
                                ref updNodes, out rxSqchTyp);
                            // Only the receive side's Applicable attribute is checked for this
                            // first comparison.
                            if (!rxSqchTyp.Attributes["Applicable"].Value.Equals("NA"))
                            {

                                string rxSqchTypVal;
                                rxSqchTypVal = rxSqchTyp.InnerText;
                                if (!fieldValue.Equals(rxSqchTypVal))
                                {
                                    rocch_check = false;
                                }
                            }

                            // Frequency pair, while rocch_check is still true.
                            if (rocch_check)
                            {
                                XmlNode rxFreq;
                                XmlNode txFreq;
                                GetUpdNodeValue("CP_RXFREQ", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxFreq);
                                GetUpdNodeValue("CP_TXFREQ", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txFreq);
                                if (!rxFreq.Attributes["Applicable"].Value.Equals("NA")
                                    && !txFreq.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxFreqVal;
                                    string txFreqVal;
                                    rxFreqVal = rxFreq.InnerText;
                                    txFreqVal = txFreq.InnerText;
                                    if (!rxFreqVal.Equals(txFreqVal))
                                        rocch_check = false;
                                }
                            }

                            // DPL code index pair.
                            if (rocch_check)
                            {
                                XmlNode rxDplCdIdx;
                                XmlNode txDplCdIdx;
                                GetUpdNodeValue("CP_RXDPLCDINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxDplCdIdx);
                                GetUpdNodeValue("CP_TXDPLCDINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txDplCdIdx);
                                if (!rxDplCdIdx.Attributes["Applicable"].Value.Equals("NA")
                                    && !txDplCdIdx.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxDplCdIdxVal;
                                    string txDplCdIdxVal;
                                    rxDplCdIdxVal = rxDplCdIdx.InnerText;
                                    txDplCdIdxVal = txDplCdIdx.InnerText;
                                    if (!rxDplCdIdxVal.Equals(txDplCdIdxVal))
                                        rocch_check = false;
                                }
                            }

                            // DPL invert pair.
                            if (rocch_check)
                            {
                                XmlNode rxDplInv;
                                XmlNode txDplInv;

                                GetUpdNodeValue("CP_RXDPLINV", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxDplInv);
                                GetUpdNodeValue("CP_TXDPLINV", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txDplInv);
                                if (!rxDplInv.Attributes["Applicable"].Value.Equals("NA")
                                    && !txDplInv.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxDplInvVal;
                                    string txDplInvVal;
                                    rxDplInvVal = rxDplInv.InnerText;
                                    txDplInvVal = txDplInv.InnerText;
                                    if (!rxDplInvVal.Equals(txDplInvVal))
                                        rocch_check = false;
                                }
                            }

                            // TPL frequency index pair.
                            if (rocch_check)
                            {
                                XmlNode rxTplFrqIdx;
                                XmlNode txTplFrqIdx;
                                GetUpdNodeValue("CP_RXTPLFREQINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxTplFrqIdx);
                                GetUpdNodeValue("CP_TXTPLFREQINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txTplFrqIdx);
                                if (!rxTplFrqIdx.Attributes["Applicable"].Value.Equals("NA")
                                    && !txTplFrqIdx.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxTplFrqIdxVal;
                                    string txTplFrqIdxVal;
                                    rxTplFrqIdxVal = rxTplFrqIdx.InnerText;
                                    txTplFrqIdxVal = txTplFrqIdx.InnerText;
                                    if (!rxTplFrqIdxVal.Equals(txTplFrqIdxVal))
                                        rocch_check = false;
                                }
                            }

                            // Final decision for the transmit squelch case, identical in effect to
                            // the other cases.
                            if (rocch_check)
                            {
                                HndlValAttrDpd(cpFieldParent, "CP_TALKAROUNDEN", "0", "Disabled",
                                    attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                    ref updNodes, ref chkNodes);
                            }
                            else
                            {
                                HndlFldAttrDpd(cpFieldParent, "CP_TALKAROUNDEN", "Enabled",
                                    attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);

                            }//third if end
                        } //second if end
                        break;//case end

                    // RX DPL code index changed. The new value is compared against the TX DPL code
                    // index first.
                    case "CP_RXDPLCDINDEX":
                        GetUpdNodeValue("CP_RXONLYEN", attrListIndex, attrListLetIndex,
                            ref updNodes, out rxOnlyMode);
                        if (rxOnlyMode.InnerText.Equals("0"))
                        {
                            bool coch_check;
                            coch_check = true;
                            XmlNode txDplCdIdx;
                            GetUpdNodeValue("CP_TXDPLCDINDEX", attrListIndex, attrListLetIndex,
                                ref updNodes, out txDplCdIdx);
                            // For example a new RX code "5" against TX "5" keeps coch_check true;
                            // TX marked NA also keeps it true.
                            if (!txDplCdIdx.Attributes["Applicable"].Value.Equals("NA"))
                            {
                                string txDplCdIdxVal;

                                txDplCdIdxVal = txDplCdIdx.InnerText;
                                if (!fieldValue.Equals(txDplCdIdxVal))
                                {
                                    coch_check = false;
                                }
                            }

                            // Frequency pair.
                            if (coch_check)
                            {
                                XmlNode rxFreq;
                                XmlNode txFreq;
                                GetUpdNodeValue("CP_RXFREQ", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxFreq);
                                GetUpdNodeValue("CP_TXFREQ", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txFreq);
                                if (!rxFreq.Attributes["Applicable"].Value.Equals("NA")
                                    && !txFreq.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxFreqVal;
                                    string txFreqVal;
                                    rxFreqVal = rxFreq.InnerText;
                                    txFreqVal = txFreq.InnerText;
                                    if (!rxFreqVal.Equals(txFreqVal))
                                        coch_check = false;
                                }
                            }

                            // Squelch-type pair.
                            if (coch_check)
                            {
                                XmlNode rxSqchTyp;
                                XmlNode txSqchTyp;
                                GetUpdNodeValue("CP_XSQCHTY", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxSqchTyp);
                                GetUpdNodeValue("CP_TXSQCHTY", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txSqchTyp);
                                if (!rxSqchTyp.Attributes["Applicable"].Value.Equals("NA")
                                    && !txSqchTyp.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxSqchTypVal;
                                    string txSqchTypVal;
                                    rxSqchTypVal = rxSqchTyp.InnerText;
                                    txSqchTypVal = txSqchTyp.InnerText;
                                    if (!rxSqchTypVal.Equals(txSqchTypVal))
                                        coch_check = false;
                                }
                            }

                            // DPL invert pair.
                            if (coch_check)
                            {
                                XmlNode rxDplInv;
                                XmlNode txDplInv;
                                GetUpdNodeValue("CP_RXDPLINV", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxDplInv);
                                GetUpdNodeValue("CP_TXDPLINV", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txDplInv);
                                if (!rxDplInv.Attributes["Applicable"].Value.Equals("NA")
                                    && !txDplInv.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxDplInvVal;
                                    string txDplInvVal;
                                    rxDplInvVal = rxDplInv.InnerText;
                                    txDplInvVal = txDplInv.InnerText;
                                    if (!rxDplInvVal.Equals(txDplInvVal))
                                        coch_check = false;
                                }
                            }

                            // TPL frequency index pair.
                            if (coch_check)
                            {
                                XmlNode rxTplFrqIdx;
                                XmlNode txTplFrqIdx;
                                GetUpdNodeValue("CP_RXTPLFREQINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxTplFrqIdx);
                                GetUpdNodeValue("CP_TXTPLFREQINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txTplFrqIdx);
                                if (!rxTplFrqIdx.Attributes["Applicable"].Value.Equals("NA")
                                    && !txTplFrqIdx.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxTplFrqIdxVal;
                                    string txTplFrqIdxVal;
                                    rxTplFrqIdxVal = rxTplFrqIdx.InnerText;
                                    txTplFrqIdxVal = txTplFrqIdx.InnerText;
                                    if (!rxTplFrqIdxVal.Equals(txTplFrqIdxVal))
                                        coch_check = false;
                                }
                            }

                            // Final CP_TALKAROUNDEN decision for a DPL code change on the receive
                            // side.
                            if (coch_check)
                            {
                                HndlValAttrDpd(cpFieldParent, "CP_TALKAROUNDEN", "0", "Disabled",
                                    attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                    ref updNodes, ref chkNodes);
                            }
                            else
                            {
                                HndlFldAttrDpd(cpFieldParent, "CP_TALKAROUNDEN", "Enabled",
                                    attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);

                            }
                        }//if end
                        break;//case end

                    // TX DPL code index changed. The new value is compared against the RX DPL code
                    // index, then the remaining four pairs.
                    case "CP_TXDPLCDINDEX":
                        GetUpdNodeValue("CP_RXONLYEN", attrListIndex, attrListLetIndex,
                            ref updNodes, out rxOnlyMode);
                        if (rxOnlyMode.InnerText.Equals("0"))
                        {
                            bool ccch_check;
                            ccch_check = true;
                            XmlNode rxDplCdIdx;
                            GetUpdNodeValue("CP_RXDPLCDINDEX", attrListIndex, attrListLetIndex,
                                ref updNodes, out rxDplCdIdx);
                            // Only the receive code's Applicable attribute is checked for this
                            // first comparison.
                            if (!rxDplCdIdx.Attributes["Applicable"].Value.Equals("NA"))
                            {
                                string rxDplCdIdxVal;

                                rxDplCdIdxVal = rxDplCdIdx.InnerText;
                                if (!fieldValue.Equals(rxDplCdIdxVal))
                                {
                                    ccch_check = false;
                                }
                            }

                            // Frequency pair.
                            if (ccch_check)
                            {
                                XmlNode rxFreq;
                                XmlNode txFreq;
                                GetUpdNodeValue("CP_RXFREQ", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxFreq);
                                GetUpdNodeValue("CP_TXFREQ", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txFreq);
                                if (!rxFreq.Attributes["Applicable"].Value.Equals("NA")
                                    && !txFreq.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxFreqVal;
                                    string txFreqVal;
                                    rxFreqVal = rxFreq.InnerText;
                                    txFreqVal = txFreq.InnerText;
                                    if (!rxFreqVal.Equals(txFreqVal))
                                        ccch_check = false;
                                }
                            }

                            // Squelch-type pair.
                            if (ccch_check)
                            {
                                XmlNode rxSqchTyp;
                                XmlNode txSqchTyp;
                                GetUpdNodeValue("CP_XSQCHTY", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxSqchTyp);
                                GetUpdNodeValue("CP_TXSQCHTY", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txSqchTyp);
                                if (!rxSqchTyp.Attributes["Applicable"].Value.Equals("NA")
                                    && !txSqchTyp.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxSqchTypVal;
                                    string txSqchTypVal;
                                    rxSqchTypVal = rxSqchTyp.InnerText;
                                    txSqchTypVal = txSqchTyp.InnerText;
                                    if (!rxSqchTypVal.Equals(txSqchTypVal))
                                        ccch_check = false;
                                }
                            }

                            // DPL invert pair.
                            if (ccch_check)
                            {
                                XmlNode rxDplInv;
                                XmlNode txDplInv;

                                GetUpdNodeValue("CP_RXDPLINV", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxDplInv);
                                GetUpdNodeValue("CP_TXDPLINV", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txDplInv);
                                if (!rxDplInv.Attributes["Applicable"].Value.Equals("NA")
                                    && !txDplInv.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxDplInvVal;
                                    string txDplInvVal;
                                    rxDplInvVal = rxDplInv.InnerText;
                                    txDplInvVal = txDplInv.InnerText;
                                    if (!rxDplInvVal.Equals(txDplInvVal))
                                        ccch_check = false;
                                }
                            }

                            // TPL frequency index pair.
                            if (ccch_check)
                            {
                                XmlNode rxTplFrqIdx;
                                XmlNode txTplFrqIdx;

                                GetUpdNodeValue("CP_RXTPLFREQINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxTplFrqIdx);
                                GetUpdNodeValue("CP_TXTPLFREQINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txTplFrqIdx);
                                if (!rxTplFrqIdx.Attributes["Applicable"].Value.Equals("NA")
                                    && !txTplFrqIdx.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxTplFrqIdxVal;
                                    string txTplFrqIdxVal;
                                    rxTplFrqIdxVal = rxTplFrqIdx.InnerText;
                                    txTplFrqIdxVal = txTplFrqIdx.InnerText;
                                    if (!rxTplFrqIdxVal.Equals(txTplFrqIdxVal))
                                        ccch_check = false;
                                }
                            }

                            // Final CP_TALKAROUNDEN decision for a transmit DPL code change.
                            if (ccch_check)
                            {
                                HndlValAttrDpd(cpFieldParent, "CP_TALKAROUNDEN", "0", "Disabled",
                                    attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                    ref updNodes, ref chkNodes);
                            }
                            else
                            {
                                HndlFldAttrDpd(cpFieldParent, "CP_TALKAROUNDEN", "Enabled",
                                    attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                            }
                        }//if end
                        break;//case end

                    // RX DPL invert changed. The new value is compared against the TX DPL invert
                    // first.
                    case "CP_RXDPLINV":
                        GetUpdNodeValue("CP_RXONLYEN", attrListIndex, attrListLetIndex,
                            ref updNodes, out rxOnlyMode);
                        if (rxOnlyMode.InnerText.Equals("0"))
                        {
                            bool ccc_check;
                            ccc_check = true;
                            XmlNode txDplInv;

                            GetUpdNodeValue("CP_TXDPLINV", attrListIndex, attrListLetIndex,
                                ref updNodes, out txDplInv);
                            // For example a new RX invert "1" against TX "0" clears ccc_check, and
                            // every later lookup in this case is skipped.
                            if (!txDplInv.Attributes["Applicable"].Value.Equals("NA"))
                            {
                                string txDplInvVal;
                                txDplInvVal = txDplInv.InnerText;
                                if (!fieldValue.Equals(txDplInvVal))
                                {
                                    ccc_check = false;
                                }
                            }

                            // Frequency pair.
                            if (ccc_check)
                            {
                                XmlNode rxFreq;
                                XmlNode txFreq;

                                GetUpdNodeValue("CP_RXFREQ", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxFreq);
                                GetUpdNodeValue("CP_TXFREQ", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txFreq);
                                if (!rxFreq.Attributes["Applicable"].Value.Equals("NA")
                                    && !txFreq.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxFreqVal;
                                    string txFreqVal;
                                    rxFreqVal = rxFreq.InnerText;
                                    txFreqVal = txFreq.InnerText;
                                    if (!rxFreqVal.Equals(txFreqVal))
                                        ccc_check = false;
                                }
                            }

                            // Squelch-type pair.
                            if (ccc_check)
                            {
                                XmlNode rxSqchTyp;
                                XmlNode txSqchTyp;

                                GetUpdNodeValue("CP_XSQCHTY", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxSqchTyp);
                                GetUpdNodeValue("CP_TXSQCHTY", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txSqchTyp);
                                if (!rxSqchTyp.Attributes["Applicable"].Value.Equals("NA")
                                    && !txSqchTyp.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxSqchTypVal;
                                    string txSqchTypVal;
                                    rxSqchTypVal = rxSqchTyp.InnerText;
                                    txSqchTypVal = txSqchTyp.InnerText;
                                    if (!rxSqchTypVal.Equals(txSqchTypVal))
                                        ccc_check = false;
                                }
                            }

                            // DPL code index pair.
                            if (ccc_check)
                            {
                                XmlNode rxDplCdIdx;
                                XmlNode txDplCdIdx;

                                GetUpdNodeValue("CP_RXDPLCDINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxDplCdIdx);
                                GetUpdNodeValue("CP_TXDPLCDINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txDplCdIdx);
                                if (!rxDplCdIdx.Attributes["Applicable"].Value.Equals("NA")
                                    && !txDplCdIdx.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxDplCdIdxVal;
                                    string txDplCdIdxVal;
                                    rxDplCdIdxVal = rxDplCdIdx.InnerText;
                                    txDplCdIdxVal = txDplCdIdx.InnerText;
                                    if (!rxDplCdIdxVal.Equals(txDplCdIdxVal))
                                        ccc_check = false;
                                }
                            }

                            // TPL frequency index pair.
                            if (ccc_check)
                            {
                                XmlNode rxTplFrqIdx;
                                XmlNode txTplFrqIdx;

                                GetUpdNodeValue("CP_RXTPLFREQINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxTplFrqIdx);
                                GetUpdNodeValue("CP_TXTPLFREQINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txTplFrqIdx);
                                if (!rxTplFrqIdx.Attributes["Applicable"].Value.Equals("NA")
                                    && !txTplFrqIdx.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxTplFrqIdxVal;
                                    string txTplFrqIdxVal;
                                    rxTplFrqIdxVal = rxTplFrqIdx.InnerText;
                                    txTplFrqIdxVal = txTplFrqIdx.InnerText;
                                    if (!rxTplFrqIdxVal.Equals(txTplFrqIdxVal))
                                        ccc_check = false;
                                }
                            }

                            // Final CP_TALKAROUNDEN decision for a receive DPL invert change.
                            if (ccc_check)
                            {
                                HndlValAttrDpd(cpFieldParent, "CP_TALKAROUNDEN", "0", "Disabled",
                                    attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                    ref updNodes, ref chkNodes);
                            }
                            else
                            {
                                HndlFldAttrDpd(cpFieldParent, "CP_TALKAROUNDEN", "Enabled",
                                    attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);

                            }
                        }//if end
                        break;//case end

                    // TX DPL invert changed. The new value is compared against the RX DPL invert,
                    // then the remaining four pairs.
                    case "CP_TXDPLINV":
                        GetUpdNodeValue("CP_RXONLYEN", attrListIndex, attrListLetIndex,
                            ref updNodes, out rxOnlyMode);
                        if (rxOnlyMode.InnerText.Equals("0"))
                        {
                            bool cccc_check;
                            cccc_check = true;
                            XmlNode rxDplInv;

                            GetUpdNodeValue("CP_RXDPLINV", attrListIndex, attrListLetIndex,
                                ref updNodes, out rxDplInv);
                            // Only the receive invert's Applicable attribute is checked for this
                            // first comparison.
                            if (!rxDplInv.Attributes["Applicable"].Value.Equals("NA"))
                            {
                                string rxDplInvVal;

                                rxDplInvVal = rxDplInv.InnerText;
                                if (!fieldValue.Equals(rxDplInvVal))
                                {
                                    cccc_check = false;
                                }
                            }

                            // Frequency pair.
                            if (cccc_check)
                            {
                                XmlNode rxFreq;
                                XmlNode txFreq;
                                GetUpdNodeValue("CP_RXFREQ", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxFreq);
                                GetUpdNodeValue("CP_TXFREQ", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txFreq);
                                if (!rxFreq.Attributes["Applicable"].Value.Equals("NA")
                                    && !txFreq.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxFreqVal;
                                    string txFreqVal;
                                    rxFreqVal = rxFreq.InnerText;
                                    txFreqVal = txFreq.InnerText;        
                                    if (!rxFreqVal.Equals(txFreqVal))
                                        cccc_check = false;
                                }
                            }

                            // Squelch-type pair.
                            if (cccc_check)
                            {
                                XmlNode rxSqchTyp;
                                XmlNode txSqchTyp;

                                GetUpdNodeValue("CP_XSQCHTY", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxSqchTyp);
                                GetUpdNodeValue("CP_TXSQCHTY", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txSqchTyp);
                                if (!rxSqchTyp.Attributes["Applicable"].Value.Equals("NA")
                                    && !txSqchTyp.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxSqchTypVal;
                                    string txSqchTypVal;
                                    rxSqchTypVal = rxSqchTyp.InnerText;
                                    txSqchTypVal = txSqchTyp.InnerText;
                                    if (!rxSqchTypVal.Equals(txSqchTypVal))
                                        cccc_check = false;
                                }
                            }

                            // DPL code index pair.
                            if (cccc_check)
                            {
                                XmlNode rxDplCdIdx;
                                XmlNode txDplCdIdx;

                                GetUpdNodeValue("CP_RXDPLCDINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxDplCdIdx);
                                GetUpdNodeValue("CP_TXDPLCDINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txDplCdIdx);
                                if (!rxDplCdIdx.Attributes["Applicable"].Value.Equals("NA")
                                    && !txDplCdIdx.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxDplCdIdxVal;
                                    string txDplCdIdxVal;
                                    rxDplCdIdxVal = rxDplCdIdx.InnerText;
                                    txDplCdIdxVal = txDplCdIdx.InnerText;
                                    if (!rxDplCdIdxVal.Equals(txDplCdIdxVal))
                                        cccc_check = false;
                                }
                            }

                            // TPL frequency index pair.
                            if (cccc_check)
                            {
                                XmlNode rxTplFrqIdx;
                                XmlNode txTplFrqIdx;
                                GetUpdNodeValue("CP_RXTPLFREQINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxTplFrqIdx);
                                GetUpdNodeValue("CP_TXTPLFREQINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txTplFrqIdx);
                                if (!rxTplFrqIdx.Attributes["Applicable"].Value.Equals("NA")
                                    && !txTplFrqIdx.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxTplFrqIdxVal;
                                    string txTplFrqIdxVal;
                                    rxTplFrqIdxVal = rxTplFrqIdx.InnerText;
                                    txTplFrqIdxVal = txTplFrqIdx.InnerText;
                                    if (!rxTplFrqIdxVal.Equals(txTplFrqIdxVal))
                                        cccc_check = false;
                                }
                            }

                            // Final CP_TALKAROUNDEN decision for a transmit DPL invert change.
                            if (cccc_check)
                            {
                                HndlValAttrDpd(cpFieldParent, "CP_TALKAROUNDEN", "0", "Disabled",
                                    attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                    ref updNodes, ref chkNodes);
                            }
                            else
                            {
                                HndlFldAttrDpd(cpFieldParent, "CP_TALKAROUNDEN", "Enabled",
                                    attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                            }
                        }
                        break;//case end

                    // RX TPL frequency index changed. The new value is compared against the TX TPL
                    // frequency index first.
                    case "CP_RXTPLFREQINDEX":
                        GetUpdNodeValue("CP_RXONLYEN", attrListIndex, attrListLetIndex,
                            ref updNodes, out rxOnlyMode);
                        if (rxOnlyMode.InnerText.Equals("0"))
                        {
                            bool cccch_check;
                            cccch_check = true;
                            XmlNode txTplFrqIdx;

                            GetUpdNodeValue("CP_TXTPLFREQINDEX", attrListIndex, attrListLetIndex,
                                ref updNodes, out txTplFrqIdx);
                            // Only the transmit index's Applicable attribute is checked; for
                            // example "4" against "4" keeps cccch_check true.
                            if (!txTplFrqIdx.Attributes["Applicable"].Value.Equals("NA"))
                            {
                                string txTplFrqIdxVal;

                                txTplFrqIdxVal = txTplFrqIdx.InnerText;
                                if (!fieldValue.Equals(txTplFrqIdxVal))
                                {
                                    cccch_check = false;
                                }
                            }

                            // Frequency pair.
                            if (cccch_check)
                            {
                                XmlNode rxFreq;
                                XmlNode txFreq;
                                GetUpdNodeValue("CP_RXFREQ", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxFreq);
                                GetUpdNodeValue("CP_TXFREQ", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txFreq);
                                if (!rxFreq.Attributes["Applicable"].Value.Equals("NA")
                                    && !txFreq.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxFreqVal;
                                    string txFreqVal;
                                    rxFreqVal = rxFreq.InnerText;
                                    txFreqVal = txFreq.InnerText;
                                    if (!rxFreqVal.Equals(txFreqVal))
                                        cccch_check = false;
                                }
                            }

                            // Squelch-type pair.
                            if (cccch_check)
                            {
                                XmlNode rxSqchTyp;
                                XmlNode txSqchTyp;
                                GetUpdNodeValue("CP_XSQCHTY", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxSqchTyp);
                                GetUpdNodeValue("CP_TXSQCHTY", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txSqchTyp);
                                if (!rxSqchTyp.Attributes["Applicable"].Value.Equals("NA")
                                    && !txSqchTyp.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxSqchTypVal;
                                    string txSqchTypVal;
                                    rxSqchTypVal = rxSqchTyp.InnerText;
                                    txSqchTypVal = txSqchTyp.InnerText;
                                    if (!rxSqchTypVal.Equals(txSqchTypVal))
                                        cccch_check = false;
                                }
                            }

                            // DPL code index pair.
                            if (cccch_check)
                            {
                                XmlNode rxDplCdIdx;
                                XmlNode txDplCdIdx;
                                GetUpdNodeValue("CP_RXDPLCDINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxDplCdIdx);
                                GetUpdNodeValue("CP_TXDPLCDINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txDplCdIdx);
                                if (!rxDplCdIdx.Attributes["Applicable"].Value.Equals("NA")
                                    && !txDplCdIdx.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxDplCdIdxVal;
                                    string txDplCdIdxVal;
                                    rxDplCdIdxVal = rxDplCdIdx.InnerText;
                                    txDplCdIdxVal = txDplCdIdx.InnerText;
                                    if (!rxDplCdIdxVal.Equals(txDplCdIdxVal))
                                        cccch_check = false;
                                }
                            }

                            // DPL invert pair.
                            if (cccch_check)
                            {
                                XmlNode rxDplInv;
                                XmlNode txDplInv;
                                GetUpdNodeValue("CP_RXDPLINV", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxDplInv);
                                GetUpdNodeValue("CP_TXDPLINV", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txDplInv);
                                if (!rxDplInv.Attributes["Applicable"].Value.Equals("NA")
                                    && !txDplInv.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxDplInvVal;
                                    string txDplInvVal;
                                    rxDplInvVal = rxDplInv.InnerText;
                                    txDplInvVal = txDplInv.InnerText;
                                    if (!rxDplInvVal.Equals(txDplInvVal))
                                        cccch_check = false;
                                }
                            }

                            // Final CP_TALKAROUNDEN decision for a receive TPL index change.
                            if (cccch_check)
                            {
                                HndlValAttrDpd(cpFieldParent, "CP_TALKAROUNDEN", "0", "Disabled",
                                    attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                    ref updNodes, ref chkNodes);
                            }
                            else
                            {
                                HndlFldAttrDpd(cpFieldParent, "CP_TALKAROUNDEN", "Enabled",
                                    attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                            }
                        }//if end
                        break;//case end

                    // TX TPL frequency index changed. The new value is compared against the RX TPL
                    // frequency index, then the remaining four pairs.
                    case "CP_TXTPLFREQINDEX":
                        GetUpdNodeValue("CP_RXONLYEN", attrListIndex, attrListLetIndex,
                            ref updNodes, out rxOnlyMode);
                        if (rxOnlyMode.InnerText.Equals("0"))
                        {
                            bool ccccc_check;
                            ccccc_check = true;
                            XmlNode rxTplFrqIdx;
                            GetUpdNodeValue("CP_RXTPLFREQINDEX", attrListIndex, attrListLetIndex,
                            ref updNodes, out rxTplFrqIdx);
                            // Only the receive index's Applicable attribute is checked for this
                            // first comparison.
                            if (!rxTplFrqIdx.Attributes["Applicable"].Value.Equals("NA"))
                            {
                                string rxTplFrqIdxVal;
                                rxTplFrqIdxVal = rxTplFrqIdx.InnerText;
                                if (!fieldValue.Equals(rxTplFrqIdxVal))
                                {
                                    ccccc_check = false;
                                }
                            }

                            // Frequency pair.
                            if (ccccc_check)
                            {
                                XmlNode rxFreq;
                                XmlNode txFreq;
                                GetUpdNodeValue("CP_RXFREQ", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxFreq);
                                GetUpdNodeValue("CP_TXFREQ", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txFreq);
                                if (!rxFreq.Attributes["Applicable"].Value.Equals("NA")
                                    && !txFreq.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxFreqVal;
                                    string txFreqVal;
                                    rxFreqVal = rxFreq.InnerText;
                                    txFreqVal = txFreq.InnerText;
                                    if (!rxFreqVal.Equals(txFreqVal))
                                        ccccc_check = false;
                                }
                            }

                            // Squelch-type pair.
                            if (ccccc_check)
                            {
                                XmlNode rxSqchTyp;
                                XmlNode txSqchTyp;
                                GetUpdNodeValue("CP_XSQCHTY", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxSqchTyp);
                                GetUpdNodeValue("CP_TXSQCHTY", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txSqchTyp);
                                if (!rxSqchTyp.Attributes["Applicable"].Value.Equals("NA")
                                    && !txSqchTyp.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxSqchTypVal;
                                    string txSqchTypVal;
                                    rxSqchTypVal = rxSqchTyp.InnerText;
                                    txSqchTypVal = txSqchTyp.InnerText;
                                    if (!rxSqchTypVal.Equals(txSqchTypVal))
                                        ccccc_check = false;
                                }
                            }

                            // DPL code index pair.
                            if (ccccc_check)
                            {
                                XmlNode rxDplCdIdx;
                                XmlNode txDplCdIdx;
                                GetUpdNodeValue("CP_RXDPLCDINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxDplCdIdx);
                                GetUpdNodeValue("CP_TXDPLCDINDEX", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txDplCdIdx);
                                if (!rxDplCdIdx.Attributes["Applicable"].Value.Equals("NA")
                                    && !txDplCdIdx.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxDplCdIdxVal;
                                    string txDplCdIdxVal;
                                    rxDplCdIdxVal = rxDplCdIdx.InnerText;
                                    txDplCdIdxVal = txDplCdIdx.InnerText;
                                    if (!rxDplCdIdxVal.Equals(txDplCdIdxVal))
                                        ccccc_check = false;
                                }
                            }

                            // DPL invert pair.
                            if (ccccc_check)
                            {
                                XmlNode rxDplInv;
                                XmlNode txDplInv;
                                GetUpdNodeValue("CP_RXDPLINV", attrListIndex, attrListLetIndex,
                                    ref updNodes, out rxDplInv);
                                GetUpdNodeValue("CP_TXDPLINV", attrListIndex, attrListLetIndex,
                                    ref updNodes, out txDplInv);
                                if (!rxDplInv.Attributes["Applicable"].Value.Equals("NA")
                                    && !txDplInv.Attributes["Applicable"].Value.Equals("NA"))
                                {
                                    string rxDplInvVal;
                                    string txDplInvVal;
                                    rxDplInvVal = rxDplInv.InnerText;
                                    txDplInvVal = txDplInv.InnerText;
                                    if (!rxDplInvVal.Equals(txDplInvVal))
                                        ccccc_check = false;
                                }
                            }

                            // Final CP_TALKAROUNDEN decision for a transmit TPL index change, the
                            // last field with second-pass handling.
                            if (ccccc_check)
                            {
                                HndlValAttrDpd(cpFieldParent, "CP_TALKAROUNDEN", "0", "Disabled",
                                    attrListIndex, attrListLetIndex, valCheck, attrCheck,
                                    ref updNodes, ref chkNodes);
                            }
                            else
                            {
                                HndlFldAttrDpd(cpFieldParent, "CP_TALKAROUNDEN", "Enabled",
                                    attrListIndex, attrListLetIndex, attrCheck, ref updNodes, ref chkNodes);
                            }
                        }//if end
                        break;//case end

                    // Any other field, including CP_RXONLYEN, CP_TXINHXPLEN and CP_RXSIGSYSITTYPE,
                    // gets no second-pass work; their CP_TALKAROUNDEN effects, if any, come from
                    // the first switch alone.
                    default:
                        break;
                }//switch-case end
            }

        }
    }
}
