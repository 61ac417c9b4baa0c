/*
 * Propagates edits of trunking-system, personality and scan fields to the fields that depend on
 * them, working on XML nodes reached through the cpXmlHandling member. Each of the three override
 * entry points reads the edited node's element name, its ListID and optional ListLetID (defaulting
 * to -1), and switches on the name. It then issues enable/disable or value requests for related
 * fields through cpXmlHandling, passing updNodes and chkNodes along so pending changes gather in
 * them; a name its switch does not list raises custom exception 1063. UpdateAssociatedNode keeps a
 * reference field's TYPE and ID siblings in step with it, and RemoveScanMember drops scan members
 * and priority slots that point at a personality. GetRefInfo and GetDLLForRefrenceField resolve a
 * reference field to the list items it names. CheckValueDependency calls itself on TRKP_TGLSTEN
 * after changing it, so the talk group rules run inside a personality-selection change.
 */
using System;
using System.Xml;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using custom_exception;

namespace phoenix_cpservices.Dependency
{
	/// <summary>
	/// Dependency rules for trunking fields; it keeps no state of its own, and every lookup and
	/// update goes through the cpXmlHandling member supplied at construction.
	/// </summary>
	internal class TrunkingSystemHandler:DependencyHandler
	{
		/// <summary>
		/// Only forwards the shared XML handler to the base class; every method below reaches the
		/// configuration data through it.
		/// </summary>
		public TrunkingSystemHandler(CCPXmlHandling cpXmlHandling)
			:base(cpXmlHandling)
		{

		}

