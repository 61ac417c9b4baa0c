/*
 * Checks and propagates dependencies among Radio Configuration fields when one field node from the
 * GUI data changes. ChkFldValAttrDpd_RadioConfig reads the field's name, text and list instance
 * numbers. With checkType 0 it throws error 1088 when a paired field is out of order; with
 * checkType 1 it rewrites the partner field through HndlFldValueDpd so the pair is ordered again.
 * A second switch, run for any checkType, mirrors gain values, toggles enabled state and maps the
 * talk permit choice. GetNextLesserValue and GetNextGreaterValue supply replacement values by
 * stepping through the partner field's fixed range.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Xml;
using custom_exception;

    namespace phoenix_cpservices
{
	/// <summary>
	/// CCPXmlHandling contains methods to function with xml
	/// and datas received from gui
	/// </summary>
	public partial class CCPXmlHandling
	{
        // this function checks the valueDependency or attributeDependency 
        // in the xmlNode - for the Radio Configuration Window with respect to the fldList  
        private void ChkFldValAttrDpd_RadioConfig(ref System.Xml.XmlNode fieldNode, bool valCheck, bool attrCheck, ushort checkType, ref XmlDocument updNodes, ref XmlDocument chkNodes)
        {
            // Dependencies are matched on the node's element name against literal field ids; an id
            // listed in neither switch passes through both untouched, and the method then changes
            // nothing.
            string fldId = fieldNode.Name; // gets the updated Field Id
            string fldValue = fieldNode.InnerText; // gets the updated Field Value
            // ListID is required: when the attribute is missing the indexer returns null and the
            // .Value access throws, and non-numeric text makes Convert.ToInt32 throw a format
            // error.
            int fldInstNum = System.Convert.ToInt32(fieldNode.Attributes["ListID"].Value, NumberFormatInfo.InvariantInfo); // gets the updated Field List instance Number
            int fldLetInstNum;
            // A missing ListLetID is recorded as -1, and that value is passed unchanged to every
            // lookup and handler call below.
            if (fieldNode.Attributes["ListLetID"] != null)
            {
                fldLetInstNum = System.Convert.ToInt32(fieldNode.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo); // gets the updated Field List Letter instance Number
            }
            else
            {
                fldLetInstNum = -1;
            }
            string cpVer;
            deviceInfoObj.GetCPVer(out cpVer); //get c.p. version
            cpVer = cpVer.Substring(0, VERSLENGTH);

            // The parent node goes to the HndlFldValueDpd and HndlFldAttrDpd overloads that take a
            // node; the calls without it pass only the field id.
            XmlNode parentFieldNode = fieldNode.ParentNode; // contains the details of the field's Parent Node

            // Only 0 and 1 are handled here; any other checkType skips this switch and goes
            // straight to the second one.
            switch (checkType) // switches between the check Dependency Type
            {
                // Range checks never change data: each violation throws error 1088 from
                // CCustomExceptionHandler, tagged with the method name ChkFldValueDpd_RadioConfig,
                // so the whole update is rejected at the caller.
                case 0: // Value Range Dependency Type
                    // checks for the Range Dependency  with respect to the fldList
                    switch (fldId)
                    {
                        // RC_LONGKEYDUR must be at least RC_SHRTKEYDUR of the same instance; long
                        // 500 with short 300 passes, long 200 with short 300 throws. Both are
                        // parsed as invariant integers, so non-integer text throws a format error
                        // instead.
                        case "RC_LONGKEYDUR":
                            // for Repeater/Base Radio
                            string shrtKeyDur;
                            GetUpdatedFldVal("RC_SHRTKEYDUR", fldInstNum, fldLetInstNum, ref updNodes, out shrtKeyDur); // gets the Field Value of the dependent field w.r.t the Updated Fld List or w.r.t the Current Value

                            // The empty branch is the passing case; only the else branch throws.
                            if (System.Convert.ToInt32(fldValue, NumberFormatInfo.InvariantInfo) >= System.Convert.ToInt32(shrtKeyDur, NumberFormatInfo.InvariantInfo))
                            {
                            }
                            else
                            {
                                CCustomException ex = CCustomExceptionHandler.CreateException(1088, this.GetType().ToString(), "ChkFldValueDpd_RadioConfig", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                throw ex;
                            }
                            break;

                        // In this range check RC_SHRTKEYDUR is compared with RC_DELSLOWRATE, not
                        // with RC_LONGKEYDUR: it must not exceed the delay slow rate, so short 300
                        // against rate 400 passes and short 500 throws.
                        case "RC_SHRTKEYDUR":
                            string dlySlwRt;
                            GetUpdatedFldVal("RC_DELSLOWRATE", fldInstNum, fldLetInstNum, ref updNodes, out dlySlwRt); // gets the Field Value of the dependent field w.r.t the Updated Fld List or w.r.t the Current Value
                            if (System.Convert.ToInt32(fldValue, NumberFormatInfo.InvariantInfo) <= System.Convert.ToInt32(dlySlwRt, NumberFormatInfo.InvariantInfo))
                            {
                            }
                            else
                            {
                                CCustomException ex = CCustomExceptionHandler.CreateException(1088, this.GetType().ToString(), "ChkFldValueDpd_RadioConfig", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                throw ex;
                            }
                            break;

                        // Transmit powers are parsed as invariant doubles, so fractional values
                        // such as 2.5 are accepted; equal low and high power passes, and only a
                        // low power above the high power throws.
                        case "RC_TXLOWPWR1":
                            string higPwr1;
                            GetUpdatedFldVal("RC_TXHGHPWR1", fldInstNum, fldLetInstNum, ref updNodes, out higPwr1); // gets the Field Value of the dependent field w.r.t the Updated Fld List or w.r.t the Current Value
                            if (System.Convert.ToDouble(fldValue, NumberFormatInfo.InvariantInfo) > System.Convert.ToDouble(higPwr1, NumberFormatInfo.InvariantInfo))
                            {
                                CCustomException ex = CCustomExceptionHandler.CreateException(1088, this.GetType().ToString(), "ChkFldValueDpd_RadioConfig", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                throw ex;
                            }
                            break;

                        // Same rule for the second power pair, RC_TXLOWPWR2 against RC_TXHGHPWR2.
                        case "RC_TXLOWPWR2":
                            string higPwr2;
                            GetUpdatedFldVal("RC_TXHGHPWR2", fldInstNum, fldLetInstNum, ref updNodes, out higPwr2); // gets the Field Value of the dependent field w.r.t the Updated Fld List or w.r.t the Current Value
                            if (System.Convert.ToDouble(fldValue, NumberFormatInfo.InvariantInfo) > System.Convert.ToDouble(higPwr2, NumberFormatInfo.InvariantInfo))
                            {
                                CCustomException ex = CCustomExceptionHandler.CreateException(1088, this.GetType().ToString(), "ChkFldValueDpd_RadioConfig", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                                throw ex;
                            }
                            break;
                    }
                    break;

                // Value dependency repairs instead of rejecting: when a pair is out of order, the
                // partner field, not the changed one, is rewritten through HndlFldValueDpd, using
                // the changed field's list and letter instance numbers.
                case 1: // Value Dependency Type
                    // checks or Updates for the Value Dependency  with respect to the fldList
                    switch (fldId)
                    {
                        // RC_SHRTKEYDUR is lowered to the largest step of its own fixed range
                        // strictly below the new long duration; with range 0..1000 step 50 and
                        // long 275, short becomes 250. A long duration equal to the short one
                        // triggers nothing, since only a strictly smaller value does.
                        case "RC_LONGKEYDUR": // for Repeater/Base Radio 
                            string shrtKeyDur;
                            GetUpdatedFldVal("RC_SHRTKEYDUR", fldInstNum, fldLetInstNum, ref updNodes, out shrtKeyDur); // gets the Field Value of the dependent field w.r.t the Updated Fld List or w.r.t the Current Value
                            if (System.Convert.ToInt32(fldValue, NumberFormatInfo.InvariantInfo) < System.Convert.ToInt32(shrtKeyDur, NumberFormatInfo.InvariantInfo))
                            {
                                string shrtKeyDurNxtLtr;
                                GetNextLesserValue(fldValue, typeof(int), false, "RC_SHRTKEYDUR", out shrtKeyDurNxtLtr);
                                HndlFldValueDpd(parentFieldNode, "RC_SHRTKEYDUR", shrtKeyDurNxtLtr, false, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                            }
                            break;

                        // Mirror case: RC_LONGKEYDUR is raised to the smallest step of its own
                        // range strictly above the new short duration, so short 275 with range
                        // 0..1000 step 50 gives long 300.
                        case "RC_SHRTKEYDUR":
                            string lngKeyDur;
                            GetUpdatedFldVal("RC_LONGKEYDUR", fldInstNum, fldLetInstNum, ref updNodes, out lngKeyDur); // gets the Field Value of the dependent field w.r.t the Updated Fld List or w.r.t the Current Value
                            if (System.Convert.ToInt32(fldValue, NumberFormatInfo.InvariantInfo) > System.Convert.ToInt32(lngKeyDur, NumberFormatInfo.InvariantInfo))
                            {
                                string lngKeyDurNxtGtr;
                                GetNextGreaterValue(fldValue, typeof(int), false, "RC_LONGKEYDUR", out lngKeyDurNxtGtr);
                                HndlFldValueDpd(parentFieldNode, "RC_LONGKEYDUR", lngKeyDurNxtGtr, false, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                            }
                            break;

                        // Lowering RC_DELSLOWRATE below the short key duration pulls RC_SHRTKEYDUR
                        // down to the step just below the new rate, so short not above rate holds
                        // again as the range check of case 0 requires.
                        case "RC_DELSLOWRATE":
                            string shrtDur;
                            GetUpdatedFldVal("RC_SHRTKEYDUR", fldInstNum, fldLetInstNum, ref updNodes, out shrtDur);
                            if (System.Convert.ToInt32(fldValue, NumberFormatInfo.InvariantInfo) < System.Convert.ToInt32(shrtDur, NumberFormatInfo.InvariantInfo))
                            {
                                string shrtDurNxtLtr;
                                GetNextLesserValue(fldValue, typeof(int), false, "RC_SHRTKEYDUR", out shrtDurNxtLtr);
                                HndlFldValueDpd(parentFieldNode, "RC_SHRTKEYDUR", shrtDurNxtLtr, false, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                            }
                            break;

                        // Power pairs use no step search: the partner simply takes the changed
                        // value, so low 3.5 over high 2.0 makes high 3.5 and the pair ends equal.
                        case "RC_TXLOWPWR1":
                            string higPwr1;
                            GetUpdatedFldVal("RC_TXHGHPWR1", fldInstNum, fldLetInstNum, ref updNodes, out higPwr1); // gets the Field Value of the dependent field w.r.t the Updated Fld List or w.r.t the Current Value
                            if (System.Convert.ToDouble(fldValue, NumberFormatInfo.InvariantInfo) > System.Convert.ToDouble(higPwr1, NumberFormatInfo.InvariantInfo))
                            {
                                HndlFldValueDpd(parentFieldNode, "RC_TXHGHPWR1", fldValue, false, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                            }
                            break;

                        // The reverse: a high power dropped below the low power drags the low
                        // power down to the same value.
                        case "RC_TXHGHPWR1":
                            string lowPwr1;
                            GetUpdatedFldVal("RC_TXLOWPWR1", fldInstNum, fldLetInstNum, ref updNodes, out lowPwr1); // gets the Field Value of the dependent field w.r.t the Updated Fld List or w.r.t the Current Value
                            if (System.Convert.ToDouble(fldValue, NumberFormatInfo.InvariantInfo) < System.Convert.ToDouble(lowPwr1, NumberFormatInfo.InvariantInfo))
                            {
                                HndlFldValueDpd(parentFieldNode, "RC_TXLOWPWR1", fldValue, false, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                            }
                            break;

                        // Same equal-value repair for the second power pair, in both directions.
                        case "RC_TXLOWPWR2":
                            string higPwr2;
                            GetUpdatedFldVal("RC_TXHGHPWR2", fldInstNum, fldLetInstNum, ref updNodes, out higPwr2); // gets the Field Value of the dependent field w.r.t the Updated Fld List or w.r.t the Current Value
                            if (System.Convert.ToDouble(fldValue, NumberFormatInfo.InvariantInfo) > System.Convert.ToDouble(higPwr2, NumberFormatInfo.InvariantInfo))
                            {
                                HndlFldValueDpd(parentFieldNode, "RC_TXHGHPWR2", fldValue, false, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                            }
                            break;

                        case "RC_TXHGHPWR2":
                            string lowPwr2;
                            GetUpdatedFldVal("RC_TXLOWPWR2", fldInstNum, fldLetInstNum, ref updNodes, out lowPwr2); // gets the Field Value of the dependent field w.r.t the Updated Fld List or w.r.t the Current Value
                            if (System.Convert.ToDouble(fldValue, NumberFormatInfo.InvariantInfo) < System.Convert.ToDouble(lowPwr2, NumberFormatInfo.InvariantInfo))
                            {
                                HndlFldValueDpd(parentFieldNode, "RC_TXLOWPWR2", fldValue, false, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                            }
                            break;
                    }

                    break;
            } // end of switch statement

            // This switch runs after the check-type switch for every checkType, so these
            // dependencies are applied during range checks as well as value updates, except where
            // a case tests checkType itself.
            switch (fldId)
            {
                // The internal gain value is copied to its _M twin only when the device reports
                // radio type PHOENIX_MOBILE; for other radio types nothing is copied.
                case "RC_INTANLGFX":
                    string productName;
                    deviceInfoObj.GetRadioType(out productName);
                    if (productName.Equals("PHOENIX_MOBILE"))
                    {
                        HndlFldValueDpd(parentFieldNode, "RC_INTANLGFX_M", fldValue, false, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                    }
                    break;

                case "RC_INTANLGFX_M":
                    // The reverse copy from the _M twin needs checkType 1 but does not test the
                    // radio type, unlike the forward copy above, which tests the radio type but
                    // not checkType.
                    if (checkType == 1) // if it's Value Dependency Check 
                    {
                        HndlFldValueDpd(parentFieldNode, "RC_INTANLGFX", fldValue, false, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                    }
                    break;

                // External gain follows the same mirroring scheme as internal gain, with the same
                // radio type and checkType conditions.
                case "RC_EXTANLGFX":
                    string productName1;
                    deviceInfoObj.GetRadioType(out productName1);
                    if (productName1.Equals("PHOENIX_MOBILE"))
                    {
                        HndlFldValueDpd(parentFieldNode, "RC_EXTANLGFX_M", fldValue, false, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                    }
                    break;

                case "RC_EXTANLGFX_M":
                    if (checkType == 1) // if it's Value Dependency Check 
                    {
                        HndlFldValueDpd(parentFieldNode, "RC_EXTANLGFX", fldValue, false, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                    }
                    break;

                case "RC_INTMICAGCEN":
                    // for Repeater/Base Radio
                    if (fldValue.Equals("1"))
                    {
                        string defVal = string.Empty;
                        fldRangeObj.GetDefault("RC_INTANLGFX", out defVal); // -- Get Default Value of Internal Audio Gain Field 
                        HndlFldValueDpd("RC_INTANLGFX", defVal, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                        HndlFldAttrDpd("RC_INTANLGFX", "Disabled", fldInstNum, fldLetInstNum, attrCheck, ref updNodes, ref chkNodes);
                    }
                    else if (fldValue.Equals("0"))
                    {
                        HndlFldAttrDpd("RC_INTANLGFX", "Enabled", fldInstNum, fldLetInstNum, attrCheck, ref updNodes, ref chkNodes);
                    }
                    break;

                // RP_EXTMICANAGC applies the same default-then-disable rule to RC_EXTANLGFX.
                case "RP_EXTMICANAGC":
                    // for Repeater/Base Radio
                    if (fldValue.Equals("1"))
                    {
                        string defVal = string.Empty;
                        fldRangeObj.GetDefault("RC_EXTANLGFX", out defVal);
                        HndlFldValueDpd("RC_EXTANLGFX", defVal, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                        HndlFldAttrDpd("RC_EXTANLGFX", "Disabled", fldInstNum, fldLetInstNum, attrCheck, ref updNodes, ref chkNodes);
                    }
                    else if (fldValue.Equals("0"))
                    {
                        HndlFldAttrDpd("RC_EXTANLGFX", "Enabled", fldInstNum, fldLetInstNum, attrCheck, ref updNodes, ref chkNodes);
                    }
                    break;

                case "RC_INTMICAGCEN_MOBRPTR":
                    // for Mobile as Repeater
                    if (fldValue.Equals("1"))
                    {
                        HndlFldValueDpd("RC_INTMICAGCEN", "1", fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                        string defVal = string.Empty;
                        fldRangeObj.GetDefault("RC_INTANLGFX", out defVal);
                        HndlFldValueDpd("RC_INTANLGFX_M", defVal, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                        HndlFldAttrDpd("RC_INTANLGFX_M", "Disabled", fldInstNum, fldLetInstNum, attrCheck, ref updNodes, ref chkNodes);
                        HndlFldValueDpd("RC_INTANLGFX", defVal, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                        HndlFldAttrDpd("RC_INTANLGFX", "Disabled", fldInstNum, fldLetInstNum, attrCheck, ref updNodes, ref chkNodes);
                    }
                    else if (fldValue.Equals("0"))
                    {
                        HndlFldValueDpd("RC_INTMICAGCEN", "0", fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                        HndlFldAttrDpd("RC_INTANLGFX_M", "Enabled", fldInstNum, fldLetInstNum, attrCheck, ref updNodes, ref chkNodes);
                        HndlFldAttrDpd("RC_INTANLGFX", "Enabled", fldInstNum, fldLetInstNum, attrCheck, ref updNodes, ref chkNodes);
                    }
                    break;

                // External mic counterpart, writing RP_EXTMICANAGC and using the RC_EXTANLGFX
                // default for both gain fields.
                case "RP_EXTMICANAGC_MOBRPTR":
                    // for Mobile as Repeater
                    if (fldValue.Equals("1"))
                    {
                        HndlFldValueDpd("RP_EXTMICANAGC", "1", fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                        string defVal = string.Empty;
                        fldRangeObj.GetDefault("RC_EXTANLGFX", out defVal);
                        HndlFldValueDpd("RC_EXTANLGFX_M", defVal, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                        HndlFldAttrDpd("RC_EXTANLGFX_M", "Disabled", fldInstNum, fldLetInstNum, attrCheck, ref updNodes, ref chkNodes);
                        HndlFldValueDpd("RC_EXTANLGFX", defVal, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                        HndlFldAttrDpd("RC_EXTANLGFX", "Disabled", fldInstNum, fldLetInstNum, attrCheck, ref updNodes, ref chkNodes);
                    }
                    else if (fldValue.Equals("0"))
                    {
                        HndlFldValueDpd("RP_EXTMICANAGC", "0", fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                        HndlFldAttrDpd("RC_EXTANLGFX_M", "Enabled", fldInstNum, fldLetInstNum, attrCheck, ref updNodes, ref chkNodes);
                        HndlFldAttrDpd("RC_EXTANLGFX", "Enabled", fldInstNum, fldLetInstNum, attrCheck, ref updNodes, ref chkNodes);
                    }
                    break;

                case "RC_DISABLEALLT":
                    // for setting the attribute of RC_ESCALRTEN
                    if (fldValue.Equals("1"))
                    {
                        HndlFldAttrDpd(parentFieldNode, "RC_ESCALRTEN", "Disabled", fldInstNum, fldLetInstNum, attrCheck, ref updNodes, ref chkNodes);
                        // for setting the attribute of all the talk permit tones except PRW_TPTEN
                        XmlNodeList tkpTptNodes = guiData.SelectNodes("//TRKP_TPT");
                        for (int i = 0; i < tkpTptNodes.Count; i++)
                        {
                            tkpTptNodes[i].Attributes["Applicable"].InnerText = "Disabled";
                        }
                        HndlFldAttrDpd("PRW_TPTEN", "Disabled", fldInstNum, fldLetInstNum, attrCheck, ref updNodes, ref chkNodes);
                        // for setting the attribute of STALRTONE as per requirement
                        string oorIndct = string.Empty;
                        if (fldRangeObj.ValidateFldAvail("RC_OORIND")) // for Mobile as Repeater
                        {
                        #region RC_OORIND is Available

                            GetFieldValue("RC_OORIND", fldInstNum, fldLetInstNum, ref oorIndct);
                            // Settings that include an alert lose it: ALERTONLY becomes
                            // NOINDICATIONDISABLE and ALERTDISPLAY becomes DISPLAYONLY; any other
                            // setting is left as is.
                            if (oorIndct.Equals("ALERTONLY"))
                            {
                                HndlFldValueDpd(parentFieldNode, "RC_OORIND", "NOINDICATIONDISABLE", false, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                            }
                            else if (oorIndct.Equals("ALERTDISPLAY"))
                            {
                                HndlFldValueDpd(parentFieldNode, "RC_OORIND", "DISPLAYONLY", false, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                            }

                        #endregion
                        }
                        if (fldRangeObj.ValidateFldAvail("RC_IMBCVINDCT"))
                        {
                        #region RC_IMBCVINDCT is Available

                            // RC_IMBCVINDCT gets the same alert-removal mapping as RC_OORIND.
                            GetFieldValue("RC_IMBCVINDCT", fldInstNum, fldLetInstNum, ref oorIndct);
                            if (oorIndct.Equals("ALERTONLY"))
                            {
                                HndlFldValueDpd(parentFieldNode, "RC_IMBCVINDCT", "NOINDICATIONDISABLE", false, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                            }
                            else if (oorIndct.Equals("ALERTDISPLAY"))
                            {
                                HndlFldValueDpd(parentFieldNode, "RC_IMBCVINDCT", "DISPLAYONLY", false, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                            }
                        #endregion
                        }
                        if (fldRangeObj.ValidateFldAvail("RC_STIS"))
                        {
                        #region RC_STIS is Available

                            // RC_STIS gets the same alert-removal mapping as well.
                            GetFieldValue("RC_STIS", fldInstNum, fldLetInstNum, ref oorIndct);
                            if (oorIndct.Equals("ALERTONLY"))
                            {
                                HndlFldValueDpd(parentFieldNode, "RC_STIS", "NOINDICATIONDISABLE", false, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                            }
                            else if (oorIndct.Equals("ALERTDISPLAY"))
                            {
                                HndlFldValueDpd(parentFieldNode, "RC_STIS", "DISPLAYONLY", false, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                            }
                        #endregion
                        }
						HndlFldAttrDpd(parentFieldNode, "RC_STALRTONE", "Disabled", fldInstNum, fldLetInstNum, attrCheck, ref updNodes, ref chkNodes);
                        HndlFldValueDpd(parentFieldNode, "RC_STALRTONE", "0", false, fldInstNum, fldLetInstNum, valCheck, ref updNodes, ref chkNodes);
                          
						// Called here inside the "1" branch; the call after the if/else also runs,
						// for every RC_DISABLEALLT value.
						HandlePriorityAlertDependency(checkType, attrCheck, ref updNodes, ref chkNodes);
                    }
                    else if (fldValue.Equals("0"))
                    {
                        // Re-enabling runs only when updNodes is non-null. Only attributes are
                        // restored here; values set on the "1" path, such as RC_STALRTONE = 0 or
                        // the downgraded indications, are not changed back.
                        if (updNodes != null) // this is to know wheather called only from ChkFldAttrDpd_RadioConfig()
                        {
                            // for setting the attribute of RC_ESCALRTEN
                            HndlFldAttrDpd(parentFieldNode, "RC_ESCALRTEN", "Enabled", fldInstNum, fldLetInstNum, attrCheck, ref updNodes, ref chkNodes);
                            // for setting the attribute of all the talk permit tones except PRW_TPTEN
                            XmlNodeList tkpTptNodes = guiData.SelectNodes("//TRKP_TPT");
                            for (int i = 0; i < tkpTptNodes.Count; i++)
                            {
                                tkpTptNodes[i].Attributes["Applicable"].InnerText = "Enabled";
                            }
                            HndlFldAttrDpd("PRW_TPTEN", "Enabled", fldInstNum, fldLetInstNum, attrCheck, ref updNodes, ref chkNodes);
                            // for setting the attribute of STALRTONE as per requirement
							HndlFldAttrDpd(parentFieldNode, "RC_STALRTONE", "Enabled", fldInstNum, fldLetInstNum, attrCheck, ref updNodes, ref chkNodes);
                        }
                    }
					// Runs for every RC_DISABLEALLT value, after whichever branch was taken, with
					// the same checkType, attrCheck and documents.
					HandlePriorityAlertDependency(checkType, attrCheck, ref updNodes, ref chkNodes);
                    break;
      			
                case "RC_GUITPT": //-- If Talk Permit Choice is NONE then TPTEN = 0 and ANLGTPT = 0
                    // These calls pass list instance 0 and letter instance -1 rather than
                    // fldInstNum and fldLetInstNum, so they target that fixed instance;
                    // RC_ANLGTPTEN is written only if the field is available, and an unrecognised
                    // choice changes nothing.
                    if(fldValue.Equals("NONE"))
                    {
                        HndlFldValueDpd(parentFieldNode,"RC_TPTEN","0",false,0,-1,valCheck,ref updNodes,ref chkNodes);
                        if(fldRangeObj.ValidateFldAvail("RC_ANLGTPTEN"))
                        {
                            HndlFldValueDpd(parentFieldNode,"RC_ANLGTPTEN","0",false,0,-1,valCheck,ref updNodes,ref chkNodes);
                        }
                    } // End of if
                    else if(fldValue.Equals("DIGITALCHOICE")) //-- If Talk Permit Choice is DIGITALCHOICE then TPTEN=1 and ANLGTPTEN=0
                    {
                        HndlFldValueDpd(parentFieldNode,"RC_TPTEN","1",false,0,-1,valCheck,ref updNodes,ref chkNodes);
                        if(fldRangeObj.ValidateFldAvail("RC_ANLGTPTEN"))
                        {
                            HndlFldValueDpd(parentFieldNode,"RC_ANLGTPTEN","0",false,0,-1,valCheck,ref updNodes,ref chkNodes);
                        }
                    } // End of else if
                    else if(fldValue.Equals("ANALOGCHOICE")) //-- If Talk Permit Choice is ANALOGCHOICE then TPTEN=0 and ANLGTPTEN=1
                    {
                        HndlFldValueDpd(parentFieldNode,"RC_TPTEN","0",false,0,-1,valCheck,ref updNodes,ref chkNodes);
                        if(fldRangeObj.ValidateFldAvail("RC_ANLGTPTEN"))
                        {
                            HndlFldValueDpd(parentFieldNode,"RC_ANLGTPTEN","1",false,0,-1,valCheck,ref updNodes,ref chkNodes);
                        }
                    } //-- End of else if
                    else if(fldValue.Equals("ANALOGANDDIGITAL"))
                    {
                        HndlFldValueDpd(parentFieldNode,"RC_TPTEN","1",false,0,-1,valCheck,ref updNodes,ref chkNodes);
                        if(fldRangeObj.ValidateFldAvail("RC_ANLGTPTEN"))
                        {
                            HndlFldValueDpd(parentFieldNode,"RC_ANLGTPTEN","1",false,0,-1,valCheck,ref updNodes,ref chkNodes);
                        }
                    }
                    break;
   
                // Note : For attribute dependencies, the attribute of the dependent field is changed as per the requirement

            }
        }

        #region GetNextLesserValue - To Set Less Than Field Value if Less Than Checking Requirement not met

        // Method to Set Less Than Field With Value just Lesser than the updated/current value of the field
        private void GetNextLesserValue(string currValue, System.Type numType, bool lessOrEqualBool, string lessThanFld, out string setLessThanVal)
        {
            // Returns, as text, the largest step Min + k*StepSize of lessThanFld's fixed range
            // that is below currValue, or equal to it when lessOrEqualBool is true; the callers in
            // this file pass typeof(int) and false, asking for a strictly smaller integer.
            try
            {
                setLessThanVal = string.Empty;
                double resVal = 0;
                double currDblValue = System.Convert.ToDouble(currValue, NumberFormatInfo.InvariantInfo);
                string fldType; bool modeFlg; XmlDocument fldRngDoc;
                // The fixed range document must hold RANGE/Min, RANGE/StepSize and RANGE/Max under
                // its root; a missing node makes InnerText throw a NullReferenceException, which
                // the general catch hands to HandleE.
                fldRangeObj.GetFixedRange(lessThanFld, out fldType, out modeFlg, out fldRngDoc);
                double minVal = System.Convert.ToDouble(fldRngDoc.DocumentElement.SelectSingleNode("RANGE/Min").InnerText, NumberFormatInfo.InvariantInfo);
                double stepSz = System.Convert.ToDouble(fldRngDoc.DocumentElement.SelectSingleNode("RANGE/StepSize").InnerText, NumberFormatInfo.InvariantInfo);
                double maxVal = System.Convert.ToDouble(fldRngDoc.DocumentElement.SelectSingleNode("RANGE/Max").InnerText, NumberFormatInfo.InvariantInfo);
                // Convert.ToInt32 rounds the step count and the ceiling test throws 1089 when the
                // span is not a whole number of steps: Min 0, Max 1000, StepSize 50 gives 20 and
                // passes, while Max 10, StepSize 3 gives 3.33, rounded 3 against ceiling 4.
                // StepSize 0 makes Convert.ToInt32 throw OverflowException, handled by the general
                // catch.
                int totalStpdVals = System.Convert.ToInt32(((maxVal - minVal) / stepSz));
                if (totalStpdVals != System.Convert.ToInt32(System.Math.Ceiling((maxVal - minVal) / stepSz)))
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(1089, this.GetType().ToString(), "GetNextLesserValue", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw ex;
                }
                bool dataFound = false;
                // The scan starts one step below Max and walks down, so the first hit is the
                // largest qualifying step and Max itself is never returned; with range 0..1000
                // step 50 and currValue 275, k runs 19, 18, and so on, stopping at k 5 with 250.
                for (int k = totalStpdVals - 1; k >= 0; k--)
                {
                    if (lessOrEqualBool)
                    {
                        if (minVal + (k * stepSz) <= currDblValue)
                        {
                            resVal = minVal + (k * stepSz); // -- stores the required big value, just lesser than the current value
                            dataFound = true; break;
                        }
                        else // -- do nothing
                            continue;
                    }
                    else
                    {
                        if (minVal + (k * stepSz) < currDblValue)
                        {
                            resVal = minVal + (k * stepSz); // -- stores the required big value, just lesser than the current value
                            dataFound = true; break;
                        }
                        else // -- do nothing
                            continue;
                    }
                }
                // No step qualified, so currValue is at or below Min. A currValue exactly equal to
                // Min in floating point returns Min itself, even in strict mode; anything else
                // throws error 1088.
                if (!dataFound)
                {
                    if (minVal == currDblValue)
                    {
                        resVal = currDblValue;
                        dataFound = true;
                    }
                    else
                    {
                        CCustomException ex = CCustomExceptionHandler.CreateException(1088, this.GetType().ToString(), "GetNextLesserValue", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw ex;
                    }
                }
                // Only double and int are formatted; any other numType leaves the empty string set
                // at the start.
                if (numType == typeof(double)) // -- if a double is the data value
                {
                    setLessThanVal = resVal.ToString(NumberFormatInfo.InvariantInfo);
                }
                else if (numType == typeof(int)) // -- if number is an integer
                {
                    // Convert.ToInt32 rounds the double to the nearest integer, with ties to even,
                    // so 12.5 becomes 12.
                    setLessThanVal = (System.Convert.ToInt32(resVal, NumberFormatInfo.InvariantInfo)).ToString(NumberFormatInfo.InvariantInfo);
                }
            }
            catch (CCustomException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                setLessThanVal = string.Empty;
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        #endregion

        #region GetNextGreaterValue - To Set Greater Than Field Value if Greater Than Checking Requirement not met

        // Method to Set Greater Than Field With Value just greater than the updated/current value of the field
        private void GetNextGreaterValue(string currValue, System.Type numType, bool greatOrEqualBool, string greaterThanFld, out string setGreaterThanVal)
        {
            // Returns the smallest step Min + k*StepSize of greaterThanFld's fixed range above
            // currValue, or equal to it when greatOrEqualBool is true, using the same range
            // document and step-count check as GetNextLesserValue.
            try
            {
                setGreaterThanVal = string.Empty;
                double resVal = 0;
                double currDblValue = System.Convert.ToDouble(currValue, NumberFormatInfo.InvariantInfo);
                string fldType; bool modeFlg; XmlDocument fldRngDoc;
                fldRangeObj.GetFixedRange(greaterThanFld, out fldType, out modeFlg, out fldRngDoc);
                double minVal = System.Convert.ToDouble(fldRngDoc.DocumentElement.SelectSingleNode("RANGE/Min").InnerText, NumberFormatInfo.InvariantInfo);
                double stepSz = System.Convert.ToDouble(fldRngDoc.DocumentElement.SelectSingleNode("RANGE/StepSize").InnerText, NumberFormatInfo.InvariantInfo);
                double maxVal = System.Convert.ToDouble(fldRngDoc.DocumentElement.SelectSingleNode("RANGE/Max").InnerText, NumberFormatInfo.InvariantInfo);
                // Same step-count validation: a span that is not a whole number of steps throws
                // 1089, and StepSize 0 overflows into the general catch.
                int totalStpdVals = System.Convert.ToInt32(((maxVal - minVal) / stepSz));
                if (totalStpdVals != System.Convert.ToInt32(System.Math.Ceiling((maxVal - minVal) / stepSz)))
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(1089, this.GetType().ToString(), "GetNextGreaterValue", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw ex;
                }
                bool dataFound = false;
                // Unlike the lesser search, this scan covers both Min and Max, k from 0 to the
                // step count; range 0..1000 step 50 with currValue 275 stops at k 6 with 300, and
                // currValue 980 gives 1000.
                for (int k = 0; k <= totalStpdVals; k++)
                {
                    if (greatOrEqualBool)
                    {
                        if (minVal + (k * stepSz) >= currDblValue)
                        {
                            resVal = minVal + (k * stepSz); // -- stores the required big value, just greater than the current value
                            dataFound = true; break;
                        }
                        else // -- do nothing
                            continue;
                    }
                    else
                    {
                        if (minVal + (k * stepSz) > currDblValue)
                        {
                            resVal = minVal + (k * stepSz); // -- stores the required big value, just greater than the current value
                            dataFound = true; break;
                        }
                        else // -- do nothing
                            continue;
                    }
                }
                // No step qualified, so currValue is at or above Max; exactly Max returns Max
                // itself, and anything beyond it throws error 1088.
                if (!dataFound)
                {
                    if (maxVal == currDblValue)
                    {
                        resVal = currDblValue;
                        dataFound = true;
                    }
                    else
                    {
                        CCustomException ex = CCustomExceptionHandler.CreateException(1088, this.GetType().ToString(), "GetNextGreaterValue", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                        throw ex;
                    }
                }
                // Any numType other than int, not only double, is formatted as a double here; the
                // int branch rounds with Convert.ToInt32.
                if (numType == typeof(int)) // -- if number is an integer
                {
                    setGreaterThanVal = (System.Convert.ToInt32(resVal)).ToString(NumberFormatInfo.InvariantInfo);
                }
                else // -- if a double is the data value
                {
                    setGreaterThanVal = resVal.ToString(NumberFormatInfo.InvariantInfo);
                }
            }
            catch (CCustomException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                setGreaterThanVal = string.Empty;
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        #endregion
    }
}