		/// <summary>
		/// Applies enable/disable rules when a field's value or applicability changes. checkOnly is
		/// forwarded to most calls, but a few calls pass false in its place so the value is written
		/// regardless. checkType is not read here.
		/// </summary>
		public override void CheckApplicabilityDependency(ref System.Xml.XmlNode fieldNode, bool checkOnly, ushort checkType, ref System.Xml.XmlDocument updNodes, ref System.Xml.XmlDocument chkNodes)
		{
			string fieldName		= fieldNode.Name;
			string fieldValue		= fieldNode.InnerText;
			// ListID is required on every node handled here. ListLetID is optional, and -1 stands
			// for "no sub-item", the same marker passed explicitly to helper calls elsewhere in
			// the file.
			int listID				= System.Convert.ToInt32(fieldNode.Attributes[CPXMLConstants.AttributeListID].Value, NumberFormatInfo.InvariantInfo);
			int listLetID;
			if(fieldNode.Attributes[CPXMLConstants.AttributeListLetID]!=null) listLetID = System.Convert.ToInt32(fieldNode.Attributes[CPXMLConstants.AttributeListLetID].Value, NumberFormatInfo.InvariantInfo);
			else listLetID=-1;
			
			// Each case names the edited field; any name not listed falls to the default and
			// throws, so a new dependent field needs its own case here.
			switch(fieldName)
			{
				// Coverage type: SMARTZONE and every other value lead to two opposite sets of
				// rules for the site-ALS list, TRKS_FSCT and TRKS_PPSPT.
				case "TRKS_CVRGTY": //Coverage type
				{
					XmlNode sysAllServiceNode;
					// The TRKS_TSSALITEM value holds the ListID of the system's site-ALS list
					// entries; without that node nothing in this case runs, not even the list
					// trimming below.
					cpXmlHandling.GetPtr2NodeIfExists("TRKS_TSSALITEM", listID, listLetID, out sysAllServiceNode);
					if(sysAllServiceNode==null) return;
					int sysAllServiceListID = System.Convert.ToInt32(sysAllServiceNode.InnerText, NumberFormatInfo.InvariantInfo);
					
					XmlNode coverageNode;
					cpXmlHandling.GetUpdNodeValue(fieldName, listID, listLetID, ref updNodes, out coverageNode);
					// Whether the coverage field itself is currently applicable decides whether
					// dependents may follow it to enabled; a disabled coverage field keeps them
					// disabled.
					bool isApplicable = coverageNode.Attributes[CPXMLConstants.AttributeApplicable].Value.Equals(CPXMLConstants.ENABLED);
					// SMARTZONE: the site-ALS list follows the coverage field's applicability,
					// TRKS_FSCT is enabled, and TRKS_PPSPT is disabled and reset.
					if(fieldValue.Equals("SMARTZONE"))
					{
						if(!isApplicable)
							cpXmlHandling.HndlFldAttrDpd("TRK_SYS_SITE_ALS_DLH_TYPE", CPXMLConstants.DISABLED, sysAllServiceListID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						else
							cpXmlHandling.HndlFldAttrDpd("TRK_SYS_SITE_ALS_DLH_TYPE", CPXMLConstants.ENABLED, sysAllServiceListID, listLetID, checkOnly, ref updNodes, ref chkNodes);

						// The site-ALS call above uses sysAllServiceListID, but these calls use
						// the system's own listID because the fields sit on the system record.
						cpXmlHandling.HndlFldAttrDpd("TRKS_FSCT", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKS_PPSPT", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						// Forces the prime channel value to "0" with checkOnly false, so the value
						// is written even during a check-only pass.
						cpXmlHandling.HndlFldValueDpd("TRKS_PPSPT", "0", listID, listLetID, false, ref updNodes, ref chkNodes);
						break;
					}

					// Any coverage other than SMARTZONE: site-ALS and TRKS_FSCT are disabled, and
					// TRKS_PPSPT instead follows the coverage applicability.
					cpXmlHandling.HndlFldAttrDpd("TRK_SYS_SITE_ALS_DLH_TYPE", CPXMLConstants.DISABLED, sysAllServiceListID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					cpXmlHandling.HndlFldAttrDpd("TRKS_FSCT", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					if(!isApplicable)
						cpXmlHandling.HndlFldAttrDpd("TRKS_PPSPT", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					else
						cpXmlHandling.HndlFldAttrDpd("TRKS_PPSPT", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);

					// Fetches the list entries that the TRKS_TSCCLITEM reference points at, or a
					// list with nothing usable when the reference is unset.
					XmlNodeList nodelist = GetDLLForRefrenceField("TRKS_TSCCLITEM", listID, listLetID);
					// Keeps at most eight entries. For example, with 11 entries the loop removes
					// indices 10, 9 and 8, leaving indices 0 to 7.
					if( nodelist.Count > 8 )
					{
						// Remove the additional nodes
						for(int i = nodelist.Count-1 ; i > 7 ; i-- )
						{
							// Removes through the first entry's parent, so this relies on every
							// entry being a sibling under one parent node.
							nodelist[0].ParentNode.RemoveChild(nodelist[i]);
						}
					}
					break;
				}
				// Prime operating channel: a value of "0" means none is set, which disables
				// TRKS_AFFTYPE and resets it to AUTO.
				case "TRKS_PPSPT": //Prime Operating Channel
				{
					XmlNode ppsptNode;
					cpXmlHandling.GetUpdNodeValue(fieldName, listID, listLetID, ref updNodes, out ppsptNode);
					bool isApplicable = ppsptNode.Attributes[CPXMLConstants.AttributeApplicable].Value.Equals(CPXMLConstants.ENABLED);
					// With a channel chosen, TRKS_AFFTYPE is enabled only while the prime channel
					// field itself is applicable.
					if(!fieldValue.Equals("0"))
					{
						if(isApplicable)
							cpXmlHandling.HndlFldAttrDpd("TRKS_AFFTYPE", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						else
							cpXmlHandling.HndlFldAttrDpd("TRKS_AFFTYPE", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					else 
					{
						cpXmlHandling.HndlFldAttrDpd("TRKS_AFFTYPE", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						// Resets the affiliation type with checkOnly false, so the reset is
						// written even in a check-only pass.
						cpXmlHandling.HndlFldValueDpd("TRKS_AFFTYPE", "AUTO", listID, listLetID, false, ref updNodes, ref chkNodes);
					}
					break;
				}
				// Roam attempt count: a count of "0" turns off the roam base-time field; any other
				// value, including non-numeric text, enables it.
				case "TRKS_RMEN": //Roam attempts Count
				{
					if(fieldValue.Equals("0")) //disable Roam attempt interval
						cpXmlHandling.HndlFldAttrDpd("TRKS_RMBASETM", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					else
						cpXmlHandling.HndlFldAttrDpd("TRKS_RMBASETM", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					break;
				}
				// Emergency type selects which of six emergency fields are enabled; after the
				// if/else chain, the default talk group ID rule further down runs for every value.
				case "TRKEP_EMERTY": //Change 127
				{
					// The stored value is the upper-cased form of the DISABLED constant, so it is
					// compared that way rather than with the constant itself.
					if(fieldValue.Equals(CPXMLConstants.DISABLED.ToUpperInvariant()))
					{
						cpXmlHandling.HndlFldAttrDpd("TRKEP_EMERRTCNT", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKEP_TACEMER", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKEP_EMERCONACKREQ", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKEP_DEFPTTID", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKEP_EMERHOTMICEN", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKEP_HMTMTXPER", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					else if(fieldValue.Equals("ALARMONLY"))
					{
						// ALARMONLY and CALLONLY differ only in TRKEP_EMERCONACKREQ, which is
						// enabled for alarms and disabled for call-only; hot-mic and its transmit
						// period stay disabled in both.
						cpXmlHandling.HndlFldAttrDpd("TRKEP_EMERRTCNT", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKEP_TACEMER", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKEP_EMERCONACKREQ", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKEP_DEFPTTID", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKEP_EMERHOTMICEN", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKEP_HMTMTXPER", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					else if(fieldValue.Equals("CALLONLY"))
					{
						cpXmlHandling.HndlFldAttrDpd("TRKEP_EMERRTCNT", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKEP_TACEMER", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKEP_EMERCONACKREQ", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKEP_DEFPTTID", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKEP_EMERHOTMICEN", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKEP_HMTMTXPER", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					else if(fieldValue.Equals("ALARMCALL"))
					{
						// ALARMCALL enables the first four fields, then derives hot-mic and its
						// transmit period from the stored values of other fields.
						cpXmlHandling.HndlFldAttrDpd("TRKEP_EMERRTCNT", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKEP_TACEMER", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKEP_EMERCONACKREQ", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKEP_DEFPTTID", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						string EmerHotMicEn = CPXMLConstants.DISABLED;
						XmlNode emergencyConnAckRequirementNode = null;
						// Hot-mic is enabled only when the acknowledge field exists and holds "0";
						// a missing node leaves it DISABLED.
						cpXmlHandling.GetPtr2NodeIfExists("TRKEP_EMERCONACKREQ", listID, listLetID, out emergencyConnAckRequirementNode);
						if(emergencyConnAckRequirementNode != null && emergencyConnAckRequirementNode.InnerText.Equals("0"))
						{
							EmerHotMicEn = CPXMLConstants.ENABLED;
						}
						cpXmlHandling.HndlFldAttrDpd("TRKEP_EMERHOTMICEN", EmerHotMicEn, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						// The same node variable is reused to read the hot-mic field, whose stored
						// value "1" lets the transmit period copy hot-mic's own Applicable
						// attribute.
						EmerHotMicEn = CPXMLConstants.DISABLED;
						cpXmlHandling.GetPtr2NodeIfExists("TRKEP_EMERHOTMICEN", listID, listLetID, out emergencyConnAckRequirementNode);
						if(emergencyConnAckRequirementNode != null && emergencyConnAckRequirementNode.InnerText.Equals("1"))
						{
							// Copying the attribute means that with hot-mic itself disabled, the
							// transmit period becomes disabled even though hot-mic's value is "1".
							EmerHotMicEn = emergencyConnAckRequirementNode.Attributes[CPXMLConstants.AttributeApplicable].Value.ToString();
						}
						cpXmlHandling.HndlFldAttrDpd("TRKEP_HMTMTXPER", EmerHotMicEn, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					//Get the value of hand picked trunking/Conventional
					XmlNode sysTypeCtrlNode;
					// Reads the trunking/conventional selector for the same personality to decide
					// the default talk group ID field.
					cpXmlHandling.GetUpdNodeValue("TRKP_TSITEM", listID, listLetID, ref updNodes, out sysTypeCtrlNode);
					bool isHandPickedEnabled = sysTypeCtrlNode.Attributes[CPXMLConstants.AttributeApplicable].Value.Equals(CPXMLConstants.ENABLED);
					// Default talk group ID is enabled only if the selector is applicable and the
					// emergency type is not the disabled value. For example, ALARMONLY with an
					// applicable selector enables it.
					if(!isHandPickedEnabled || fieldValue.Equals(CPXMLConstants.DISABLED.ToUpperInvariant()))
					{
						cpXmlHandling.HndlFldAttrDpd("TRKP_DEFTGIDNUM", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					else
					{
						cpXmlHandling.HndlFldAttrDpd("TRKP_DEFTGIDNUM", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					break;
				} ///---------
				// Acknowledge requirement: hot-mic is enabled only when this value is "0" and the
				// emergency type is ALARMCALL.
				case("TRKEP_EMERCONACKREQ"):
				{
					string EmerHotMicEn = CPXMLConstants.DISABLED;
					if(fieldValue.Equals("0"))
					{
						XmlNode emergencyTypeNode = null;
						// Prefers the emergency type pending in updNodes and falls back to the
						// stored node, so an emergency type edit in the same batch is seen.
						cpXmlHandling.GetNodeInUpdNodes("TRKEP_EMERTY", listID, listLetID, ref updNodes, out emergencyTypeNode);
						if(emergencyTypeNode == null)
						{
							cpXmlHandling.GetPtr2NodeIfExists("TRKEP_EMERTY", listID, listLetID, out emergencyTypeNode);
						}
						if(emergencyTypeNode != null && emergencyTypeNode.InnerText.Equals("ALARMCALL"))
						{
							EmerHotMicEn = CPXMLConstants.ENABLED;
						}
					}
					// Always passes false for checkOnly, so the hot-mic applicability is written
					// even in a check-only pass.
					cpXmlHandling.HndlFldAttrDpd("TRKEP_EMERHOTMICEN", EmerHotMicEn, listID, listLetID, false, ref updNodes, ref chkNodes); 
					break;
				} ///---------
				case("TRKEP_EMERHOTMICEN"):
				{
					string EmerHotMicEn = CPXMLConstants.DISABLED;
					XmlNode emergencyConnAckRequirementNode = null;
					// Looks up this same field's node, pending first and stored second, to read
					// its Applicable attribute; a node found in neither leaves the transmit period
					// disabled.
					cpXmlHandling.GetNodeInUpdNodes("TRKEP_EMERHOTMICEN", listID, listLetID, ref updNodes, out emergencyConnAckRequirementNode);
					if(emergencyConnAckRequirementNode == null)
					{
						cpXmlHandling.GetPtr2NodeIfExists("TRKEP_EMERHOTMICEN", listID, listLetID, out emergencyConnAckRequirementNode);
					}
					if(emergencyConnAckRequirementNode != null)
					{
						// A hot-mic value of "1" lets the transmit period copy the hot-mic node's
						// applicability; any other value disables it.
						if(fieldValue.Equals("1"))
						{
							EmerHotMicEn = emergencyConnAckRequirementNode.Attributes[CPXMLConstants.AttributeApplicable].Value.ToString();
						}
					}
					// Like the case above, this call uses false for checkOnly.
					cpXmlHandling.HndlFldAttrDpd("TRKEP_HMTMTXPER", EmerHotMicEn, listID, listLetID, false, ref updNodes, ref chkNodes); 
					break;
				} ///------------
				case("TRKP_SLITEM"): //Select Radio Site or Trunking System dependency
				{
					// Keeps TRKP_SLITEMTYPE and TRKP_SLITEMID in step with the selection before
					// the auto-scan rule reads the TypeID.
					UpdateAssociatedNode(ref fieldNode, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					//If Radio Site is chosen then Enable Auto Scan Flag
					if(fieldNode.Attributes[CPXMLConstants.AttributeTypeID].InnerText.Equals("NONE")) //If Radio Site is selected
					{
						// A TypeID of "NONE" means nothing is selected, and auto-scan is then
						// disabled; any other TypeID enables it.
						cpXmlHandling.HndlFldAttrDpd("TRKP_AUTOSCAN", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					else
					{
						cpXmlHandling.HndlFldAttrDpd("TRKP_AUTOSCAN", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					break;
				}
				// Both count fields fall into one branch that disables the edited field itself,
				// whatever its value.
				case "TRKSMALELL_MSGANUM": // Number of messages
				case "TRKSSTSALELL_STSANUM": // Number of Status
				{
					cpXmlHandling.HndlFldAttrDpd(fieldName, CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					break;
				}
				case "TRKPAGTGFLELH_FSAGPSEN": /// FA Primary Agent Alert Siren
				{
					XmlNode agentSirenNode;
					cpXmlHandling.GetUpdNodeValue(fieldName,listID, listLetID, ref updNodes, out agentSirenNode);
					// The siren field's own applicability acts as a gate: when it is off, all four
					// frequencies are disabled whatever the value.
					bool isApplicable = agentSirenNode.Attributes[CPXMLConstants.AttributeApplicable].Value.Equals(CPXMLConstants.ENABLED);

					// STR_DISABLED and a non-applicable siren disable everything; PRIMARYONLY
					// enables the primary receive/transmit pair; PRIMARYSECONDARY enables all
					// four.
					if (!isApplicable || fieldValue.Equals("STR_DISABLED"))
					{
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSAGPRIRXFREQ", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSAGPRITXFREQ", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSAGSECRXFREQ", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSAGSECTXFREQ", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					else if(fieldValue.Equals("PRIMARYONLY"))
					{
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSAGPRIRXFREQ", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSAGPRITXFREQ", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSAGSECRXFREQ", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSAGSECTXFREQ", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					else if(fieldValue.Equals("PRIMARYSECONDARY"))
					{
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSAGPRIRXFREQ", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSAGPRITXFREQ", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSAGSECRXFREQ", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSAGSECTXFREQ", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					// A value outside the three listed leaves all four frequency fields as they
					// were.
					break;
				}
				// Same three-way rule as the FA siren above, applied to the per-talk-group
				// frequency fields of the same list entry.
				case "TRKPAGTGFLELL_FSTGPSEN": ///FS Primary Agent Alert Siren
				{
					XmlNode talkGroupSirenNode;
					cpXmlHandling.GetUpdNodeValue(fieldName,listID, listLetID, ref updNodes, out talkGroupSirenNode);
					bool isApplicable = talkGroupSirenNode.Attributes[CPXMLConstants.AttributeApplicable].Value.Equals(CPXMLConstants.ENABLED);

					if (!isApplicable || fieldValue.Equals("STR_DISABLED"))
					{
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELL_FSTGPRIRXFREQ",CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELL_FSTGPRITXFREQ", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELL_FSTGSECRXFREQ",CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELL_FSTGSECTXFREQ", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					else if(fieldValue.Equals("PRIMARYONLY"))
					{
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELL_FSTGPRIRXFREQ", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELL_FSTGPRITXFREQ", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELL_FSTGSECRXFREQ", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELL_FSTGSECTXFREQ", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					else if(fieldValue.Equals("PRIMARYSECONDARY"))
					{
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELL_FSTGPRIRXFREQ", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELL_FSTGPRITXFREQ", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELL_FSTGSECRXFREQ", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELL_FSTGSECTXFREQ", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					break;
				}
				case "TRKPAGTGFLELH_FSPERSFPEN": /// FP/FA Personality Support
				{
					XmlNode personalitySupportNode;
					cpXmlHandling.GetUpdNodeValue(fieldName,listID, listLetID, ref updNodes, out personalitySupportNode);
					// Personality support: when not applicable all four frequencies are disabled;
					// otherwise the primary pair is always enabled.
					bool isApplicable = personalitySupportNode.Attributes[CPXMLConstants.AttributeApplicable].Value.Equals(CPXMLConstants.ENABLED);

					if (!isApplicable)
					{
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSPERPRIRXFREQ", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSPERPRITXFREQ", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSPERSECRXFREQ", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSPERSECTXFREQ", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					else
					{
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSPERPRIRXFREQ", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSPERPRITXFREQ", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						// The secondary pair follows the value: "0" disables it and "1" enables
						// it; any other value leaves it unchanged.
						if(fieldValue.Equals("0"))
						{
							cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSPERSECRXFREQ", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
							cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSPERSECTXFREQ", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						}
						else if(fieldValue.Equals("1"))
						{
							cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSPERSECRXFREQ", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
							cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSPERSECTXFREQ", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);			
						}
					}
					break;
				}
				case "TRKPAGTGFLELH_FSTY":  ///FP Targeted Fixed Station Group Type
				{
					XmlNode tSFsItemNode;
					// TRKP_TPAGTGFLITEM holds the ListID of the personality's fixed-station list
					// entries, whose talk-group sirens this case updates.
					cpXmlHandling.GetUpdNodeValue("TRKP_TPAGTGFLITEM", listID, listLetID, ref updNodes, out tSFsItemNode);
					int tSFslistID = System.Convert.ToInt32(tSFsItemNode.InnerText, NumberFormatInfo.InvariantInfo);
					string xpath = "//TRK_PER_AG_TG_FS_DLL_TYPE[@ListID=\"" + tSFslistID.ToString(CultureInfo.InvariantCulture) + "\"]";
					XmlNodeList siteNodeList = null;

					// During a paste the entries come from the whole updNodes document; otherwise
					// they come from the cached stored group node.
					if (cpXmlHandling.isPasteOperation)
					{
						siteNodeList = updNodes.SelectNodes(xpath);
					} 
					else
					{
						// The stored path uses a relative XPath under the cached group node,
						// unlike the document-wide path used for a paste.
						XmlNode nd = cpXmlHandling.guiDataCache.RetrieveSingleNode(cpXmlHandling.guiData, "TRK_PER_AG_TG_FS_DLH_TYPE_GRP");
						xpath = ".//TRK_PER_AG_TG_FS_DLL_TYPE[@ListID=\"" + tSFslistID.ToString(CultureInfo.InvariantCulture) + "\"]";
						siteNodeList = nd.SelectNodes(xpath);
					}
					
					XmlNode groupTypeNode;
					cpXmlHandling.GetUpdNodeValue(fieldName,listID, listLetID, ref updNodes, out groupTypeNode);
					// Group type rules: DISABLED (or a non-applicable field) disables everything;
					// PERPERSONALITY enables only personality support; PERTALKGROUP enables the FA
					// siren and every entry's talk-group siren.
					bool isApplicable = groupTypeNode.Attributes[CPXMLConstants.AttributeApplicable].Value.Equals(CPXMLConstants.ENABLED);

					if (!isApplicable || fieldValue.Equals("DISABLED"))
					{
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSPERSFPEN", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSAGPSEN", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						
						for (int i = 0; i < siteNodeList.Count; i++) 
						{
							XmlNode siteNode = siteNodeList[i];
							// Each entry's ListLetID becomes the sub-item ID, so the talk-group
							// siren is updated per entry under tSFslistID. For example, entries
							// with ListLetID 1 and 2 produce two calls.
							int subListID = int.Parse(siteNode.Attributes[CPXMLConstants.AttributeListLetID].Value, NumberFormatInfo.InvariantInfo);

							cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELL_FSTGPSEN", CPXMLConstants.DISABLED, tSFslistID, subListID, checkOnly, ref updNodes, ref chkNodes);

						}					
					} 
					else if(fieldValue.Equals("PERPERSONALITY"))
					{
						// Per-personality support still disables every entry's talk-group siren,
						// the same as the disabled branch.
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSPERSFPEN", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSAGPSEN", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);

						for (int i = 0; i < siteNodeList.Count; i++) 
						{
							XmlNode siteNode = siteNodeList[i];
							int subListID = int.Parse(siteNode.Attributes[CPXMLConstants.AttributeListLetID].Value, NumberFormatInfo.InvariantInfo);

							cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELL_FSTGPSEN", CPXMLConstants.DISABLED, tSFslistID, subListID, checkOnly, ref updNodes, ref chkNodes);

						}
					}
					else if(fieldValue.Equals("PERTALKGROUP"))
					{
						// Only per-talk-group mode enables the per-entry talk-group sirens.
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSPERSFPEN", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSAGPSEN", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						
						for (int i = 0; i < siteNodeList.Count; i++) 
						{
							XmlNode siteNode = siteNodeList[i];
							int subListID = int.Parse(siteNode.Attributes[CPXMLConstants.AttributeListLetID].Value, NumberFormatInfo.InvariantInfo);

							cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELL_FSTGPSEN", CPXMLConstants.ENABLED, tSFslistID, subListID, checkOnly, ref updNodes, ref chkNodes);

						}
					}
					break;
				}

				default:
				{
					// An unlisted field name is reported with code 1063 and the field name, and
					// the throw stops all further dependency handling.
					CCustomException ex = CCustomExceptionHandler.CreateException(1063, this.GetType().ToString(),"ID is"+fieldName, System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
					throw ex;
				}
			}
		}

		/// <summary>
		/// Applies value-driven rules: clamping, copying values into mirror or shadow fields,
		/// clearing references, and removing scan members. delItems is read to tell whether a
		/// trunking system is being deleted in the same operation.
		/// </summary>
		public override void CheckValueDependency(ref System.Xml.XmlNode fieldNode, bool checkOnly, CCPXmlHandling.validateType validType, ushort checkType, ref System.Xml.XmlDocument updNodes, ref System.Xml.XmlDocument chkNodes, System.Collections.ArrayList delItems)
		{
			
			string fieldName		= fieldNode.Name;
			string fieldValue		= fieldNode.InnerText;
			// Same ListID/ListLetID preamble as the applicability method; ListLetID is -1 when the
			// attribute is absent.
			int listID				= System.Convert.ToInt32(fieldNode.Attributes[CPXMLConstants.AttributeListID].Value, NumberFormatInfo.InvariantInfo);
			int listLetID;
			if(fieldNode.Attributes[CPXMLConstants.AttributeListLetID]!=null) listLetID = System.Convert.ToInt32(fieldNode.Attributes[CPXMLConstants.AttributeListLetID].Value, NumberFormatInfo.InvariantInfo);
			else listLetID=-1;

			// Unlisted names throw 1063; a few names are listed with an empty case only so that
			// they pass without error.
			switch(fieldName)
			{
				case "TRKS_HMINDID":
				{
					// find the sites that use this id
					XmlNode nd = cpXmlHandling.guiDataCache.RetrieveSingleNode(cpXmlHandling.guiData, "TRK_PER_CMP_TYPE_GRP");
					// Selects the TRKP_TSITEM child of every personality whose TRKP_TSITEM equals
					// this system's ListID. For example, system 4 matches personalities holding 4.
					string xpath = ".//TRK_PER_CMP_TYPE[TRKP_TSITEM="+fieldNode.Attributes[CPXMLConstants.AttributeListID].Value+"]/TRKP_TSITEM";
					XmlNodeList siteNodeList = nd.SelectNodes(xpath);
					// No personality means no shadow updates; the loop body never runs for an
					// empty list.
					if (siteNodeList == null)
						break;
					
					// loop through each item
					for (int i = 0; i < siteNodeList.Count; i++)
					{
						XmlNode siteNode = siteNodeList[i];
						// Each personality's ListID addresses its SHADOW_HMINDID, which receives
						// the new home ID value with sub-item -1.
						int tSIListID = System.Convert.ToInt32(siteNode.Attributes[CPXMLConstants.AttributeListID].Value, NumberFormatInfo.InvariantInfo);
						// setting the shadow attribute correct, to disable subgrp items
						cpXmlHandling.HndlFldValueDpd("SHADOW_HMINDID", fieldValue, tSIListID, -1, checkOnly, ref updNodes, ref chkNodes);
					}
					break;
				}
				case "TRKSZE_RSSIPATHR": /// Accepted RSSI Pathloss Threshold 
				case "TRKSZE_RSSIAGTHR": /// Accepted RSSI Adjacent Grant Threshold
				case "TRKSZE_RSSIGVTHR": /// Accepted RSSI Give Up Threshold
				case "TRKSZE_RSSIVETHR": /// Accepted RSSI Victory Threshold
				//Percentage Filter 
				case "TRKSZE_FLTCONSK1": /// Filter Control K1
				case "TRKSZE_FLTCONSK2": /// Filter Control K2
				case "TRKSZE_FLTCONSK3": /// Filter Control K3
				case "TRKSZE_FLTTHRCONST1": /// Variable Margin
				case "TRKSZE_FLTTHRCONST2": /// Variable Margin Decay
				case "TRKSZE_FLTTHRCONST3": /// Variable Margin Static
				{
					// Each of these threshold and filter fields is clamped into its dynamic range;
					// values inside the range are left as they are.
					XmlDocument minValues = null, maxValues = null;
					cpXmlHandling.GetDynamicRange(fieldName, listID, listLetID, false, ref minValues, ref maxValues, null);
					// Min and Max are read from the RANGE element of the returned range document.
					XmlNode minNode = minValues.DocumentElement.SelectSingleNode(@"RANGE/Min");
					XmlNode maxNode = minValues.DocumentElement.SelectSingleNode(@"RANGE/Max");

					// The field holds hex text, so it is converted to decimal before the
					// comparison. When clamped, the bound is converted back to hex and written
					// straight into fieldNode.
					string convFieldValue = CCPXmlHandling.ConvertHextoDec(fieldValue);
					// For example, with Min 10 and a value whose decimal form is 3, the field
					// becomes ConvertDectoHex("10"); the upper bound is checked only when the
					// lower bound did not apply.
					if(System.Convert.ToInt32(convFieldValue, NumberFormatInfo.InvariantInfo) < System.Convert.ToInt32(minNode.InnerText, NumberFormatInfo.InvariantInfo))
						fieldNode.InnerText = CCPXmlHandling.ConvertDectoHex(minNode.InnerText);
					else
						if(System.Convert.ToInt32(convFieldValue, NumberFormatInfo.InvariantInfo) > System.Convert.ToInt32(maxNode.InnerText, NumberFormatInfo.InvariantInfo))						
						fieldNode.InnerText = CCPXmlHandling.ConvertDectoHex(maxNode.InnerText);
					break;
				}
				case "TRKP_TPPSSLITEM": //Primary Site TS
				case "TRKP_TPAGTGFLITEM": /// FA Targeted Fixed Station Site
				case "TRKS_PHONESYS":
				case "TRKS_TSSALITEM":
				case "TRKS_TSMALITEM":
				case "TRKS_TSSITEALITEM":
				case "TRKS_TSCCLITEM":
					// Plain reference fields only need their TYPE and ID siblings refreshed.
					UpdateAssociatedNode(ref fieldNode, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					break;					
				// Changing a dynamic or always-transmitted selection must release the talk group
				// of the previously chosen personality and claim the talk group of the newly
				// chosen one.
				case "TRKS_DYNTGPER": //Dynamic Provisioned TALK Group or Personality
				case "TRKS_ATGTGPER": //Always Transmitted Talk Group or Personality
				{
					XmlNode tSItemNode;
					string xpath;
					// The stored node still holds the old selection, so its type and list ID are
					// captured as the previous value.
					cpXmlHandling.GetPtr2NodeIfExists(fieldName,listID, listLetID, out tSItemNode);
					if(tSItemNode==null) break;
					
					string tSType = tSItemNode.Attributes[CPXMLConstants.AttributeTypeID].Value;
					int tSListid = System.Convert.ToInt32(tSItemNode.InnerText, NumberFormatInfo.InvariantInfo);
					
					// The new selection is read before UpdateAssociatedNode, and then its TYPE/ID
					// siblings are refreshed.
					string site = fieldNode.Attributes[CPXMLConstants.AttributeTypeID].Value;
					int sitelistid = System.Convert.ToInt32(fieldNode.InnerText, NumberFormatInfo.InvariantInfo);
					UpdateAssociatedNode(ref fieldNode, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					
					// On modify, TRKS_DYNRG is set to "1" when a personality is chosen and "0"
					// otherwise; this applies to the dynamic field only.
					if(checkType == DependencyHandler.ModifyItem && fieldName.Equals("TRKS_DYNTGPER"))
					{
						if(site.Equals("TRK_PER_CMP_TYPE"))
							cpXmlHandling.HndlFldValueDpd("TRKS_DYNRG", "1", listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						else
							cpXmlHandling.HndlFldValueDpd("TRKS_DYNRG", "0", listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}

					// An unchanged selection returns from the whole method, skipping both the
					// release and the claim below.
					if(tSType.Equals(site) && tSListid.Equals(sitelistid)) return;

					// Old selection was a personality: its default talk group is pointed back at
					// its own fixed-station list and enabled.
					if(tSType.Equals("TRK_PER_CMP_TYPE"))					
					{
						//Get the value for talk group to update the radio site of TG / FS selector
						XmlNode nd = cpXmlHandling.guiDataCache.RetrieveSingleNode(cpXmlHandling.guiData, "TRK_PER_CMP_TYPE_GRP");
						xpath = ".//TRKP_TGLSTEN[@ListID=\""+tSListid+"\"]";
						// The personality must have a TRKP_TGLSTEN node; if it is missing, error
						// 1080 is raised with the XPath used.
						XmlNode tSSiteNode = nd.SelectSingleNode(xpath);
						if(tSSiteNode==null)
						{
							CCustomException ex = CCustomExceptionHandler.CreateException(1080, this.GetType().ToString(),"xpath is: "+xpath, System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
							throw ex;
						}
						
						//Get the value of the PPSS
						cpXmlHandling.GetPtr2NodeIfExists("TRKP_TPAGTGFLITEM",tSListid, -1, out tSItemNode);
						// The old personality's TRKP_TPAGTGFLITEM value gives the ListID of its
						// fixed-station entries.
						int ppssListID = System.Convert.ToInt32(tSItemNode.InnerText, NumberFormatInfo.InvariantInfo);
						
						nd = cpXmlHandling.guiDataCache.RetrieveSingleNode(cpXmlHandling.guiData, "TRK_PER_AG_TG_FS_DLH_TYPE_GRP");
						xpath = ".//TRK_PER_AG_TG_FS_DLL_TYPE[@ListID=\"" + ppssListID + "\"]";
						XmlNode sFSFSNode = nd.SelectSingleNode(xpath);
						// With no fixed-station entry to point at, the case ends here and the
						// claim for the new selection is skipped as well.
						if(sFSFSNode==null) break;
						
						// The first matching entry's ListLetID becomes the talk group value, with
						// TRK_PER_AG_TG_FS_DLL_TYPE as its type.
						string tgfsValue = sFSFSNode.Attributes[CPXMLConstants.AttributeListLetID].Value;
						string fstgfsType = "TRK_PER_AG_TG_FS_DLL_TYPE";
						string tstgfsType = tSSiteNode.Attributes[CPXMLConstants.AttributeListID].Value;
						
						XmlNode talkGroupNode;
						// The ListID of the personality's TRKP_TGLSTEN node addresses that
						// personality's talk group.
						cpXmlHandling.HndlComboValAttrDpd("TRKP_TGLSTEN", tgfsValue, fstgfsType, CPXMLConstants.ENABLED, Convert.ToInt32(tstgfsType,CultureInfo.InvariantCulture), -1, false, false, ref updNodes, ref chkNodes);
						cpXmlHandling.GetNodeInUpdNodes("TRKP_TGLSTEN", Convert.ToInt32(tstgfsType,CultureInfo.InvariantCulture), -1, ref updNodes, out talkGroupNode);
						if(talkGroupNode != null)
						{
							// Re-runs this method on the updated talk group node, so the
							// TRKP_TGLSTEN case below applies its rules within the same call.
							CheckValueDependency(ref talkGroupNode, checkOnly, validType, checkType, ref updNodes, ref chkNodes, delItems);	
						}
					}
					
					// New selection is a personality: its default talk group is set to "0" with
					// type DYN or ATG and disabled.
					if(site.Equals("TRK_PER_CMP_TYPE"))
					{
						//Get the value for selected talk group to update the radio site of TG / FS selector
						XmlNode nd = cpXmlHandling.guiDataCache.RetrieveSingleNode(cpXmlHandling.guiData, "TRK_PER_CMP_TYPE_GRP");
						xpath = ".//TRKP_TGLSTEN[@ListID=\""+sitelistid+"\"]";
						XmlNode sSSiteNode = nd.SelectSingleNode(xpath);
						if(sSSiteNode==null)
						{
							CCustomException ex = CCustomExceptionHandler.CreateException(1080, this.GetType().ToString(),"xpath is: "+xpath, System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
							throw ex;
						}

						//Get the ppss combo box value for updation to disable
						string listType = string.Empty;
						// The type marks which system field now owns the talk group, and the
						// TRKP_TGLSTEN case reacts to exactly these two types.
						if ( fieldName.Equals("TRKS_DYNTGPER"))
							listType = "DYN";
						if ( fieldName.Equals("TRKS_ATGTGPER"))
							listType = "ATG";
						string tgfsValue = "0";
						string fstgfsType = listType;
						string tstgfsType = sSSiteNode.Attributes[CPXMLConstants.AttributeListID].Value;

						XmlNode talkGroupNode;
						cpXmlHandling.HndlComboValAttrDpd("TRKP_TGLSTEN", tgfsValue, fstgfsType, CPXMLConstants.DISABLED, Convert.ToInt32(tstgfsType,CultureInfo.InvariantCulture), -1, false, false, ref updNodes, ref chkNodes);
						cpXmlHandling.GetNodeInUpdNodes("TRKP_TGLSTEN", Convert.ToInt32(tstgfsType,CultureInfo.InvariantCulture), -1, ref updNodes, out talkGroupNode);
						if(talkGroupNode != null)
						{
							// Recursion into the TRKP_TGLSTEN case disables the talk group,
							// removes its scan members and re-runs the priority alert rules.
							CheckValueDependency(ref talkGroupNode, checkOnly, validType, checkType, ref updNodes, ref chkNodes, delItems);	
						}
					}
					break;
				}
				case "TRKP_TGLSTEN": //Default Talk Group
				{
					// TypeID DYN or ATG means a system field has taken over this talk group.
					string refListType	= fieldNode.Attributes[CPXMLConstants.AttributeTypeID].Value;
					if(refListType.Equals("ATG") || refListType.Equals("DYN")) //Reset all crossing dependency to system
					{
						// The Applicable attribute is written directly on fieldNode, before
						// UpdateAssociatedNode copies it to the TYPE/ID siblings.
						fieldNode.Attributes[CPXMLConstants.AttributeApplicable].Value=CPXMLConstants.DISABLED;
						// Passing true also removes members from talk-group-scan lists.
						RemoveScanMember(listID, true); //Keep ScanGrp - RemovePrimeSlot
						
						XmlDocument updNodesDoc = null;
						XmlDocument chkNodesDoc = null;
						// Runs the priority alert rules with fresh null documents, so whatever
						// they produce is not added to this call's updNodes or chkNodes.
						cpXmlHandling.HandlePriorityAlertDependency(1, false, ref updNodesDoc, ref chkNodesDoc);
					}
					else
						fieldNode.Attributes[CPXMLConstants.AttributeApplicable].Value=CPXMLConstants.ENABLED;
					
					UpdateAssociatedNode(ref fieldNode, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					break;
				}
				case "SCANLSTELH_TRKSYSITEM":  //Select TRK System
				{
					// Only a modify operation on a scan list's trunking-system selection clears
					// the related references.
					if(checkType == DependencyHandler.ModifyItem)
					{
						bool bTrunkingSystemDeleted = false;
						if (delItems != null)
						{
							// delItems holds SortedLists of DeleteItemDataNewID; any entry typed
							// TRK_SYS_CMP_TYPE marks the system as being deleted.
							for (int k = 0; k < delItems.Count; k++)
							{
								SortedList delSortListDuplicate = (SortedList) delItems[k];
								foreach (DeleteItemDataNewID delItemDataDuplicate in delSortListDuplicate.Values)
								{
									if(delItemDataDuplicate.sTypeID.Equals("TRK_SYS_CMP_TYPE"))
									{
										// The break leaves only the inner foreach; the outer loop
										// continues, but the flag stays true once set.
										bTrunkingSystemDeleted = true;
										break;
									}
								}
							}
						}

						UpdateAssociatedNode(ref fieldNode, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);

						// Remove the scan members that refer to this item
						XmlNode nd = cpXmlHandling.guiDataCache.RetrieveSingleNode(cpXmlHandling.guiData, "SCAN_PER_DLH_TYPE_GRP");
						// Finds scan members whose ListID equals this scan list's ListID.
						string xpath = ".//SP_CNVPERCOMP[@ListID=\"" + listID + "\"]";
						XmlNodeList scanMemberList = nd.SelectNodes(xpath);
						for (int i = 0; i < scanMemberList.Count; i++)
						{
							XmlNode scanMemberNode = scanMemberList[i];
							// The loop stops at the first member typed CNV_PER_CMP_TYPE, so
							// members after it are not visited.
							if(scanMemberNode.Attributes[CPXMLConstants.AttributeTypeID].Value == "CNV_PER_CMP_TYPE")
								break;

							// The member's parent entry is removed from its own parent, which
							// drops the whole member record rather than just the reference node.
							XmlNode scanMemberParent = scanMemberList[i].ParentNode;
							// Trunking System has been deleted so no need to delete the scan point
							// it will be deleted when the scan grp is deleted
							if(!bTrunkingSystemDeleted)
								scanMemberParent.ParentNode.RemoveChild(scanMemberParent);
						}

						if(!bTrunkingSystemDeleted)
						{
							// Reset the site selection of the personalities that refer to this item
							nd = cpXmlHandling.guiDataCache.RetrieveSingleNode(cpXmlHandling.guiData, "TRK_PER_CMP_TYPE_GRP");
							// Personalities whose TRKP_SLITEM equals this ListID have their site
							// selection reset to NONE/0 along with its TYPE and ID siblings.
							xpath = ".//TRK_PER_CMP_TYPE[TRKP_SLITEM=" + listID + "]/TRKP_TSITEM";
							XmlNodeList personalityNodeList = nd.SelectNodes(xpath);
							for (int i = 0; i < personalityNodeList.Count; i++)
							{
								XmlNode personalityNode = personalityNodeList[i];
								int personalityListID = System.Convert.ToInt32(personalityNode.Attributes[CPXMLConstants.AttributeListID].Value, NumberFormatInfo.InvariantInfo);
								cpXmlHandling.HndlComboValAttrDpd("TRKP_SLITEM", "0", "NONE", "Enabled", personalityListID, -1, false, false, ref updNodes, ref chkNodes);
								cpXmlHandling.HndlValAttrDpd("TRKP_SLITEMTYPE", "NONE", "Enabled", personalityListID, -1, false, false, ref updNodes, ref chkNodes);
								cpXmlHandling.HndlValAttrDpd("TRKP_SLITEMID", "0", "Enabled", personalityListID, -1, false, false, ref updNodes, ref chkNodes);
							}

							// Reset the priority members
							XmlNode prime1MemNode;
							// The two priority slots of this scan list are reset by editing the
							// nodes directly, including their TYPE and ID siblings.
							cpXmlHandling.GetPtrToSpecificNode("SP_PR1MEM", listID, -1, out prime1MemNode);
							prime1MemNode.Attributes["TypeID"].Value = "NONE";
							prime1MemNode.InnerText = "0";
							prime1MemNode.ParentNode["SP_PR1MEMTYPE"].InnerText = "NONE";
							prime1MemNode.ParentNode["SP_PR1MEMID"].InnerText = "0";

							XmlNode prime2MemNode;
							cpXmlHandling.GetPtrToSpecificNode("SP_PR2MEM", listID, -1, out prime2MemNode);
							prime2MemNode.Attributes["TypeID"].Value = "NONE";
							prime2MemNode.InnerText = "0";
							prime2MemNode.ParentNode["SP_PR2MEMTYPE"].InnerText = "NONE";
							prime2MemNode.ParentNode["SP_PR2MEMID"].InnerText = "0";

							XmlDocument updNodesDoc = null;
							XmlDocument chkNodesDoc = null;
							// Priority alert rules are re-run with fresh null documents, so their
							// output stays out of this call's updNodes and chkNodes.
							cpXmlHandling.HandlePriorityAlertDependency(1, false, ref updNodesDoc, ref chkNodesDoc);
						}
					}
			
					break;
				}


				case "SR_SUSPALLSCAN": /// Suspend all Scan Members
				{
					if(checkType == DependencyHandler.ModifyItem)
					{
						// On modify the suspend flag is copied as-is into SC_OHSUSPSCAN on the
						// same list entry.
						cpXmlHandling.HndlFldValueDpd("SC_OHSUSPSCAN", fieldValue, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					break;
				}
				
				case "TRKSCCLELL_TXFREQ": /// Channel Freq Tx
				case "TRKSCCLELL_RXFREQ": /// Channel Freq Rx
				{
					// Editing either channel frequency derives the other on modify; other check
					// types leave both as they are.
					if(checkType == DependencyHandler.ModifyItem)
					{
						//Code to update Tx and Rx frequency.

						double iRxFreq = System.Convert.ToDouble(fieldValue, NumberFormatInfo.InvariantInfo);
						double offsetFreq;
						// The offset is chosen from the edited value itself, whichever field that
						// is: below 875 the offset is 45, otherwise 39.
						if(iRxFreq < 875)
							offsetFreq = System.Convert.ToDouble("45", NumberFormatInfo.InvariantInfo);
						else
							offsetFreq = System.Convert.ToDouble("39", NumberFormatInfo.InvariantInfo);
						
						if(fieldName.Equals("TRKSCCLELL_TXFREQ", System.StringComparison.Ordinal))
						{
							// Transmit edited: receive = transmit + offset, written with six
							// decimals. For example, 851.0125 becomes 896.012500.
							iRxFreq = iRxFreq + offsetFreq;
							cpXmlHandling.HndlFldValueDpd("TRKSCCLELL_RXFREQ", iRxFreq.ToString("f6", NumberFormatInfo.InvariantInfo),listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						}
						else
						{
							// Receive edited: transmit = receive - offset. For example, 935 is not
							// below 875, so the offset is 39 and the result is 896.000000.
							iRxFreq = iRxFreq - offsetFreq;
							cpXmlHandling.HndlFldValueDpd("TRKSCCLELL_TXFREQ", iRxFreq.ToString("f6", NumberFormatInfo.InvariantInfo),listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						}
					}
					break;
				}

				case "TRKPAGTGFLELL_TGIDNUM":
				{
					if(checkType == DependencyHandler.ModifyItem)
					{
						// The hex ID is mirrored into its decimal twin on modify.
						string temp = CDataConvert.HexStringtoDecString(fieldValue);
						cpXmlHandling.HndlFldValueDpd("TRKPAGTGFLELL_TGIDNUMDEC", temp, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					break;
				}
				case "TRKPAGTGFLELL_TGIDNUMDEC":
				{
					if(checkType == DependencyHandler.ModifyItem)
					{
						// The decimal ID is mirrored back into hex, so editing either field keeps
						// the pair equal.
						string temp = CDataConvert.DecStringtoHexString(fieldValue);
						cpXmlHandling.HndlFldValueDpd("TRKPAGTGFLELL_TGIDNUM", temp, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					break;
				}

				case "TRKS_HMSYSID": //Home System ID
				{
					// This case reads the home system ID's Applicable attribute, not its value;
					// the four dependents follow that attribute.
					if(fieldNode.Attributes[CPXMLConstants.AttributeApplicable].InnerText.Equals(CPXMLConstants.DISABLED))
					{
						// Disable TRKS_CTC
						cpXmlHandling.HndlFldAttrDpd("TRKS_CTC", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						// Disable TRKS_CVRGTY
						cpXmlHandling.HndlFldAttrDpd("TRKS_CVRGTY", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						// Disable TRKS_HMINDID
						cpXmlHandling.HndlFldAttrDpd("TRKS_HMINDID", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						// Disable TRK_SYS_CC_DLH_TYPE
						cpXmlHandling.HndlFldAttrDpd("TRK_SYS_CC_DLH_TYPE", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					else
					{
						// Enable TRKS_CTC
						cpXmlHandling.HndlFldAttrDpd("TRKS_CTC", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						// Enable TRKS_CVRGTY
						cpXmlHandling.HndlFldAttrDpd("TRKS_CVRGTY", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						// Enable TRKS_HMINDID
						cpXmlHandling.HndlFldAttrDpd("TRKS_HMINDID", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						// Enable TRK_SYS_CC_DLH_TYPE
						cpXmlHandling.HndlFldAttrDpd("TRK_SYS_CC_DLH_TYPE", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					break;
				}
				
				// Trunking/conventional selection on a personality: it copies the system's home
				// ID, clears references when the system changes, and applies the fixed-station
				// applicability rules.
				case "TRKP_TSITEM": //Trunking or Conventional
				{
					//Update Shadow attributes of in Trunking system and Radio Sites
					string typeID = fieldNode.Attributes[CPXMLConstants.AttributeTypeID].InnerText;
					string xpath;
					
					// The TYPE/ID siblings are refreshed before the type is checked, so they are
					// already updated when a wrong type throws below.
					UpdateAssociatedNode(ref fieldNode, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);

					if(typeID.Equals("TRK_SYS_CMP_TYPE"))
					{
					
						// The value is the chosen system's ListID, whose TRKS_HMINDID is copied
						// into this personality's SHADOW_HMINDID.
						int iSystemListID = Convert.ToInt32(fieldValue, NumberFormatInfo.InvariantInfo);
						string hmindid = string.Empty;
						cpXmlHandling.GetFieldValue("TRKS_HMINDID",iSystemListID,-1, ref hmindid);
						cpXmlHandling.HndlFldValueDpd("SHADOW_HMINDID", hmindid, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
					}
					else
					{
						// Only trunking systems are accepted; any other TypeID raises error 1080.
						CCustomException ex = CCustomExceptionHandler.CreateException(1080, this.GetType().ToString(), "typeID is"+typeID, System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
						throw ex;
					}

					XmlNode updNode;
					cpXmlHandling.GetPtr2NodeIfExists(fieldName,listID, listLetID, out updNode);
					// With no stored node, nothing beyond the shadow copy runs.
					if(updNode==null) return;

					int fieldval = System.Convert.ToInt32(updNode.InnerText, NumberFormatInfo.InvariantInfo);
					int chosenval = System.Convert.ToInt32(fieldNode.InnerText, NumberFormatInfo.InvariantInfo);
					// The stored value is the old system and fieldNode holds the new one; the
					// clearing below runs only when they differ.
					if(!fieldval.Equals(chosenval))
					{
						List<XmlNode> typeNodeList = cpXmlHandling.guiDataCache.RetrieveNodeList(cpXmlHandling.guiData, "TRKS_ATGTGPER");
						for (int i = 0; i < typeNodeList.Count; i++)
						{
							XmlNode typeNode = typeNodeList[i];
							// Any ATG selection on any system that points at this personality
							// (TypeID TRK_PER_CMP_TYPE with this ListID as text) is reset to
							// NONE/0.
							if(typeNode.Attributes[CPXMLConstants.AttributeTypeID].Value.Equals("TRK_PER_CMP_TYPE") && listID.ToString(CultureInfo.InvariantCulture).Equals(typeNode.InnerText))
							{
								// The combo, TYPE and ID entries are updated together so the three
								// fields stay consistent.
								cpXmlHandling.HndlComboItemValDpd(typeNode.ParentNode, "TRKS_ATGTGPER", "0", "NONE", Convert.ToInt32(typeNode.Attributes[CPXMLConstants.AttributeListID].Value,NumberFormatInfo.InvariantInfo), Convert.ToInt32(-1,NumberFormatInfo.InvariantInfo), false, ref updNodes, ref chkNodes);
								cpXmlHandling.HndlFldValueDpd(typeNode.ParentNode, "TRKS_ATGTGPER"+"TYPE", "NONE", Convert.ToInt32(typeNode.Attributes[CPXMLConstants.AttributeListID].Value,NumberFormatInfo.InvariantInfo), Convert.ToInt32(-1,NumberFormatInfo.InvariantInfo), false, false, ref updNodes, ref chkNodes);
								cpXmlHandling.HndlFldValueDpd(typeNode.ParentNode, "TRKS_ATGTGPER"+"ID", "0", Convert.ToInt32(typeNode.Attributes[CPXMLConstants.AttributeListID].Value,NumberFormatInfo.InvariantInfo), Convert.ToInt32(-1,NumberFormatInfo.InvariantInfo), false, false, ref updNodes, ref chkNodes);
							}
						}

						// Applies the same reset to dynamic selections that point at this
						// personality.
						List<XmlNode> typeNodeList1 = cpXmlHandling.guiDataCache.RetrieveNodeList(cpXmlHandling.guiData, "TRKS_DYNTGPER");
						for (int i = 0; i < typeNodeList1.Count; i++)
						{
							XmlNode typeNode = typeNodeList1[i];
							if(typeNode.Attributes[CPXMLConstants.AttributeTypeID].Value.Equals("TRK_PER_CMP_TYPE") && listID.ToString(CultureInfo.InvariantCulture).Equals(typeNode.InnerText))
							{
								cpXmlHandling.HndlComboItemValDpd(typeNode.ParentNode, "TRKS_DYNTGPER", "0", "NONE", Convert.ToInt32(typeNode.Attributes[CPXMLConstants.AttributeListID].Value,NumberFormatInfo.InvariantInfo), Convert.ToInt32(-1,NumberFormatInfo.InvariantInfo), false, ref updNodes, ref chkNodes);
								cpXmlHandling.HndlFldValueDpd(typeNode.ParentNode, "TRKS_DYNTGPER"+"TYPE", "NONE", Convert.ToInt32(typeNode.Attributes[CPXMLConstants.AttributeListID].Value,NumberFormatInfo.InvariantInfo), Convert.ToInt32(-1,NumberFormatInfo.InvariantInfo), false, false, ref updNodes, ref chkNodes);
								cpXmlHandling.HndlFldValueDpd(typeNode.ParentNode, "TRKS_DYNTGPER"+"ID", "0", Convert.ToInt32(typeNode.Attributes[CPXMLConstants.AttributeListID].Value,NumberFormatInfo.InvariantInfo), Convert.ToInt32(-1,NumberFormatInfo.InvariantInfo), false, false, ref updNodes, ref chkNodes);
							}
						}
						
						XmlNode nd = cpXmlHandling.guiDataCache.RetrieveSingleNode(cpXmlHandling.guiData, "TRK_PER_AG_TG_FS_DLH_TYPE_GRP");
						xpath = ".//TRK_PER_AG_TG_FS_DLL_TYPE[@ListID=\"" + listID + "\"]";
						XmlNodeList sFSFSNodeList = nd.SelectNodes(xpath);
						// The default talk group returns to the first fixed-station entry of this
						// personality; this needs at least one entry with this ListID.
						string tgfsValue = sFSFSNodeList[0].Attributes["ListLetID"].Value;
						cpXmlHandling.HndlComboValAttrDpd("TRKP_TGLSTEN", tgfsValue, "TRK_PER_AG_TG_FS_DLL_TYPE", CPXMLConstants.ENABLED, listID, listLetID, false, false, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlValAttrDpd("TRKP_TGLSTEN"+"TYPE", "TRK_PER_AG_TG_FS_DLL_TYPE", CPXMLConstants.ENABLED, listID, listLetID, false, false, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlValAttrDpd("TRKP_TGLSTEN"+"ID", tgfsValue, CPXMLConstants.ENABLED, listID, listLetID, false, false, ref updNodes, ref chkNodes);
						
						// On modify, unless a trunking system is being deleted in the same batch,
						// this personality's scan members are removed and the priority alert rules
						// re-run.
						if(checkType == DependencyHandler.ModifyItem)
						{
							bool bTrunkingSystemDeleted = false;
							if (delItems != null)
							{
								for (int k = 0; k < delItems.Count; k++)
								{
									SortedList delSortListDuplicate = (SortedList) delItems[k];
									foreach (DeleteItemDataNewID delItemDataDuplicate in delSortListDuplicate.Values)
									{
										if(delItemDataDuplicate.sTypeID.Equals("TRK_SYS_CMP_TYPE"))
										{
											bTrunkingSystemDeleted = true;
											break;
										}
									}
								}
							}

							// Trunking System has been deleted so no need to delete the scan point
							// it will be deleted when the scan grp is deleted
							if(!bTrunkingSystemDeleted)
							{

								// Passing false keeps talk-group-scan lists untouched.
								RemoveScanMember(listID, false); //Keep ScanGrp - RemovePrimeSlot
							
								XmlDocument updNodesDoc = null;
								XmlDocument chkNodesDoc = null;
							
								cpXmlHandling.HandlePriorityAlertDependency(1, false, ref updNodesDoc, ref chkNodesDoc);
							}
						}
						

						// A system change also clears the personality's site selection to NONE/0
						// and leaves it enabled.
						cpXmlHandling.HndlComboValAttrDpd("TRKP_SLITEM", "0" , "NONE", "Enabled", listID, listLetID, false, false, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlValAttrDpd("TRKP_SLITEMTYPE" , "NONE", "Enabled", listID, listLetID, false, false, ref updNodes, ref chkNodes);
						cpXmlHandling.HndlValAttrDpd("TRKP_SLITEMID" , "0", "Enabled", listID, listLetID, false, false, ref updNodes, ref chkNodes);
						
					}
					cpXmlHandling.GetPtr2NodeIfExists("TRKP_TPAGTGFLITEM",listID, listLetID, out updNode);
					// Without a fixed-station reference the fixed-station rules are skipped.
					if(updNode==null) return;

					int ppssListID = System.Convert.ToInt32(updNode.InnerText, NumberFormatInfo.InvariantInfo);
					// The personality field's own applicability drives the preferred-site and
					// fixed-station fields addressed by ppssListID.
					if(fieldNode.Attributes[CPXMLConstants.AttributeApplicable].InnerText.Equals(CPXMLConstants.DISABLED))
					{
						//Update shadow attributes
						cpXmlHandling.HndlFldAttrDpd("TRK_PER_PREF_SITE_DLH_TYPE", CPXMLConstants.DISABLED, ppssListID, listLetID, checkOnly, ref updNodes, ref chkNodes);

						//Update shadow attributes
						cpXmlHandling.HndlFldAttrDpd("TRK_PER_AG_TG_FS_DLH_TYPE", CPXMLConstants.DISABLED, ppssListID, listLetID, checkOnly, ref updNodes, ref chkNodes);

						///Default ID
						cpXmlHandling.HndlFldAttrDpd("TRKP_DEFTGIDNUM" , CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);

						///FP Targeted Fixed Station Group Type
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSTY" , CPXMLConstants.DISABLED, ppssListID, listLetID, checkOnly, ref updNodes, ref chkNodes);

						///FA Default ID
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_AGIDNUM", CPXMLConstants.DISABLED, ppssListID, listLetID, checkOnly, ref updNodes, ref chkNodes);

						XmlNode nd = cpXmlHandling.guiDataCache.RetrieveSingleNode(cpXmlHandling.guiData, "TRK_PER_AG_TG_FS_DLH_TYPE_GRP");
						xpath = ".//TRK_PER_AG_TG_FS_DLL_TYPE[@ListID=\"" + ppssListID.ToString(CultureInfo.InvariantCulture) + "\"]";
						XmlNodeList sFSFSNodeList = nd.SelectNodes(xpath);
						for (int i = 0; i < sFSFSNodeList.Count; i++)
						{
							XmlNode subNode = sFSFSNodeList[i];
							// Each fixed-station entry is addressed by ppssListID plus its own
							// ListLetID.
							int subListID = System.Convert.ToInt32(subNode.Attributes[CPXMLConstants.AttributeListLetID].Value, NumberFormatInfo.InvariantInfo);

							// For each of them, disable Same as Site Id Ind + FS Id
							cpXmlHandling.HndlFldAttrDpd("TRK_PER_AG_TG_FS_DLL_TYPE", CPXMLConstants.DISABLED, ppssListID, subListID, checkOnly, ref updNodes, ref chkNodes);
						}
					}
					else
					{
						//Update shadow attributes
						cpXmlHandling.HndlFldAttrDpd("TRK_PER_PREF_SITE_DLH_TYPE", CPXMLConstants.ENABLED, ppssListID, -1, checkOnly, ref updNodes, ref chkNodes);
						//Update shadow attributes
						cpXmlHandling.HndlFldAttrDpd("TRK_PER_AG_TG_FS_DLH_TYPE", CPXMLConstants.ENABLED, ppssListID, -1, checkOnly, ref updNodes, ref chkNodes);

						///Default ID
						XmlNode tempEMERTYNode = null;
						// The default talk group ID follows the same emergency-type rule as the
						// TRKEP_EMERTY case: a disabled emergency type keeps it disabled.
						cpXmlHandling.GetUpdNodeValue("TRKEP_EMERTY",listID,listLetID, ref updNodes, out tempEMERTYNode);
					
						if(tempEMERTYNode.InnerText.Equals(CPXMLConstants.DISABLED.ToUpperInvariant()))
						{
							cpXmlHandling.HndlFldAttrDpd("TRKP_DEFTGIDNUM", CPXMLConstants.DISABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						}
						else
						{
							cpXmlHandling.HndlFldAttrDpd("TRKP_DEFTGIDNUM", CPXMLConstants.ENABLED, listID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						}
						
						///FP Targeted Fixed Station Group Type
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_FSTY", CPXMLConstants.ENABLED, ppssListID, listLetID, checkOnly, ref updNodes, ref chkNodes);
						///FA Default ID
						cpXmlHandling.HndlFldAttrDpd("TRKPAGTGFLELH_AGIDNUM", CPXMLConstants.ENABLED, ppssListID, listLetID, checkOnly, ref updNodes, ref chkNodes);

						// Each fixed-station entry is re-enabled with the same per-entry
						// addressing as the disabled branch.
						XmlNode nd = cpXmlHandling.guiDataCache.RetrieveSingleNode(cpXmlHandling.guiData, "TRK_PER_AG_TG_FS_DLH_TYPE_GRP");
						xpath = ".//TRK_PER_AG_TG_FS_DLL_TYPE[@ListID=\"" + ppssListID.ToString(CultureInfo.InvariantCulture) + "\"]";
						XmlNodeList sFSFSNodeList = nd.SelectNodes(xpath);
						for (int i = 0; i < sFSFSNodeList.Count; i++)
						{
							XmlNode subNode = sFSFSNodeList[i];
							int subListID = System.Convert.ToInt32(subNode.Attributes[CPXMLConstants.AttributeListLetID].Value, NumberFormatInfo.InvariantInfo);

							// For each of them, enable Same as Site Id Ind + FS Id
							cpXmlHandling.HndlFldAttrDpd("TRK_PER_AG_TG_FS_DLL_TYPE", CPXMLConstants.ENABLED, ppssListID, subListID, checkOnly, ref updNodes, ref chkNodes);
						}
					}
					break;
				}

				// These three fields have no dependents; listing them keeps them from reaching the
				// throwing default.
				case "PHNUCLELL_CALLID":
				case "DTMFCLELL_ACCCODE":
				case "DTMFCLELL_DEACCCODE": 
					break;

				default:
				{
					// Same 1063 error as the applicability method for an unlisted field.
					CCustomException ex = CCustomExceptionHandler.CreateException(1063, this.GetType().ToString(),"ID is"+fieldName, System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
					throw ex;
				}
			}
		}
		
		/// <summary>
		/// Handles fields whose change sets both values and applicability; valCheck goes to value
		/// calls and attrCheck to attribute calls. pasteBool is not read.
		/// </summary>
		public override void CheckValueApplicabilityDependency(ref System.Xml.XmlNode fieldNode, bool valCheck ,bool attrCheck, bool pasteBool, ushort checkType, ref System.Xml.XmlDocument updNodes, ref System.Xml.XmlDocument chkNodes)
		{
			string fieldName		= fieldNode.Name;
			string fieldValue		= fieldNode.InnerText;
			int listID				= System.Convert.ToInt32(fieldNode.Attributes[CPXMLConstants.AttributeListID].Value, NumberFormatInfo.InvariantInfo);
			int listLetID;
			if(fieldNode.Attributes[CPXMLConstants.AttributeListLetID]!=null) listLetID = System.Convert.ToInt32(fieldNode.Attributes[CPXMLConstants.AttributeListLetID].Value, NumberFormatInfo.InvariantInfo);
			else listLetID=-1;

			switch(fieldName)
			{
				case "TRKS_TRKCHANBANDW":  //Channel Bandwidth
				{
					// On modify, only a transition into or out of STR_12PT5KHZAT900M triggers
					// changes; a change between two other bandwidths does nothing.
					if(checkType == DependencyHandler.ModifyItem)
					{
						XmlNode trkChanBand;
						// The stored node holds the bandwidth before the edit and fieldValue the
						// new one.
						cpXmlHandling.GetPtr2NodeIfExists("TRKS_TRKCHANBANDW",listID, listLetID, out trkChanBand);
						string chanBandValue = trkChanBand.InnerText;

						// Entering 12.5 kHz at 900: band STR_900, split channel and assignment
						// type disabled, repeater offset "39".
						if(fieldValue.Equals("STR_12PT5KHZAT900M") && !chanBandValue.Equals("STR_12PT5KHZAT900M"))
						{
							cpXmlHandling.HndlFldValueDpd("TRKS_BDSEL", "STR_900" , listID, listLetID, valCheck, ref updNodes, ref chkNodes);
							cpXmlHandling.HndlFldAttrDpd("TRKS_SPLCHAN", CPXMLConstants.DISABLED, listID, listLetID, attrCheck, ref updNodes, ref chkNodes);
							cpXmlHandling.HndlFldAttrDpd("TRKS_CHANASSTY", CPXMLConstants.DISABLED, listID, listLetID, attrCheck, ref updNodes, ref chkNodes);
							cpXmlHandling.HndlFldValueDpd("TRKS_RPTOFFSET", "39" , listID, listLetID, valCheck, ref updNodes, ref chkNodes);
						}
						// Leaving 12.5 kHz at 900: band STR_700800, both fields enabled, offset
						// "45"; these are the same 39/45 offsets the channel frequency case uses.
						if(chanBandValue.Equals("STR_12PT5KHZAT900M") && !fieldValue.Equals("STR_12PT5KHZAT900M"))
						{
							cpXmlHandling.HndlFldValueDpd("TRKS_BDSEL", "STR_700800" , listID, listLetID, valCheck, ref updNodes, ref chkNodes);
							cpXmlHandling.HndlFldAttrDpd("TRKS_SPLCHAN", CPXMLConstants.ENABLED, listID, listLetID, attrCheck, ref updNodes, ref chkNodes);
							cpXmlHandling.HndlFldAttrDpd("TRKS_CHANASSTY", CPXMLConstants.ENABLED, listID, listLetID, attrCheck, ref updNodes, ref chkNodes);
							cpXmlHandling.HndlFldValueDpd("TRKS_RPTOFFSET", "45" , listID, listLetID, valCheck, ref updNodes, ref chkNodes);
							break;
						}
					}
					else
					{
						// Outside a modify, applicability and offset follow the value alone and
						// TRKS_BDSEL is not touched.
						if(fieldValue.Equals("STR_12PT5KHZAT900M"))
						{
							cpXmlHandling.HndlFldAttrDpd("TRKS_SPLCHAN", CPXMLConstants.DISABLED, listID, listLetID, attrCheck, ref updNodes, ref chkNodes);
							cpXmlHandling.HndlFldAttrDpd("TRKS_CHANASSTY", CPXMLConstants.DISABLED, listID, listLetID, attrCheck, ref updNodes, ref chkNodes);
							cpXmlHandling.HndlFldValueDpd("TRKS_RPTOFFSET", "39" , listID, listLetID, valCheck, ref updNodes, ref chkNodes);
						}
						else
						{
							cpXmlHandling.HndlFldAttrDpd("TRKS_SPLCHAN", CPXMLConstants.ENABLED, listID, listLetID, attrCheck, ref updNodes, ref chkNodes);
							cpXmlHandling.HndlFldAttrDpd("TRKS_CHANASSTY", CPXMLConstants.ENABLED, listID, listLetID, attrCheck, ref updNodes, ref chkNodes);
							cpXmlHandling.HndlFldValueDpd("TRKS_RPTOFFSET", "45", listID, listLetID, valCheck, ref updNodes, ref chkNodes);
						}
					}
					break;
				}
				default:
				{	
					CCustomException ex = CCustomExceptionHandler.CreateException(1063, this.GetType().ToString(),"ID is"+fieldName, System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
					throw ex;
				}
			}
		}

		/// <summary>
		/// Copies a reference field into its two companion fields in the same parent: the TypeID
		/// goes into name+TYPE and the value into name+ID, both with the field's applicability.
		/// </summary>
		public void UpdateAssociatedNode(ref System.Xml.XmlNode fieldNode, int listID, int listLetID, bool checkOnly, ref System.Xml.XmlDocument updNodes, ref System.Xml.XmlDocument chkNodes)
		{
			// The companions are looked up under the field's own parent node.
			XmlNode fieldNodeType = fieldNode.ParentNode;
			
			bool runValidity = false;
			string fieldName = fieldNode.Name;
			string fieldValue = fieldNode.InnerText;
			string appValue = fieldNode.Attributes[CPXMLConstants.AttributeApplicable].Value;

			// For example, TRKP_SLITEM gives TRKP_SLITEMTYPE and TRKP_SLITEMID.
			string fieldType = fieldName + "type".ToUpper(CultureInfo.InvariantCulture); 
			string fieldID = fieldName + "ID";

			// runValidity stays false for both calls.
			cpXmlHandling.HndlValAttrDpd(fieldNodeType, fieldType , fieldNode.Attributes[CPXMLConstants.AttributeTypeID].Value, appValue, listID, listLetID, checkOnly, runValidity,ref updNodes, ref chkNodes); 
			cpXmlHandling.HndlValAttrDpd(fieldNodeType, fieldID , fieldValue, appValue, listID, listLetID, checkOnly, runValidity, ref updNodes, ref chkNodes);
		}
		
		/// <summary>
		/// Removes every scan member that refers to the personality listID, clearing the scan
		/// list's priority slots that point at it first.
		/// </summary>
		private void RemoveScanMember(int listID, bool includeTalkGroupScan)
		{

			//If this system is referred in Scan Discrimination table, remove the reference

			XmlNode nd = cpXmlHandling.guiDataCache.RetrieveSingleNode(cpXmlHandling.guiData, "SCAN_PER_DLH_TYPE_GRP");
			// Only members referring to personalities (TypeID TRK_PER_CMP_TYPE) in the scan group
			// are examined.
			string xpath = ".//SP_CNVPERCOMP[@TypeID=\"TRK_PER_CMP_TYPE\"]";
			XmlNodeList nodelist = nd.SelectNodes(xpath);

			for (int i = 0; i < nodelist.Count; i++)
			{
				XmlNode tNode = nodelist[i];
				// When includeTalkGroupScan is false, members whose list type is TALKGROUPSCAN are
				// kept.
				if (!includeTalkGroupScan && tNode.ParentNode.ParentNode["SCAN_PER_DLH_TYPE"]["SCANLSTELH_SLTY"].InnerText.Equals("TALKGROUPSCAN"))
				{
					continue;
				}
				// The member's text holds the personality ListID; a match marks it for removal.
				if(tNode.InnerText == listID.ToString(CultureInfo.InvariantCulture)) //Matching List ID found and Delete that member
				{
					// get the nodes to delete
					XmlNode scanPerTgParent = tNode.ParentNode;
					// The scan list header is the SCAN_PER_DLH_TYPE sibling of the member's
					// parent.
					XmlNode scanPerDLHType = tNode.ParentNode.ParentNode["SCAN_PER_DLH_TYPE"];
					
					// The member's ListLetID is its slot number. When SP_PR1MEM holds it, both
					// priority slots are reset, because the second priority depends on the first.
					int prime1ListID = Convert.ToInt32(tNode.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
					if(scanPerDLHType["SP_PR1MEM"].InnerText == prime1ListID.ToString(CultureInfo.InvariantCulture))
					{
						XmlNode prime1MemNode = scanPerDLHType["SP_PR1MEM"];
						prime1MemNode.Attributes["TypeID"].Value = "NONE";
						prime1MemNode.InnerText = "0";
						prime1MemNode.ParentNode["SP_PR1MEMTYPE"].InnerText = "NONE";
						prime1MemNode.ParentNode["SP_PR1MEMID"].InnerText = "0";

						XmlNode prime2MemNode = scanPerDLHType["SP_PR2MEM"];
						prime2MemNode.Attributes["TypeID"].Value = "NONE";
						prime2MemNode.InnerText = "0";
						prime2MemNode.ParentNode["SP_PR2MEMTYPE"].InnerText = "NONE";
						prime2MemNode.ParentNode["SP_PR2MEMID"].InnerText = "0";
					}
				
					// SP_PR2MEM is then checked on its own, so a member held only in the second
					// slot clears just that slot.
					int prime2ListID = Convert.ToInt32(tNode.Attributes["ListLetID"].Value, NumberFormatInfo.InvariantInfo);
					if(scanPerDLHType["SP_PR2MEM"].InnerText == prime2ListID.ToString(CultureInfo.InvariantCulture))
					{
						XmlNode prime2MemNode = scanPerDLHType["SP_PR2MEM"];
						prime2MemNode.Attributes["TypeID"].Value = "NONE";
						prime2MemNode.InnerText = "0";
						prime2MemNode.ParentNode["SP_PR2MEMTYPE"].InnerText = "NONE";
						prime2MemNode.ParentNode["SP_PR2MEMID"].InnerText = "0";
					}

					// Removes the member's parent entry after its priority references are cleared.
					scanPerTgParent.ParentNode.RemoveChild(scanPerTgParent);
				}
					
			}
		}

		/// <summary>
		/// Returns true only when the field node has a TypeID other than "NONE". When a TypeID is
		/// present the list ID is parsed from the node's text; otherwise the outputs stay empty and
		/// 0.
		/// </summary>
		private bool GetRefInfo(string fieldName, int listID, int listLetID, out int refListID, out string refTypeID)
		{
			XmlNode node;
			bool isSet = false;

			refTypeID = string.Empty;
			refListID = 0;
			
			cpXmlHandling.GetPtrToSpecificNode(fieldName, listID, listLetID, out node);

			// The node must exist, because it is dereferenced without a null check.
			if(node.Attributes["TypeID"] != null)
			{
				refTypeID = node.Attributes["TypeID"].Value;
				refListID = System.Convert.ToInt32(node.InnerText, NumberFormatInfo.InvariantInfo);
	
				if(refTypeID != "NONE")
				{
					isSet = true;
				}
			}
			return isSet;
		}

		/// <summary>
		/// Resolves a reference field to the list entries it names by turning its DLH type into the
		/// matching DLL type and selecting entries with the referenced ListID.
		/// </summary>
		private XmlNodeList GetDLLForRefrenceField(string fieldName, int listID, int listLetID)
		{
			int refListID;
			string refType;

			bool isRef = GetRefInfo(fieldName, listID, listLetID, out refListID, out refType);
			if(isRef)
			{
				string dllTypeName = string.Empty;
				if (refType.EndsWith("DLH_TYPE", StringComparison.Ordinal))
				{
					// For example, a type TRK_SYS_CC_DLH_TYPE with list 5 yields
					// //TRK_SYS_CC_DLL_TYPE[@ListID="5"], searched across the whole guiData
					// document.
					dllTypeName = refType.Substring(0, refType.Length - "DLH_TYPE".Length) + "DLL_TYPE";
					string xpath = "//" + dllTypeName + "[@ListID=\"" + refListID.ToString(CultureInfo.InvariantCulture) + "\"]";
					return cpXmlHandling.guiData.SelectNodes(xpath);
				}
				else
				{
					// A set reference whose type does not end in DLH_TYPE raises error 2071.
					CCustomException ex = CCustomExceptionHandler.CreateException(2071, this.GetType().ToString(),"ID is"+ refListID.ToString(CultureInfo.InvariantCulture), System.Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
					throw ex;
				}
			}
			else
			{
				// An unset reference still returns a node list from guiData instead of null, so
				// the caller can read its Count.
				return cpXmlHandling.guiData.SelectNodes("NULL_LIST");
			}
		}

	}
}
